namespace DD
{
    /// <summary>
    /// The publisher and the store and ad keys, set once at start-up by GameGlobalInit.
    /// </summary>
    public static class DDGlobalData
    {
        /// <summary>
        /// The publishers the game is built for.
        /// </summary>
        public enum enumPUBLISHER_TYPE
        {
            GT7,
        }

        /// <summary>
        /// The publisher this build is for.
        /// </summary>
        public static enumPUBLISHER_TYPE PUBLISHER_TYPE;

        public static string APPSTORE_URL;
        public static string ANDROID_ADMOB_APPID;
        public static string ANDROID_ADMOB_BANNER;
        public static string ANDROID_ADMOB_PAGE;
        public static string ANDROID_ADMOB_REWARD_VIDEO;
        public static string IOS_ADMOB_APPID;
        public static string IOS_ADMOB_BANNER;
        public static string IOS_ADMOB_PAGE;
        public static string IOS_ADMOB_REWARD_VIDEO;
        public static string ANDROID_FACEBOOK_BANNER_KEY;
        public static string ANDROID_FACEBOOK_PAGE_KEY;
        public static string IOS_FACEBOOK_BANNER_KEY;
        public static string IOS_FACEBOOK_PAGE_KEY;
    }
}
