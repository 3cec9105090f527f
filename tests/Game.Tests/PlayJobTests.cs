using System;
using System.Linq;
using DD;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// A level in the game scene: its start, steering, shooting and pickups.
/// </summary>
public class PlayJobTests : GameTest
{
    // GameAI makes the level's controller from its third game type, named GameType3.
    private const string cGame = "/GameSceneCanvas/GameSceneParent/GameType3";

    /// <summary>
    /// Loads the game scene and places what it holds at the paths the game looks up: the HUD's
    /// GameAI, the touch reader, the level's GameController with its snake, candy and obstacle
    /// prefabs, and the coin effects. The objects are all made first and woken together, as a
    /// loaded scene's are.
    /// </summary>
    private static GameController OpenGameScene()
    {
        DDLoadLevel.LoadRoot("GameScene");
        GameObject lCanvas = new GameObject("GameSceneCanvas");
        lCanvas.SetActive(false);
        Place<Text>("/GameSceneCanvas (1)/Text");
        Place<Camera>("/GameSceneCanvas (1)/Main Camera");
        Place<ShowCoinEffectParent>("/GameSceneCanvas (1)/GameSceneShowCoinEffectParent").transform.Find("mShowCoin").gameObject.AddComponent<CoinTypeController>();
        Place<Image>("/GameSceneCanvas/GameHide/GameSceneCurrentCoinIcon");
        Place<DDTouchSingle>("/GameSceneCanvas/GameSceneParent");

        // The HUD: the progress bar and text sit in GameAI's frame, each level number in a badge
        // two levels up, and the background fills the screen, so every touch lands on the UI.
        GameAI lAI = Place<GameAI>("/GameSceneCanvas/GameAI");
        lAI.gameObject.AddComponent<Image>();
        Transform lHud = lAI.transform;
        Player.Frame(lAI, 2, "mLevelNumber0", "mLevelNumber1", "mLevelNumber2");
        lHud.Find("mGameSceneSettingBuuton").gameObject.AddComponent<Button>();
        RectTransform lBackGround = (RectTransform)lHud.Find("mGameSceneBackGround");
        lBackGround.anchoredPosition = new Vector2(540, 960);
        lBackGround.sizeDelta = new Vector2(1080, 1920);

        // The snake: four segments named by the index they parse, the last two hidden until grown.
        GameController lGame = Place<GameController>(cGame);
        Snake lSnake = Place<Snake>(cGame + "/Snake");
        Refer(lGame, "mSnakeScript", lSnake);
        Refer(lSnake, "mController", lGame);
        Keep(lSnake, "mSnakeBody", 4);
        for (int i = 0; i < 4; i++)
        {
            GameObject lSegment = Get<GameObject[]>(lSnake, "mSnakeBody")[i];
            lSegment.name = i.ToString();
            Refer(Place<SnakeBodyMoveController>(cGame + "/Snake/" + i), "mSnake", lSnake);
            lSegment.SetActive(i < 2);
        }
        lSnake.gameObject.AddComponent<SphereCollider>();
        lSnake.transform.Find("mCamera").gameObject.AddComponent<Camera>();
        Place<SnakeMaterials>(cGame + "/Snake/Head").transform.Find("mSnakeHead").gameObject.AddComponent<MeshRenderer>();
        lSnake.transform.Find("mBullet").gameObject.AddComponent<Bullet>();
        Place<BulletController>(cGame + "/Snake/mBulletController").gameObject.AddComponent<MeshRenderer>();

        CandyController lCandy = Place<CandyController>(cGame + "/mCandyPrefab");
        lCandy.gameObject.AddComponent<SphereCollider>();
        lCandy.gameObject.AddComponent<Animator>();
        lCandy.tag = "Candy";
        Set(lCandy, "mCandyEffect", Resources.Load<GameObject>("CandyEffect"));

        // Every kind of obstacle is the plain one: tagged, with a collider, HP bar and explosion.
        ObstacleParentController lObstacles = Place<ObstacleParentController>(cGame + "/mObstacleParent");
        NewObstacleController lObstacle = Place<NewObstacleController>(cGame + "/mObstacleParent/mObstaclePrefab0");
        RocketEffect lEffect = Place<RocketEffect>(cGame + "/mObstacleParent/mObstaclePrefab0");
        lEffect.transform.Find("mObstacles").gameObject.AddComponent<MeshRenderer>();
        Keep(lObstacle, "mChildObstacleControllers", 0);
        Keep(lEffect, "mSuccseeEffect", 1);
        lObstacle.gameObject.AddComponent<CapsuleCollider>();
        lObstacle.tag = "Obstacle";
        Set(lObstacles, "mObstaclePrefab", Enumerable.Repeat(lObstacle.gameObject, 17).ToArray());
        // Its mover turns about the axis its direction markers span; a prefab's script does not run.
        NewObstacleParent lMover = Place<NewObstacleParent>(cGame + "/mObstacleParent/mObstacleParentPrefab");
        Keep(lMover, "mDirs", 2);
        NewObstacleDir lDir = Place<NewObstacleDir>(cGame + "/mObstacleParent/mObstacleParentPrefab/mDirs1");
        Keep(lDir, "mObstacleDirGameObjects", 4);
        GameObject[] lMarkers = Get<GameObject[]>(lDir, "mObstacleDirGameObjects");
        lMarkers[0].transform.localPosition = new Vector3(-1, 0, 0);
        lMarkers[1].transform.localPosition = Vector3.forward;
        lMarkers[3].transform.localPosition = Vector3.right;
        lMover.gameObject.SetActive(false);

        // The level is a sphere of radius 10 round the origin; obstacles show on its far half,
        // well away from the camera.
        lGame.transform.Find("mReferenceBall").localPosition = new Vector3(0, 0, 0.1f);
        Get<GameObject>(lObstacles, "mCameraGameObject").transform.position = new Vector3(0, 0, -30);
        Get<GameObject[]>(lObstacles, "mObstanceShowPos")[0].transform.position = new Vector3(0, 0, -100);
        Get<GameObject[]>(lObstacles, "mObstanceShowPos")[1].transform.position = new Vector3(0, 0, 100);

        lCanvas.SetActive(true);
        return lGame;
    }

