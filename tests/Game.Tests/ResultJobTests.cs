using System.Collections.Generic;
using DD;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// What a level leads to: sub weapons won by reaching a level and fired in play, the success and
/// failure screens with their rewards, the revive countdown and the lucky spin.
/// </summary>
public class ResultJobTests : GameTest
{
    // Level 21 grants the second sub weapon on the menu, its button selects it, and in a
    // level the selected weapon fires its flame bullet.
    [Fact]
    public void SubWeaponWonAtItsLevelIsSelectedAndFiresInPlay()
    {
        GamePref.sInstance.MaxOpenedLevel = 21;
        MainAI lMenu = Player.OpenMainScene();
        SubWeaponUpgradeButton lPanel = lMenu.transform.Find("mSubWeaponUpgradeButton").GetComponent<SubWeaponUpgradeButton>();
        Player.Hold(lPanel, "mUpgradeButton", 2);
        Give<Button>(lPanel, "mUpgradeButton0", "mUpgradeButton1");
        EnginePlayer.Frame();
        Assert.True(GamePref.sInstance.mIsHaveSubWeaponIndex2);
        Assert.False(GamePref.sInstance.mIsHaveSubWeaponIndex3);

        // The weapon buttons sit four levels below their panel.
        Press(Place<Button>("/MainSceneCanvas/MainAI/mSubWeaponUpgradeButton/mSubWeaponUpgradeImage/Weapons/Row/SubWeaponButton2").gameObject);
        Place<ButtonController>("/MainSceneCanvas/ButtonController").OnMainSceneSubWeaponButtonClick();
        Assert.Equal(1, GamePref.sInstance.mSBDUSTypeIndex);

        PlaceLevel();
        SubWeaponController lWeapon = PlaceSubWeapon("/GameSceneCanvas/GameSceneParent/GameType3/SubWeapon");
        EnginePlayer.Frame();
        // The board's set-up (held off here) or the first touch sets the obstacles moving.
        GamePref.sInstance.mIsObstacleMove = true;
        EnginePlayer.Run(0.3f);

        Transform lShot = lWeapon.transform.Find("mSubWeaponBulletParent/SubWeaponBullet");
        Assert.NotNull(lShot);
        Assert.Equal(BulletType.Flame, Get<BulletType>(lShot.GetChild(0).GetComponent<BulletController>(), "mBulletType"));
    }

    // The success check that the last obstacle's death reaches (ObstacleController.SufferAttack
    // counts the death, then calls ChangeLevel and CheckIsSuccseeed) opens SuccessScene; its normal
    // button banks the run's coins, opens the next level and loads main.
    [Fact]
    public void LastObstacleOpensSuccessSceneWhoseNormalButtonBanksCoinsAndOpensNextLevel()
    {
        GamePref.sInstance.MaxOpenedLevel = 3;
        GamePref.sInstance.mIsShowPlotScene4 = true;
        GameAI lAI = PlaceLevel().transform.root.Find("GameAI").GetComponent<GameAI>();
        EnginePlayer.Frame();
        GamePref.sInstance.mCurrentCoinNumber = 25;
        // The level holds one obstacle, as GameAI starts it; its death counts it, then checks.
        GamePref.sInstance.mObstacleNumber++;
        lAI.ChangeLevel();
        lAI.CheckIsSuccseeed();
        EnginePlayer.Run(2.8f);
        Assert.Equal(new[] { "GameScene", "SuccessScene" }, LoadedScenes());
        Assert.Equal(GamePref.GameState.GameSuccseeed, GamePref.sInstance.mGameState);

        SuccessSceneAI lScreen = PlaceResultScreen<SuccessSceneAI>("SuccessScene", "/SuccessSceneCanvas/SuccessSceneAI");
        EnginePlayer.Frame();
        Press(lScreen.transform.Find("mSuccessSceneNormalButton0").gameObject);
        PlaceIn<ButtonController>("SuccessScene", "/SuccessSceneCanvas/ButtonController").OnSuccessSceneNormalButtonClick();
        EnginePlayer.Run(2.1f);

        Assert.Equal(25f, GamePref.sInstance.mCoin);
        Assert.Equal(4, GamePref.sInstance.MaxOpenedLevel);
        Assert.Equal(new[] { "main" }, LoadedScenes());
    }

