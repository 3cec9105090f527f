using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// The game's state, in one place. What a player keeps between runs (coins, levels, skins, sub
/// weapons, upgrades, stamina, daily income, difficulty, story and tutorial flags, settings) is a
/// property stored through PlayerPrefs under its own name, read and written on every use, so
/// PlayerPrefs.DeleteAll erases it at once. What belongs to the current run (the game state, the
/// level in play, the objects on screen, the TestScene knobs) is a plain field.
/// </summary>
public class GamePref
{
    /// <summary>
    /// The states of the game's flow, from the menu through a level, the success and through
    /// (bonus) stages, the skin scene and a rewarded ad. Only equality is used.
    /// </summary>
    public enum GameState
    {
        None,
        MainMenu,
        StartGame,
        PlayGame,
        PauseGame,
        GameOver,
        StartSuccseeed,
        SuccseeedAnimation,
        GameSuccseeed,
        StartThrough,
        ThroughAnimation,
        Throughing,
        PlayThrough,
        EndThrough,
        Skining,
        PlayAds,
    }

    // The placeholder the date strings hold while no time is stored.
    private const string NoTime = "0000-00-00 00:00:00";

    private static GamePref sMe;

    /// <summary>
    /// The one instance, made on first use.
    /// </summary>
    public static GamePref sInstance
    {
        get
        {
            if (sMe == null)
            {
                sMe = new GamePref();
            }
            return sMe;
        }
    }

    /// <summary>
    /// Whether texts and art are shown in Chinese. GameGlobalInit sets it from the device language
    /// at start-up; it is not stored.
    /// </summary>
    public static bool _mIsShowChinese;

    /// <summary>
    /// The language flag as the scenes read it, through the instance.
    /// </summary>
    public bool mIsShowChinese { get { return _mIsShowChinese; } }

    /// <summary>
    /// The last level. The highest level the game names is 165, the last of the levels where a
    /// third death shows the death story (Snake.cs); GameController.CreateObstacleCount sizes the
    /// waves of every level above 150 alike.
    /// </summary>
    public int MaxLevel { get { return 165; } }

    #region Kept between runs (PlayerPrefs)

    // Progress, coins, luck, difficulty and stamina, with the times saved for the last two. A new
    // player starts on level 1, at the lowest difficulty (1, the floor ButtonController keeps) and
    // with full stamina (80, AutoController's refill cap).
    public int MaxOpenedLevel { get { return GetInt(1); } set { SetInt(value); } }
    public float mCoin { get { return GetFloat(0f); } set { SetFloat(value); } }
    public int mLuckyValue { get { return GetInt(0); } set { SetInt(value); } }
    public float mDegreeOfDifficulty { get { return GetFloat(1f); } set { SetFloat(value); } }
    public string mGameDifficultyTime { get { return GetString(NoTime); } set { SetString(value); } }
    public int mPhysicalStrengthCount { get { return GetInt(80); } set { SetInt(value); } }
    public string mPhysicalStrengthTime { get { return GetString(NoTime); } set { SetString(value); } }

