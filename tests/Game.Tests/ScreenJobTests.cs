using System;
using System.Collections.Generic;
using DD;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The menu screens and their buttons: upgrades, the shop, settings, the story scenes, the through
/// scene and the debug tools.
/// </summary>
public class ScreenJobTests : GameTest
{
    /// <summary>A button object of a scene, with the Button and Image a UI button carries.</summary>
    private static GameObject PlaceButton(string aPath)
    {
        GameObject lButton = Place<Button>(aPath).gameObject;
        lButton.AddComponent<Image>();
        return lButton;
    }

    /// <summary>A snake segment's collider, tagged as the through doors tell head, body and tail.</summary>
    private static SphereCollider Segment(string aTag)
    {
        return new GameObject("1") { tag = aTag }.AddComponent<SphereCollider>();
    }

    /// <summary>
    /// The level's objects the through scene's exit reaches: GameAI, which the snake's walk into
    /// the door turned off, and the level controller with its snake of three segments.
    /// </summary>
    private static GameAI PlaceLevel()
    {
        GameAI lAI = Place<GameAI>("/GameSceneCanvas/GameAI");
        lAI.enabled = false;
        Get<GameObject>(lAI, "mGameSceneSettingBuuton").AddComponent<Button>();
        Place<DDTouchSingle>("/GameSceneCanvas/GameSceneParent");
        GameController lLevel = Place<GameController>("/GameSceneCanvas/GameSceneParent/GameType1");
        Snake lSnake = Place<Snake>("/GameSceneCanvas/GameSceneParent/GameType1/Snake");
        lSnake.gameObject.AddComponent<SphereCollider>();
        Player.Hold(lSnake, "mSnakeBody", 3);
        foreach (GameObject lBody in Get<GameObject[]>(lSnake, "mSnakeBody"))
        {
            lBody.AddComponent<SphereCollider>();
            lBody.AddComponent<SnakeBodyMoveController>();
        }
        Set(lLevel, "mSnakeScript", lSnake);
        return lAI;
    }

    private static ButtonController Buttons()
    {
        return new GameObject("ButtonController").AddComponent<ButtonController>();
    }

    [Fact]
    public void WeaponDamageUpgradeTakesItsPriceAndRaisesTheDamageOrShowsTheTip()
    {
        MainAI lMenu = Player.OpenMainScene();
        // The damage row sits three levels below its WeaponUpgradeButton.
        GameObject lDamageButton = PlaceButton("/MainSceneCanvas/MainAI/mWeaponUpgradeButton/mWeaponUpgradeImage/WeaponDamage/WeaponDamageValueUpgradeButton");
        ButtonController lButtons = Buttons();
        EnginePlayer.Run(0.1f);
        GamePref lPref = GamePref.sInstance;
        float lPrice = lPref.mWeaponDamageNeedCoin;
        float lDamage = lPref.mWeaponCurrentDamageValue;
        Assert.Equal(236f, lPrice);

        // The skin button is still bouncing when the damage button is tapped.
        GameObject lSkin = PlaceButton("/MainSceneCanvas/SkinButton");
        Press(lSkin);
        lButtons.OnMainSceneSkinButtonClick();
        EnginePlayer.Run(0.1f);

        // Too few coins: nothing changes and the "not enough coins" tip shows.
        lPref.mCoin = lPrice - 1;
        Press(lDamageButton);
        lButtons.OnMainSceneWeaponDamageValueUpgradeButtonClick();
        Assert.Equal(0, lPref.mBDUSLevel);
        Assert.Equal(lPrice - 1, lPref.mCoin);
        Assert.Equal(lDamage, lPref.mWeaponCurrentDamageValue);
        GameObject lTip = Get<GameObject[]>(lMenu, "mTipe")[0];
        Assert.True(lTip.activeSelf);
        Assert.Same(Get<Sprite[]>(lMenu, "mTipeSprites")[11], lTip.GetComponent<Image>().sprite);

        // The skin button's bounce was not cut short: it opened the shop and took taps again.
        EnginePlayer.Run(0.5f);
        Assert.Contains("ShopScene", LoadedScenes());
        Assert.True(lSkin.GetComponent<Button>().enabled);

        // Enough coins: the price is paid and the damage rises with the level.
        lPref.mCoin = lPrice + 50;
        lButtons.OnMainSceneWeaponDamageValueUpgradeButtonClick();
        Assert.Equal(1, lPref.mBDUSLevel);
        Assert.Equal(50f, lPref.mCoin);
        Assert.True(lPref.mWeaponCurrentDamageValue > lDamage);
    }