    /// <summary>Keeps the first aLength placeholders of a placed script's array, as its scene holds them.</summary>
    private static void Keep(Component aPlaced, string aField, int aLength)
    {
        foreach (UnityEngine.Object lExtra in Get<Array>(aPlaced, aField).Cast<UnityEngine.Object>().Skip(aLength))
        {
            UnityEngine.Object.DestroyImmediate(lExtra is Component lPart ? lPart.gameObject : lExtra);
        }
        Player.Hold(aPlaced, aField, aLength);
    }

    /// <summary>Waits for the snake's next bullet and lets it hit aTarget.</summary>
    private static void Shoot(Snake aSnake, GameObject aTarget)
    {
        Transform lFired = Get<GameObject>(aSnake, "mPassThrounghdoorParent").transform;
        BulletController lBullet;
        do
        {
            EnginePlayer.Frame();
            lBullet = lFired.GetComponentInChildren<BulletController>();
        } while (lBullet == null);
        // Its Start reads the weapon damage.
        EnginePlayer.Frame();
        lBullet.SendMessage("OnTriggerEnter", aTarget.GetComponent<Collider>());
        EnginePlayer.Frame();
    }

    // GameAI and GameController start the level of MaxOpenedLevel.
    [Fact]
    public void LevelStartMakesTheLevelsCandiesPropsAndObstaclesWithHpFromTheWeaponDamage()
    {
        GamePref lPref = GamePref.sInstance;
        lPref.MaxOpenedLevel = 3;
        lPref.mWeaponCurrentDamageValue = 20;
        lPref.mBSUSLevel = 11;
        GameController lGame = OpenGameScene();
        EnginePlayer.Run(0.1f);

        Assert.Equal(GamePref.GameState.PlayGame, lPref.mGameState);
        Assert.Equal("3", GameObject.Find("/GameSceneCanvas/GameAI/mLevelNumber1Frame0/mLevelNumber1Frame1/mLevelNumber1").GetComponent<Text>().text);
        // 10 to 30 candies, a third of them shown (a half when that is 4 or fewer).
        int lCandies = lPref.mSubCandyNumber;
        Assert.InRange(lCandies, 10, 30);
        Assert.Equal(lCandies, lGame.GetCandyParent().transform.childCount);
        Assert.Equal(lPref.mCanCreateSnakeFoodCount, lGame.GetCandyParent().GetComponentsInChildren<CandyController>().Length);
        // Level 3 lays 2 to 9 weakening props beside the bowl.
        string[] lProps = lGame.GetPropParent().transform.Cast<Transform>().Select(t => t.name).ToArray();
        Assert.InRange(lProps.Count(n => n == "mWeakeningPropPrefab(Clone)"), 2, 9);
        Assert.Equal(new[] { "mPassThrounghProp(Clone)" }, lProps.Where(n => n != "mWeakeningPropPrefab(Clone)"));
        // 30 to 49 obstacles share damage 20 x 15 shots a second x 45 x 0.25, four of them shown.
        int lObstacles = lPref.mSubObstacleNumber;
        Assert.InRange(lObstacles, 30, 49);
        Assert.Equal(lObstacles, lPref.mObstacleParent.Count);
        Assert.Equal((int)(20f * 15 * 45 * 0.25f / lObstacles), lPref.mCurrentObstacleHp);
        Assert.Equal(4, lPref.mShowObstacleParent.Count);
        foreach (GameObject lShown in lPref.mShowObstacleParent)
        {
            float lHp = Get<float>(lShown.GetComponent<NewObstacleParent>().GetChildrenObstacle().GetComponent<NewObstacleController>(), "mCurrentHp");
            Assert.InRange(lHp, (int)(lPref.mCurrentObstacleHp * 0.6f), (int)(lPref.mCurrentObstacleHp * 1.4f));
        }
        Assert.Empty(EnginePlayer.Exceptions);
    }