    // A third death (delivered as the head's trigger on an obstacle) opens FailedScene; its
    // normal button banks the run's coins and loads main.
    [Fact]
    public void ThirdDeathOpensFailedSceneWhoseNormalButtonBanksCoins()
    {
        GamePref.sInstance.MaxOpenedLevel = 3;
        Snake lSnake = PlaceLevel();
        EnginePlayer.Frame();
        GamePref.sInstance.mCurrentCoinNumber = 12;
        GamePref.sInstance.mDeathCount = 2;
        HitObstacle(lSnake);
        EnginePlayer.Frame();
        Assert.Equal(new[] { "GameScene", "FailedScene" }, LoadedScenes());

        FailedAI lScreen = PlaceResultScreen<FailedAI>("FailedScene", "/FailedSceneCanvas/FailedAI");
        EnginePlayer.Frame();
        Press(lScreen.transform.Find("mFailedSceneNormalButton0").gameObject);
        PlaceIn<ButtonController>("FailedScene", "/FailedSceneCanvas/ButtonController").OnFailedSceneNormalButtonClick();
        EnginePlayer.Run(2.1f);

        Assert.Equal(12f, GamePref.sInstance.mCoin);
        Assert.Equal(3, GamePref.sInstance.MaxOpenedLevel);
        Assert.Equal(new[] { "main" }, LoadedScenes());
    }

    // A first death opens ResurrectionScene; left alone, its countdown ends in FailedScene.
    [Fact]
    public void ResurrectionCountdownEndsInFailedScene()
    {
        GamePref.sInstance.mIsShowPlotScene5 = true;
        Snake lSnake = PlaceLevel();
        EnginePlayer.Frame();
        HitObstacle(lSnake);
        EnginePlayer.Frame();
        Assert.Equal(new[] { "GameScene", "ResurrectionScene" }, LoadedScenes());

        PlaceIn<ResurrectionSceneAI>("ResurrectionScene", "/ResurrectionSceneCanvas/ResurrectionSceneAI");
        EnginePlayer.Run(3.9f);
        Assert.Equal(new[] { "GameScene", "ResurrectionScene" }, LoadedScenes());
        EnginePlayer.Run(0.3f);
        Assert.Equal(new[] { "GameScene", "FailedScene" }, LoadedScenes());
    }

    // With the ad watched, the spin pays the run's coins times the slot the pointer stops
    // on (3x to 10x), clears the run's coins and the luck, then loads main. A spin whose ad is not
    // watched leaves the game state as it was when the spin opened.
    [Fact]
    public void LuckySpinMultipliesRunCoinsIntoCoinsAndResetsLuck()
    {
        // A full luck meter's three-times button on FailedScene pushes the spin over the level;
        // the death had saved the running state and set GameOver.
        DDLoadLevel.LoadRoot("GameScene");
        DDLoadLevel.PushScene("FailedScene");
        GamePref.sInstance.mHistoryGameState = GamePref.GameState.PlayGame;
        GamePref.sInstance.mGameState = GamePref.GameState.GameOver;
        GamePref.sInstance.mCurrentCoinNumber = 10;
        GamePref.sInstance.mLuckyValue = 100;
        Press(PlaceIn<Button>("FailedScene", "/FailedSceneCanvas/mFailedSceneThreeTimesButton0").gameObject);
        PlaceIn<ButtonController>("FailedScene", "/FailedSceneCanvas/ButtonController").OnFailedSceneThreeTimesButtonClick();
        Assert.Equal(new[] { "GameScene", "FailedScene", "LuckyScene" }, LoadedScenes());

        LuckySceneAI lSpin = PlaceIn<LuckySceneAI>("LuckyScene", "/LuckySceneCanvas/LuckySceneAI");
        GameObject lStart = Give<Button>(lSpin, "mLuckySceneStartButton")[0];
        EnginePlayer.Frame();
        ButtonController lButtons = PlaceIn<ButtonController>("LuckyScene", "/LuckySceneCanvas/ButtonController");
        Press(lStart);
        lButtons.OnLuckySceneStartButtonClick();
        Assert.Equal(GamePref.GameState.GameOver, GamePref.sInstance.mGameState);

        DDAd.sInstance.pIsWatchedForTest = true;
        lButtons.OnLuckySceneStartButtonClick();
        EnginePlayer.Run(4.1f);

        // Slot i sits at -45i degrees (within 15) and pays i + 3 times.
        float lAngle = lSpin.transform.Find("mLuckyScenePointer").localEulerAngles.z;
        int lSlot = Mathf.RoundToInt((360f - lAngle) / 45f) % 8;
        Assert.Equal((lSlot + 3) * 10f, GamePref.sInstance.mCoin);
        Assert.Equal(0f, GamePref.sInstance.mCurrentCoinNumber);
        Assert.Equal(0, GamePref.sInstance.mLuckyValue);
        EnginePlayer.Run(2f);
        Assert.Equal(new[] { "main" }, LoadedScenes());
    }