    [Fact]
    public void ShopBuysTheChosenSkinThenASecondTapEquipsItAndCloses()
    {
        DDLoadLevel.LoadRoot("main");
        DDLoadLevel.PushScene("ShopScene");
        const string cShop = "/ShopSceneCanvas/ShopSceneAI";
        ShopSceneAI lShop = null;
        GameObject lSkin2 = null;
        InScene("ShopScene", () =>
        {
            lShop = Place<ShopSceneAI>(cShop);
            lShop.transform.Find("mLinght").gameObject.AddComponent<Light>();
            // Each of the fourteen skins has its preview model.
            Player.Hold(lShop, "mSnakeSkinGameObject", 14);
            for (int i = 0; i < 14; i++)
            {
                Place<SkinSnake>(cShop + "/mSnakeSkinGameObject" + i);
            }
            lSkin2 = PlaceButton(cShop + "/mImageGroup/2");
        });
        GameObject lBuy = Get<GameObject[]>(lShop, "mShopSceneBuyButton")[0];
        ButtonController lButtons = Buttons();
        GamePref.sInstance.mCoin = 150;
        EnginePlayer.Run(0.1f);

        Press(lSkin2);
        lButtons.OnShopSceneSnakeSkinButtonClick();
        Press(lBuy);
        lButtons.OnShopSceneBuyButtonClick();
        Assert.Equal(50f, GamePref.sInstance.mCoin);
        Assert.True(GamePref.sInstance.mIsHaveSkinIndex2);
        Assert.Equal(1, GamePref.sInstance.mSkinIndex);

        lButtons.OnShopSceneBuyButtonClick();
        EnginePlayer.Frame();
        Assert.Equal(2, GamePref.sInstance.mSkinIndex);
        Assert.Equal(50f, GamePref.sInstance.mCoin);
        Assert.Equal(new[] { "main" }, LoadedScenes());
    }

    [Fact]
    public void SettingsTogglesMusicAndVibrationAndItsExitResumesTheGame()
    {
        // The menu starts the background music, which plays on into the level.
        Player.OpenMainScene();
        EnginePlayer.Run(0.1f);
        DDLoadLevel.LoadRoot("GameScene");
        GamePref lPref = GamePref.sInstance;
        lPref.mGameState = GamePref.GameState.PlayGame;
        GameObject lGameSetting = PlaceButton("/GameSceneCanvas/GameSceneSettingButton");
        ButtonController lButtons = Buttons();

        // The in-game settings button pauses at once and opens the settings after its bounce.
        Press(lGameSetting);
        lButtons.OnGameSceneSettingBuutonClick();
        Assert.Equal(GamePref.GameState.PauseGame, lPref.mGameState);
        EnginePlayer.Run(0.5f);
        Assert.Equal(new[] { "GameScene", "SettingScene" }, LoadedScenes());
        GameObject lAudio = null, lVibration = null, lExit = null;
        InScene("SettingScene", () =>
        {
            Place<SettingSceneAI>("/SettingSceneCanvas/SettingSceneAI");
            lAudio = PlaceButton("/SettingSceneCanvas/AudioButton");
            lVibration = PlaceButton("/SettingSceneCanvas/EarthquakeDongButton");
            lExit = PlaceButton("/SettingSceneCanvas/ExitButton");
        });
        EnginePlayer.Frame();

        Assert.True(DDPool.sGlobalMusic.isPlaying);
        Press(lAudio);
        lButtons.OnSettingSceneAudioButtonClcik();
        Assert.False(lPref.mIsPlayAudio);
        Assert.False(DDPool.sGlobalMusic.isPlaying);
        lButtons.OnSettingSceneAudioButtonClcik();
        Assert.True(lPref.mIsPlayAudio);
        Assert.True(DDPool.sGlobalMusic.isPlaying);

        Press(lVibration);
        lButtons.OnSettingSceneEarthquakeDongButtonClick();
        Assert.False(lPref.mIsEarthquakeDong);

        Press(lExit);
        lButtons.OnSettingSceneEixtButtonClick();
        EnginePlayer.Frame();
        Assert.Equal(new[] { "GameScene" }, LoadedScenes());
        Assert.Equal(GamePref.GameState.PlayGame, lPref.mGameState);

        // A battery bullet still flying as the level is won hits the head: that ends no run, and
        // with the switch off the phone does not vibrate.
        lPref.mGameState = GamePref.GameState.GameSuccseeed;
        GameObject lHead = new GameObject("Snake") { tag = "SnakeHead" };
        Set(lHead.AddComponent<Snake>(), "mFailedEffect", new GameObject("FailedEffect"));
        GameObject lBullet = new GameObject("BatteryBullet");
        lBullet.AddComponent<BatteryBullet>();
        lBullet.SendMessage("OnTriggerEnter", lHead.AddComponent<SphereCollider>());
        Assert.Equal(1, lPref.mDeathCount);
        Assert.Empty(DDVibrator.sRequests);
    }