    // A swipe through DDTouchSingle turns the snake; lifting the finger slows it.
    [Fact]
    public void SwipeTurnsTheSnakeTowardTheSwipeAndLiftingSlowsIt()
    {
        GameController lGame = OpenGameScene();
        EnginePlayer.Frame();

        // Up and to the right, 45 degrees: the up-right direction, index 3.
        EnginePlayer.Touch(TouchPhase.Began, new Vector2(540, 900));
        EnginePlayer.Touch(TouchPhase.Moved, new Vector2(640, 1000));
        EnginePlayer.Run(2 / 60f);
        Assert.Same(Get<GameObject[]>(lGame, "mRotateAroundDir")[3], Get<GameObject>(lGame.GetSnake(), "mRotateAroundDir"));
        Assert.True(GamePref.sInstance.mIsRotate);
        Assert.Equal(1f, GamePref.sInstance.mMoveSpeedCoefficient);

        EnginePlayer.Touch(TouchPhase.Ended, new Vector2(640, 1000));
        EnginePlayer.Frame();
        Assert.False(GamePref.sInstance.mIsRotate);
        Assert.Equal(0.25f, GamePref.sInstance.mMoveSpeedCoefficient);
        Assert.Empty(EnginePlayer.Exceptions);
    }

    // Bullets lower an obstacle's HP by the weapon damage; the kill pays and counts.
    [Fact]
    public void BulletHitsLowerObstacleHpAndTheKillAddsItsCoinsAndCounts()
    {
        GamePref lPref = GamePref.sInstance;
        lPref.mWeaponCurrentDamageValue = 20;
        lPref.mBSUSLevel = 11;
        lPref.mObstacleCoinValue = 7;
        GameController lGame = OpenGameScene();
        EnginePlayer.Run(0.1f);
        GameObject lParent = lPref.mShowObstacleParent[0];
        GameObject lTarget = lParent.GetComponent<NewObstacleParent>().GetChildrenObstacle();
        NewObstacleController lObstacle = lTarget.GetComponent<NewObstacleController>();
        float lHp = Get<float>(lObstacle, "mCurrentHp");

        // At 15 shots a second a level-1 obstacle has 40 HP or more: the first hit leaves it standing.
        Shoot(lGame.GetSnake(), lTarget);
        Assert.Equal(lHp - 20, Get<float>(lObstacle, "mCurrentHp"));
        Assert.Equal(0f, lPref.mCurrentCoinNumber);

        for (int i = 0; i < 10 && lObstacle != null; i++)
        {
            Shoot(lGame.GetSnake(), lTarget);
        }
        Assert.True(lObstacle == null);
        Assert.Equal(7f, lPref.mCurrentCoinNumber);
        Assert.Equal(1, lPref.mObstacleNumber);
        Assert.DoesNotContain(lParent, lPref.mObstacleParent);
        Assert.Empty(EnginePlayer.Exceptions);
    }