    /// <summary>
    /// Places a level of GameScene: GameAI, and the board its GameType3 prefab brings, a
    /// GameController and its Snake, which refer to each other. They are linked while the board
    /// is inactive, as a scene's references are set before its objects wake. The board's own
    /// set-up (GameController.Start: candies, props, obstacles) is not these jobs', so its
    /// controller is held switched off.
    /// </summary>
    private static Snake PlaceLevel()
    {
        DDLoadLevel.LoadRoot("GameScene");
        Place<DDTouchSingle>("/GameSceneCanvas/GameSceneParent");
        GameObject lBoard = new GameObject("GameType3");
        lBoard.transform.SetParent(GameObject.Find("/GameSceneCanvas/GameSceneParent").transform, false);
        lBoard.SetActive(false);
        GameController lController = Place<GameController>("/GameSceneCanvas/GameSceneParent/GameType3");
        Snake lSnake = Place<Snake>("/GameSceneCanvas/GameSceneParent/GameType3/Snake");
        Refer(lController, "mSnakeScript", lSnake);
        Refer(lSnake, "mController", lController);
        lSnake.gameObject.AddComponent<SphereCollider>();
        lController.enabled = false;
        lBoard.SetActive(true);

        GameAI lAI = Place<GameAI>("/GameSceneCanvas/GameAI");
        Player.Frame(lAI, 1, "mGameProgress", "mSliderGameObjects");
        Player.Frame(lAI, 2, "mLevelNumber0", "mLevelNumber1", "mLevelNumber2");
        Give<Button>(lAI, "mGameSceneSettingBuuton");
        return lSnake;
    }

    /// <summary>Places the sub weapon of a level with the bullet prefabs it builds its shots from.</summary>
    private static SubWeaponController PlaceSubWeapon(string aPath)
    {
        SubWeaponController lWeapon = Place<SubWeaponController>(aPath);
        Place<Bullet>(aPath + "/mBullet");
        Place<BulletController>(aPath + "/mBulletController");
        Give<MeshRenderer>(lWeapon, "mBulletController");
        Give<CapsuleCollider>(lWeapon, "mBulletController");
        return lWeapon;
    }

    /// <summary>
    /// Places the success or the failed screen, which share a layout with fields named after the
    /// scene, with what they read: the level numbers in badges, a light and two reward buttons.
    /// </summary>
    private static T PlaceResultScreen<T>(string aScene, string aPath) where T : Component
    {
        T lScreen = PlaceIn<T>(aScene, aPath);
        string lPrefix = "m" + aScene;
        Player.Frame(lScreen, 2, lPrefix + "LevelFrontNumer", lPrefix + "LevelCurrentNumber", lPrefix + "LevelNextNumber");
        Give<Light>(lScreen, "mLight");
        Give<Button>(lScreen, lPrefix + "NormalButton0", lPrefix + "ThreeTimesButton0");
        return lScreen;
    }

    /// <summary>The head meets an obstacle, delivered as the engine delivers a trigger.</summary>
    private static void HitObstacle(Snake aSnake)
    {
        GameObject lObstacle = new GameObject("Obstacle");
        lObstacle.tag = "Obstacle";
        aSnake.gameObject.SendMessage("OnTriggerEnter", lObstacle.AddComponent<BoxCollider>());
    }

    /// <summary>Gives placeholders (children named after their fields) a component the scripts read from them.</summary>
    private static GameObject[] Give<T>(Component aPlaced, params string[] aChildren) where T : Component
    {
        GameObject[] lGiven = new GameObject[aChildren.Length];
        for (int i = 0; i < aChildren.Length; i++)
        {
            lGiven[i] = aPlaced.transform.Find(aChildren[i]).gameObject;
            if (lGiven[i].GetComponent<T>() == null) lGiven[i].AddComponent<T>();
        }
        return lGiven;
    }
}