    [Fact]
    public void PauseAudioButtonTogglesTheMusic()
    {
        DDLoadLevel.LoadRoot("GameScene");
        // The level's music plays on behind the pause screen.
        GamePool.PlayBackGroundAudio背景音乐();
        DDLoadLevel.PushScene("PauseScene");
        PauseAI lPause = PlaceIn<PauseAI>("PauseScene", "/PauseSceneCanvas/PauseAI");
        Get<GameObject[]>(lPause, "mSliderGameObjects")[0].AddComponent<Slider>();
        Get<GameObject>(lPause, "mLight").AddComponent<Light>();
        GameObject lAudio = Get<GameObject[]>(lPause, "mButtonGameObjects")[1];
        EnginePlayer.Frame();
        Assert.Empty(EnginePlayer.Exceptions);
        ButtonController lButtons = Buttons();

        Press(lAudio);
        lButtons.OnPauseSceneAudioButtonClick();
        Assert.False(GamePref.sInstance.mIsPlayAudio);
        Assert.False(DDPool.sGlobalMusic.isPlaying);
        lButtons.OnPauseSceneAudioButtonClick();
        Assert.True(GamePref.sInstance.mIsPlayAudio);
        Assert.True(DDPool.sGlobalMusic.isPlaying);
    }

    [Fact]
    public void StoryStartButtonsMoveToTheNextStoryThenPopBackToTheMenu()
    {
        // A new player's first visit to the menu opens story 0.
        MainAI lMenu = Player.OpenMainScene();
        EnginePlayer.Run(0.1f);
        Assert.Equal(new[] { "main", "PlotScene" }, LoadedScenes());
        PlotSceneAI lStory = null;
        GameObject lOne = null;
        InScene("PlotScene", () =>
        {
            lStory = Place<PlotSceneAI>("/PlotSceneCanvas/PlotSceneAI");
            lOne = PlaceButton("/PlotSceneCanvas/OneStartButton");
        });
        EnginePlayer.Frame();
        ButtonController lButtons = Buttons();

        // Story 0's button replaces the scene with story 1.
        Press(lOne);
        lButtons.OnPlotSceneStartButton();
        EnginePlayer.Frame();
        Assert.Equal(1, GamePref.sInstance.mPoltIndex);
        Assert.True(lStory == null);
        Assert.Equal(new[] { "main", "PlotScene" }, LoadedScenes());

        GameObject lTwo = null;
        InScene("PlotScene", () =>
        {
            Place<PlotSceneAI>("/PlotSceneCanvas/PlotSceneAI");
            lTwo = PlaceButton("/PlotSceneCanvas/TwoStartButton");
        });
        EnginePlayer.Frame();

        // Story 1 plays its follow-up on the first tap and pops back to the menu's guide on the
        // second.
        Press(lTwo);
        lButtons.OnPlotSceneStartButton();
        EnginePlayer.Frame();
        Assert.Equal(new[] { "main", "PlotScene" }, LoadedScenes());
        lButtons.OnPlotSceneStartButton();
        EnginePlayer.Frame();
        Assert.Equal(new[] { "main" }, LoadedScenes());
        Assert.True(Get<GameObject>(lMenu, "mFinger").activeSelf);
    }

