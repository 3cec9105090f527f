using System.Linq;
using DD;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The main menu's jobs: the launch, starting a level, the daily income, the stamina refill and
/// the rewarded ads, driven through the menu's scripts and the buttons ButtonController serves.
/// </summary>
public class MenuJobTests : GameTest
{
    // The scene script the buttons' clicks are wired to; no script looks it up, so it sits on the
    // menu's canvas.
    private static ButtonController PlaceButtons()
    {
        return Place<ButtonController>("/MainSceneCanvas/ButtonController");
    }

    // The menu's first start runs the game's init, shows the first story scene and makes
    // the one AutoController, which a return to the menu does not make again.
    [Fact]
    public void LaunchFollowsTheDeviceLanguagePushesTheFirstPlotAndMakesAuto1Once()
    {
        EnginePlayer.SystemLanguage = SystemLanguage.ChineseTraditional;
        Player.OpenMainScene();
        EnginePlayer.Frame();

        Assert.True(GamePref.sInstance.mIsShowChinese);
        Assert.Equal(new[] { "main", "PlotScene" }, LoadedScenes());
        GameObject lAuto = GameObject.Find("Auto1");
        Assert.NotNull(lAuto.GetComponent<AutoController>());

        // Back to the menu: the kept Auto1 is the only one, and the plot is not shown again.
        Player.OpenMainScene();
        EnginePlayer.Frame();
        Assert.Single(lAuto.scene.GetRootGameObjects(), g => g.name == "Auto1");
        Assert.Equal(new[] { "main" }, LoadedScenes());
        Assert.Empty(EnginePlayer.Exceptions);
    }

    // The start button takes 5 stamina and loads the level a second later; below 5 it
    // opens the refill screen and takes nothing.
    [Fact]
    public void StartButtonTakesFiveStaminaAndLoadsGameSceneOrOpensTheRefillBelowFive()
    {
        GamePref.sInstance.mIsShowPlotScene1 = true;
        Player.OpenMainScene();
        ButtonController lButtons = PlaceButtons();
        Button lStart = Place<Button>("/MainSceneCanvas/StartButton");
        EnginePlayer.Frame();

        GamePref.sInstance.mPhysicalStrengthCount = 3;
        Press(lStart.gameObject);
        lButtons.OnMainSceneStartButtonClick();
        Assert.Equal(3, GamePref.sInstance.mPhysicalStrengthCount);
        Assert.Equal(new[] { "main", "PhysicalStrengthScene" }, LoadedScenes());

        DDLoadLevel.PopScene(1);
        GamePref.sInstance.mPhysicalStrengthCount = 10;
        lButtons.OnMainSceneStartButtonClick();
        Assert.Equal(5, GamePref.sInstance.mPhysicalStrengthCount);
        EnginePlayer.Run(0.9f);
        Assert.Equal(new[] { "main" }, LoadedScenes());
        EnginePlayer.Run(0.2f);
        Assert.Equal(new[] { "GameScene" }, LoadedScenes());
        Assert.Empty(EnginePlayer.Exceptions);
    }

