using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>
/// GamePref keeps what a player owns in PlayerPrefs and nothing else; AutoFunction sells a skin only
/// when the coins cover it.
/// </summary>
public class GamePrefTests : GameTest
{
    [Fact]
    public void KeptMembersLiveInPlayerPrefsUntilTheQuitButtonErasesThem()
    {
        GamePref lPref = GamePref.sInstance;

        // What an earlier run stored is what the game reads.
        PlayerPrefs.SetFloat("mCoin", 250f);
        Assert.Equal(250f, lPref.mCoin);

        lPref.mCoin -= 100;
        lPref.MaxOpenedLevel++;
        lPref.mIsHaveSkinIndex5 = true;
        lPref.mDailyIncomeTime = "2024-05-01 08:00:00";
        Assert.Equal(150f, PlayerPrefs.GetFloat("mCoin"));
        Assert.Equal(2, PlayerPrefs.GetInt("MaxOpenedLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("mIsHaveSkinIndex5"));
        Assert.Equal("2024-05-01 08:00:00", PlayerPrefs.GetString("mDailyIncomeTime"));

        // The quit button's erase leaves a new player: no coins, level 1, only the free skin.
        new GameObject("ButtonController").AddComponent<ButtonController>().OnQuitButton();
        Assert.Equal(0f, lPref.mCoin);
        Assert.Equal(1, lPref.MaxOpenedLevel);
        Assert.False(lPref.mIsHaveSkinIndex5);
        Assert.True(lPref.mIsHaveSkinIndex1);
        Assert.Equal(1, lPref.mSkinIndex);
        Assert.Equal("0000-00-00 00:00:00", lPref.mDailyIncomeTime);
    }

    [Fact]
    public void PerRunMembersAreNotStored()
    {
        GamePref lPref = GamePref.sInstance;

        lPref.mCandyNumber = 5;
        lPref.mGameState = GamePref.GameState.PlayGame;
        Assert.False(PlayerPrefs.HasKey("mCandyNumber"));
        Assert.False(PlayerPrefs.HasKey("mGameState"));

        // Erasing the stored values leaves the run's own state alone.
        PlayerPrefs.DeleteAll();
        Assert.Equal(5, lPref.mCandyNumber);
        Assert.Equal(GamePref.GameState.PlayGame, lPref.mGameState);

        lPref.mCandyNumber = 0;
        lPref.mGameState = GamePref.GameState.None;
    }

    [Fact]
    public void TheSkinTipBuysTheOfferedSkinOnlyWhenTheCoinsCoverIt()
    {
        GamePref lPref = GamePref.sInstance;
        ButtonController lButtons = new GameObject("ButtonController").AddComponent<ButtonController>();
        EventSystem.current.SetSelectedGameObject(new GameObject("BuyButton"));

        // 99 coins cover no skin (skin 2 is the cheapest at 100): the offer is the free skin 1 at
        // 0 coins, and buying it changes nothing.
        lPref.mCoin = 99;
        Assert.Equal(1, AutoFunction.Instance.IsCanBuySkin());
        lButtons.OnShowSkinTipeSceneBuyButtonClick();
        Assert.Equal(99f, lPref.mCoin);
        Assert.False(lPref.mIsHaveSkinIndex2);
        Assert.Equal(1, lPref.mSkinIndex);

        // 120 coins cover skin 2: it is paid for, owned and worn.
        lPref.mCoin = 120;
        Assert.Equal(2, AutoFunction.Instance.IsCanBuySkin());
        Assert.Equal(100f, AutoFunction.Instance.ShowCoinNumber());
        lButtons.OnShowSkinTipeSceneBuyButtonClick();
        Assert.Equal(20f, lPref.mCoin);
        Assert.True(lPref.mIsHaveSkinIndex2);
        Assert.Equal(2, lPref.mSkinIndex);

        // The next offer is skin 3, which the shop prices in slot 1.
        lPref.mCoin = 500;
        Assert.Equal(3, AutoFunction.Instance.IsCanBuySkin());
        Assert.Equal(500f, AutoFunction.Instance.GetSnakeSkinPrice(1));

        // The shop takes the coins itself, then only records the purchase.
        AutoFunction.Instance.BuySnakeSkinIndex(3);
        Assert.True(lPref.mIsHaveSkinIndex3);
        Assert.Equal(500f, lPref.mCoin);
        // Skins 4 to 14 cost 666, beyond the 500 left.
        Assert.Equal(1, AutoFunction.Instance.IsCanBuySkin());
    }
}