    [Fact]
    public void ThroughSceneIsEnteredByTheDoorPaysItsCoinsAndExitsToTheLevel()
    {
        GamePref lPref = GamePref.sInstance;
        lPref.mObstacleCoinValue = 12;
        lPref.mCoin = 100;
        DDLoadLevel.LoadRoot("GameScene");
        // The snake walks into the level's door; its tail takes it through.
        lPref.mGameState = GamePref.GameState.Throughing;
        GameObject lDoor = Place<DoorController>("/GameSceneCanvas/GameSceneParent/door").gameObject;
        lDoor.SendMessage("OnTriggerEnter", Segment("EndSnakeBody"));
        EnginePlayer.Frame();
        Assert.Equal(new[] { "GameScene", "ThroughScene" }, LoadedScenes());

        SnakeController lSnake = null;
        GameObject lCoin = null, lExit = null;
        InScene("ThroughScene", () =>
        {
            const string cSnake = "/ThroughSceneCanvas/ThroughParent/SnakeParent/Snake";
            Place<DDTouchSingle>("/ThroughSceneCanvas/ThroughSceneAI");
            // ThroughSceneAI lays out walls, obstacles and rewards from prefabs, which the
            // stand-ins hold only as blanks: it stays off, and the test places what it would.
            Place<ThroughSceneAI>("/ThroughSceneCanvas/ThroughSceneAI").enabled = false;
            Place<Image>("/ThroughSceneCanvas (1)/ThroughSceneCoin");
            Place<SnakeParent>("/ThroughSceneCanvas/ThroughParent/SnakeParent");
            lSnake = Place<SnakeController>(cSnake);
            Place<SnakeMaterials>(cSnake + "/Head").transform.Find("mSnakeHead").gameObject.AddComponent<MeshRenderer>();
            lCoin = Place<CoinController>("/ThroughSceneCanvas/ThroughParent/RewardProp/Coin").gameObject;
            lExit = Place<DoorController>("/ThroughSceneCanvas/ThroughParent/ObstacleParent/Throughdoor").gameObject;
        });
        EnginePlayer.Frame();

        // The coin flies to the counter for half a second, then pays.
        lCoin.tag = "Coin";
        lSnake.SendMessage("OnTriggerEnter", lCoin.AddComponent<SphereCollider>());
        EnginePlayer.Run(0.5f);
        Assert.Equal(112f, lPref.mCoin);

        // The tail reaches the exit door: back to the level, which plays on. One candy is eaten,
        // so no food stage is due on the way back.
        lPref.mCandyNumber = 1;
        GameAI lAI = PlaceLevel();
        lExit.SendMessage("OnTriggerEnter", Segment("EndSnakeBody"));
        Assert.Equal(new[] { "GameScene" }, LoadedScenes());
        Assert.Equal(GamePref.GameState.PlayGame, lPref.mGameState);
        Assert.True(lAI.enabled);
    }

    [Fact]
    public void TestSceneButtonRaisesItsTuningValueAndShowsIt()
    {
        DDLoadLevel.LoadRoot("GameScene");
        DDLoadLevel.PushScene("TestScene");
        TestSceneAI lTest = null;
        GameObject lPlusTen = null;
        InScene("TestScene", () =>
        {
            lTest = Place<TestSceneAI>("/TestSceneCanvas/TestSceneAI");
            lPlusTen = PlaceButton("/TestSceneCanvas/TestButton2 (1)");
        });
        EnginePlayer.Run(0.1f);

        Press(lPlusTen);
        Buttons().OnTextButtonClick();
        Assert.Equal(11, GamePref.sInstance.mTestDamageValue);
        Assert.Equal("11", Get<Text[]>(lTest, "mTestTexts")[0].text);
    }
}