    // One 15 second step of daily income builds up, and collecting it adds it to the
    // coins.
    [Fact]
    public void DailyIncomeBuildsUpWithTimeAndCollectingAddsItToTheCoins()
    {
        GamePref.sInstance.mCoin = 100;
        // A stored income of 125 pays 12 coins a step.
        GamePref.sInstance.mDailyIncomeCoinValue = 125;
        Player.OpenMainScene();
        ButtonController lButtons = PlaceButtons();
        DailyIncomeButton lIncome = Place<DailyIncomeButton>("/MainSceneCanvas (1)/Hide/DailyIncomeButton");
        EnginePlayer.Run(15.1f);
        Assert.Equal(12f, GamePref.sInstance.mDailyIncomeGetCoinValue);

        Press(lIncome.gameObject);
        lButtons.OnMainSceneDailyIncomeButtonClick();
        Assert.Equal("DailyIncomeUpgradeScene", LoadedScenes().Last());
        PlaceIn<DailyIncomeUpgradeSceneAI>("DailyIncomeUpgradeScene", "/DailyIncomeUpgradeSceneCanvas/DailyIncomeUpgradeSceneAI");
        Button lCollect = PlaceIn<Button>("DailyIncomeUpgradeScene", "/DailyIncomeUpgradeSceneCanvas/NormalButton");
        EnginePlayer.Frame();

        Press(lCollect.gameObject);
        lButtons.OnDailyIncomeUpgradeSceneNormalButtonClick();
        Assert.Equal(112f, GamePref.sInstance.mCoin);
        Assert.Equal(0f, GamePref.sInstance.mDailyIncomeGetCoinValue);
        EnginePlayer.Run(2.5f);
        Assert.Equal("112", GameObject.Find("/MainSceneCanvas/MainAI/mCoinnumber").GetComponent<Text>().text);
        Assert.DoesNotContain("DailyIncomeUpgradeScene", LoadedScenes());
        Assert.Empty(EnginePlayer.Exceptions);
    }

    // 14 min 55 s closed pays two points of stamina at once, the third comes 5 s later,
    // and at 80 the refill stops.
    [Fact]
    public void AutoControllerAddsOneStaminaPerFiveMinutesCountingClosedTimeUpToEighty()
    {
        GamePref.sInstance.mPhysicalStrengthCount = 77;
        GamePref.sInstance.mPhysicalStrengthTime = DDDateTool.Now.AddSeconds(-(14 * 60 + 55)).ToString("yyyy-MM-dd HH:mm:ss");
        GamePref.sInstance.mIsShowPlotScene1 = true;
        Player.OpenMainScene();
        EnginePlayer.Frame();
        EnginePlayer.Frame();
        Assert.Equal(79, GamePref.sInstance.mPhysicalStrengthCount);

        EnginePlayer.Run(6f);
        Assert.Equal(80, GamePref.sInstance.mPhysicalStrengthCount);
        Assert.Equal("80", GameObject.Find("/MainSceneCanvas/MainAI/mPhysicalStrength1").GetComponent<Text>().text);
        Assert.False(Get<bool>(AutoController.Instance, "mIsStartTimer"));
        Assert.Empty(EnginePlayer.Exceptions);
    }

    // The refill screen's ad button gives 20 stamina only for a watched ad.
    [Fact]
    public void RefillAdGivesStaminaOnlyWhenTheAdWasWatched()
    {
        GamePref.sInstance.mPhysicalStrengthCount = 3;
        GamePref.sInstance.mIsShowPlotScene1 = true;
        Player.OpenMainScene();
        ButtonController lButtons = PlaceButtons();
        EnginePlayer.Frame();
        DDLoadLevel.PushScene("PhysicalStrengthScene");
        PhysicalStrengthSceneAI lRefill = PlaceIn<PhysicalStrengthSceneAI>("PhysicalStrengthScene", "/PhysicalStrengthCanvas/PhysicalStrengthSceneAI");
        lRefill.transform.Find("mLight").gameObject.AddComponent<Light>();
        Button lAds = PlaceIn<Button>("PhysicalStrengthScene", "/PhysicalStrengthCanvas/AdsButton");
        EnginePlayer.Frame();

        Press(lAds.gameObject);
        lButtons.OnPhysicalStrengthSceneAdsButtonClcik();
        Assert.Equal(3, GamePref.sInstance.mPhysicalStrengthCount);
        Assert.Contains("PhysicalStrengthScene", LoadedScenes());

        DDAd.sInstance.pIsWatchedForTest = true;
        lButtons.OnPhysicalStrengthSceneAdsButtonClcik();
        Assert.Equal(23, GamePref.sInstance.mPhysicalStrengthCount);
        Assert.DoesNotContain("PhysicalStrengthScene", LoadedScenes());
        Assert.Empty(EnginePlayer.Exceptions);
    }
}