    // Daily income: the day's start, the steps counted and paid, the coins waiting, and the value
    // and price of its upgrade.
    public string mDailyIncomeTime { get { return GetString(NoTime); } set { SetString(value); } }
    public int mDailyIncomeCoinAddSubTimes { get { return GetInt(0); } set { SetInt(value); } }
    public int mDailyIncomeCoinAddDominanceTimes { get { return GetInt(0); } set { SetInt(value); } }
    public float mDailyIncomeGetCoinValue { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mDailyIncomeCoinValue { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mDailyIncomeNeedCoin { get { return GetFloat(0f); } set { SetFloat(value); } }

    // Skins, counted from 1. Skin 1 is free and owned from the start, and is the one worn.
    public int mSkinIndex { get { return GetInt(1); } set { SetInt(value); } }
    public bool mIsHaveSkinIndex1 { get { return GetBool(true); } set { SetBool(value); } }
    public bool mIsHaveSkinIndex2 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSkinIndex3 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSkinIndex4 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSkinIndex5 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSkinIndex6 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSkinIndex7 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSkinIndex8 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSkinIndex9 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSkinIndex10 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSkinIndex11 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSkinIndex12 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSkinIndex13 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSkinIndex14 { get { return GetBool(false); } set { SetBool(value); } }

    // Sub weapons, counted from 0 in mSBDUSTypeIndex (-1 while none is selected) and from 1 in the
    // owned flags.
    public int mSBDUSTypeIndex { get { return GetInt(-1); } set { SetInt(value); } }
    public bool mIsHaveSubWeaponIndex1 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSubWeaponIndex2 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSubWeaponIndex3 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSubWeaponIndex4 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSubWeaponIndex5 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSubWeaponIndex6 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSubWeaponIndex7 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsHaveSubWeaponIndex8 { get { return GetBool(false); } set { SetBool(value); } }

    // Upgrade levels: weapon damage and speed, the coin upgrades, and each sub weapon's damage and
    // speed.
    public int mBDUSLevel { get { return GetInt(0); } set { SetInt(value); } }
    public int mBSUSLevel { get { return GetInt(0); } set { SetInt(value); } }
    public int mETGCUSLevel { get { return GetInt(0); } set { SetInt(value); } }
    public int mGCUSLevel { get { return GetInt(0); } set { SetInt(value); } }
    public int mRGCUSLevel { get { return GetInt(0); } set { SetInt(value); } }
    public int mGCDIUSLevel { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBDUSLevel0 { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBDUSLevel1 { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBDUSLevel2 { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBDUSLevel3 { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBDUSLevel4 { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBDUSLevel5 { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBDUSLevel6 { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBDUSLevel7 { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBSUSLevel0 { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBSUSLevel1 { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBSUSLevel2 { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBSUSLevel3 { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBSUSLevel4 { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBSUSLevel5 { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBSUSLevel6 { get { return GetInt(0); } set { SetInt(value); } }
    public int mSBSUSLevel7 { get { return GetInt(0); } set { SetInt(value); } }

    // Values and prices computed from the levels. A stored 0 means not computed yet, and the game
    // works it out on first use.
    public float mWeaponCurrentDamageValue { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mWeaponDamageNeedCoin { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mWeaponSpeedNeedCoin { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mWeaponDamageSunValue { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mObstacleCoinValue { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mObstacleNeedCoin { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSnakeBodyCoinValue { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSnakeBodyNeedCoin { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageValue1 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageValue2 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageValue3 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageValue4 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageValue5 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageValue6 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageValue7 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageValue8 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageNeedCoin1 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageNeedCoin2 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageNeedCoin3 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageNeedCoin4 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageNeedCoin5 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageNeedCoin6 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageNeedCoin7 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponDamageNeedCoin8 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedValue1 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedValue2 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedValue3 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedValue4 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedValue5 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedValue6 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedValue7 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedValue8 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedNeedCoin1 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedNeedCoin2 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedNeedCoin3 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedNeedCoin4 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedNeedCoin5 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedNeedCoin6 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedNeedCoin7 { get { return GetFloat(0f); } set { SetFloat(value); } }
    public float mSubWeaponSpeedNeedCoin8 { get { return GetFloat(0f); } set { SetFloat(value); } }

    // Story and tutorials: the plot to show (-1 until one is picked, which PlotSceneAI reads as 0),
    // the plots already shown, the upgrade and new-weapon guides, and how often the through-stage
    // tip has been shown.
    public int mPoltIndex { get { return GetInt(-1); } set { SetInt(value); } }
    public bool mIsShowPlotScene1 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsShowPlotScene2 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsShowPlotScene3 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsShowPlotScene4 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsShowPlotScene5 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsShowPlotScene6 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsShowPlotScene7 { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsShowUpgrade { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsUpgraded { get { return GetBool(false); } set { SetBool(value); } }
    public bool mIsShowNewWeaponTipe { get { return GetBool(false); } set { SetBool(value); } }
    public int mThroughTipeSceneShow { get { return GetInt(0); } set { SetInt(value); } }

    // Settings, both on for a new player, and the sphere material, drawn anew once level 2 or a
    // multiple of 5 is passed (SpereMaterials).
    public bool mIsPlayAudio { get { return GetBool(true); } set { SetBool(value); } }
    public bool mIsEarthquakeDong { get { return GetBool(true); } set { SetBool(value); } }
    public int mSpereMateriaIndex { get { return GetInt(0); } set { SetInt(value); } }

    #endregion

    #region This run only (plain fields)

    // Where the game's flow stands, and the state it came from.
    public GameState mGameState = GameState.None;
    public GameState mHistoryGameState = GameState.None;
    public bool mIsEnterGame;
    public bool mIsOnSettingButtonClick;
    // The menu draws a new background on every visit; the shop and the game reuse it.
    public int mBackGroundIndex;
    // Deaths in a row, cleared on every visit to the menu.
    public int mDeathCount;

    // The "max level user" offer: a timer the menu and AutoController run while the app is open,
    // and the sub weapon slot (-1 for none) lent at full level for one run. The menu clears the
    // offer on every visit.
    public bool mIsCalculateMaxLevelUser;
    public int mIsMaxLevelUserTime;
    public int mIsMaxLevelUserTimer;
    public bool mIsMaxLevelUser;
    public bool mIsMaxLevelUserShowAds;
    public int mIsMaxLevelUserIndex = -1;
    public bool mIsShowMaxLevel;
    public bool mIsMaxLevelSubWeapon;

    // The level in play. GameAI resets these when a level starts; the starting values are the ones
    // it sets (a two-segment snake, and totals of 1 so progress ratios never divide by 0).
    public int mSnakeBodyCount = 2;
    public int mCandyNumber;
    public int mSubCandyNumber = 1;
    public int mObstacleNumber;
    public int mSubObstacleNumber = 1;
    public float mCurrentCoinNumber;
    public int mCurrentObstacleHp;
    public int mBombAddCandyCount;
    public int mCanCreateSnakeFoodCount;
    public int mBulletSpawnIndex = -1;
    public int mFunnelBulletParentIndex;
    public bool mIsFristPlay;
    public bool mIsStartPlay;
    public bool mIsObstacleMove;
    public bool mIsRotate;
    public bool mInvincibleState;
    public bool mIsHaveMagnetic;
    public bool mIsStrengthenFire;
    public bool mIsTurnToGoldProp;
    public bool mIsCreateSnakeFood;
    public bool mIsShowSnakeFood;
    // 1 while a finger is down, 0.25 when none is (GameController).
    public float mMoveSpeedCoefficient = 0.25f;
    public int mMoveLerp;
    // The following obstacle: -1 when none follows, and a timer whose top value 25 leaves the
    // snake's speed unchanged (FollowObstacle.HideLine).
    public int mIsFollowSnake = -1;
    public int mFollowTimer = 25;

    // The prefab picked for each kind of obstacle, -1 until ObstacleParentController picks it; a
    // win clears them again.
    public int mDivisionType = -1;
    public int mFollowingType = -1;
    public int mAddBloodType = -1;
    public int mMoveType = -1;
    public int mSelfDetonateType = -1;
    public int mMagnifiedType = -1;
    public int mSelfRotationType = -1;

    // The objects of the level in play. They are only ever cleared and filled, never replaced.
    public List<GameObject> mCreateSnakeFood = new List<GameObject>();
    public List<GameObject> mCreateSnakeGameObjects = new List<GameObject>();
    public List<GameObject> mFunnelBulletParentList = new List<GameObject>();
    public List<GameObject> mObstacleParent = new List<GameObject>();
    public List<GameObject> mShowObstacleParent = new List<GameObject>();
    public List<GameObject> mHideObstacleParent = new List<GameObject>();
    public List<string> mDelayName = new List<string>();

    // The through (bonus) stage, reset by ThroughSceneAI on every start.
    public bool mIsStartTouch;
    public bool mIsHaveStatic;
    public bool mCreateSpecialObstacles;
    public bool mIsHaveMagneticThrough;
    public int mSpecialObstaclesType;

    // The TestScene knobs. The multiples count in twentieths, so 20 keeps the normal speed; a
    // factor of 1 leaves the snake's turn speed alone; bullets live 1 second, like the sub
    // weapons' bullets of the same speed, since 0 would keep a missed bullet forever; the rest
    // start at the TestScene's floor or, for the fire interval, at Snake's own default.
    public int mTestDamageValue = 1;
    public int mTestObstacleHp = 1;
    public int mTestBulletCount = 1;
    public int mTestEmissiveFrequency = 10;
    public float mTestExistenceTime = 1f;
    public int mTestSnakeSpeedMultiple = 20;
    public int mTestObstacleSpeedMultiple = 20;
    public int mSnakeRotateTimes = 1;
    public float mMoveSpeedTest = 1f;
    public float mRotateSpeedTest = 1f;

    #endregion

    // PlayerPrefs access for the kept properties: the key is the calling property's own name.
    private static int GetInt(int aDefault, [CallerMemberName] string aKey = null) { return PlayerPrefs.GetInt(aKey, aDefault); }
    private static void SetInt(int aValue, [CallerMemberName] string aKey = null) { PlayerPrefs.SetInt(aKey, aValue); }
    private static float GetFloat(float aDefault, [CallerMemberName] string aKey = null) { return PlayerPrefs.GetFloat(aKey, aDefault); }
    private static void SetFloat(float aValue, [CallerMemberName] string aKey = null) { PlayerPrefs.SetFloat(aKey, aValue); }
    private static string GetString(string aDefault, [CallerMemberName] string aKey = null) { return PlayerPrefs.GetString(aKey, aDefault); }
    private static void SetString(string aValue, [CallerMemberName] string aKey = null) { PlayerPrefs.SetString(aKey, aValue); }
    // A bool is stored as the int 1 or 0.
    private static bool GetBool(bool aDefault, [CallerMemberName] string aKey = null) { return PlayerPrefs.GetInt(aKey, aDefault ? 1 : 0) != 0; }
    private static void SetBool(bool aValue, [CallerMemberName] string aKey = null) { PlayerPrefs.SetInt(aKey, aValue ? 1 : 0); }
}
