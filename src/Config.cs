namespace bririlin.common.cfg
{
    /// <summary>
    /// The build's settings, which the application's start sets before AdMobPlugin.Init.
    /// </summary>
    public static class Config
    {
        /// <summary>The kind of build; 2 is an Android build.</summary>
        public static int APPLI_TYPE = 0;

        public static bool UNITY_EDITOR = false;

        public static bool PRINT = false;

        public static bool FULLSCREEN = false;
    }
}
