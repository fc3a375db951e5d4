namespace DraviRa
{
    /// <summary>
    /// Project info inside.
    /// THIS CLASS IS GENERATED AUTOMATICALLY! DON'T MODIFY IT!
    /// </summary>
    static internal class ProjectInfo
    {
        /// <summary>
        /// These static fields have no initialisers: arrays and strings stay null and _loaded stays
        /// false until something assigns them.
        /// </summary>
        public static string[] availableLanguages;
        public static string[] resolutions;
        public static string bannerMethod;
        public static banPos bannerPosition;
        public struct banPos
        {public string x;public string y;};
        public static string orientation;
        public static bool _loaded;
        // custom quality settings group
        public struct CustomQualitySetting
        {
            public int ram;
            public int qualityLevel;
            public int masterTextureLimit;
        }
        public static CustomQualitySetting[] customQualitySettings;
    }
}
