/*
 * Sets up game-wide state once: it picks the display language, then sets the publisher type,
 * registers the in-app purchase item and app number, assigns ad and store identifiers, and hooks a
 * callback for returning to the foreground. A static flag makes every later call to Init return at
 * once.
 */
using System.Collections.Generic;
using DD;

public class GameGlobalInit
{
    private static bool sIsInited = false;
    public GameGlobalInit ()
    {
    }

	public static void Init(){
        if (sIsInited)
        {
            return;
        }
        // The flag starts false and becomes true only when the auto-detected language is CN or TW.
        GamePref._mIsShowChinese = false;
        DDLang.SetLangType(DDLang.LangType.auto);
        if (DDLang.IsCN_OR_TW())
        {
            GamePref._mIsShowChinese = true;
        }

        // The flag is set here, before the purchase and ad setup below, so repeat calls skip all
        // of that setup.
        sIsInited = true;
        DDGlobalData.PUBLISHER_TYPE = DDGlobalData.enumPUBLISHER_TYPE.GT7;
        // The item, the bought-items callback and the app number are registered before DDIap Init
        // is called.
        DDIap.sInstance.RegComsumable可消耗("item01");
        DDIap.sInstance.RegFindBoughtDelay(delegate (HashSet<string> aBoughtItems) { });
        DDIap.sInstance.pGlobalAppNum = 1014;
        DDIap.sInstance.Init();

        DDGlobalData.APPSTORE_URL = "https://itunes.apple.com/app/idYOUR_APP_ID";
        DDGlobalData.ANDROID_ADMOB_APPID = "YOUR_ANDROID_ADMOB_APPID";
        DDGlobalData.ANDROID_ADMOB_BANNER = "YOUR_ANDROID_ADMOB_BANNER";
        DDGlobalData.ANDROID_ADMOB_PAGE = "YOUR_ANDROID_ADMOB_PAGE";
        DDGlobalData.ANDROID_ADMOB_REWARD_VIDEO = "YOUR_ANDROID_ADMOB_REWARD_VIDEO";
        DDGlobalData.IOS_ADMOB_APPID = "YOUR_IOS_ADMOB_APPID";
        DDGlobalData.IOS_ADMOB_BANNER = "YOUR_IOS_ADMOB_BANNER";
        DDGlobalData.IOS_ADMOB_PAGE = "YOUR_IOS_ADMOB_PAGE";
        DDGlobalData.IOS_ADMOB_REWARD_VIDEO = "YOUR_IOS_ADMOB_REWARD_VIDEO";
        DDGlobalData.ANDROID_FACEBOOK_BANNER_KEY = "YOUR_ANDROID_FACEBOOK_BANNER_KEY";
        DDGlobalData.ANDROID_FACEBOOK_PAGE_KEY = "YOUR_ANDROID_FACEBOOK_PAGE_KEY";
        DDGlobalData.IOS_FACEBOOK_BANNER_KEY = "YOUR_IOS_FACEBOOK_BANNER_KEY";
        DDGlobalData.IOS_FACEBOOK_PAGE_KEY = "YOUR_IOS_FACEBOOK_PAGE_KEY";

        // The ad singleton is accessed only after every ad key above has been assigned.
        DDAd tAd = DDAd.sInstance;
        DDForegroundEvent.SetFGEventCallback(delegate()
        {
            DDLog.Log("后台到前台事件");
        });
    }
}