    // A candy grows the snake by a segment; an obstacle ends the run and offers resurrection.
    [Fact]
    public void EatingACandyGrowsTheSnakeAndHittingAnObstacleEndsTheRunWithTheResurrectionOffer()
    {
        GamePref lPref = GamePref.sInstance;
        lPref.mIsShowPlotScene3 = true;
        GameController lGame = OpenGameScene();
        EnginePlayer.Run(0.1f);
        Snake lSnake = lGame.GetSnake();
        CandyController[] lCandies = lGame.GetCandyParent().GetComponentsInChildren<CandyController>();
        CandyController lCandy = lCandies[0];
        SphereCollider lOtherCandy = lCandies[1].GetComponent<SphereCollider>();
        float lRadius = lOtherCandy.radius;

        lSnake.SendMessage("OnTriggerEnter", lCandy.GetComponent<Collider>());
        EnginePlayer.Frame();
        Assert.True(lCandy == null);
        Assert.Equal(1, lPref.mCandyNumber);
        Assert.Equal(3, lPref.mSnakeBodyCount);
        Assert.True(Get<GameObject[]>(lSnake, "mSnakeBody")[2].activeSelf);

        // A candy eaten while a bomb cuts the body is counted once, on pickup; the bomb's end only
        // grows the snake by it.
        GameObject lBomb = new GameObject("Bomb");
        lBomb.tag = "Bomb";
        lSnake.SendMessage("OnTriggerEnter", lBomb.AddComponent<SphereCollider>());
        lSnake.SendMessage("OnTriggerEnter", lCandies[2].GetComponent<Collider>());
        EnginePlayer.Run(0.5f);
        Assert.Equal(2, lPref.mCandyNumber);
        Assert.Equal(3, lPref.mSnakeBodyCount);

        GameObject lObstacle = lPref.mShowObstacleParent[0].GetComponent<NewObstacleParent>().GetChildrenObstacle();
        lSnake.SendMessage("OnTriggerEnter", lObstacle.GetComponent<Collider>());
        Assert.Equal(GamePref.GameState.GameOver, lPref.mGameState);
        Assert.Equal(1, lPref.mDeathCount);
        // The end of the run narrows only triggers that a magnet enlarged: the other candies keep
        // their size.
        Assert.Equal(lRadius, lOtherCandy.radius);
        // With three segments the resurrection offer waits 0.1 s x (3 + 10).
        EnginePlayer.Run(1.4f);
        Assert.Equal("ResurrectionScene", SceneManager.GetSceneAt(SceneManager.sceneCount - 1).name);
        Assert.Empty(EnginePlayer.Exceptions);
    }
}
