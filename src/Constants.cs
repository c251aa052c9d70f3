/*
 * Holds the application's fixed strings: product name and version text, two key strings, and the
 * pages for three tab pages and a bottom banner. Each page has a web address and a local image
 * path under StaticHTML, matched by its numeric or banner suffix.
 */
namespace FragmentationAnalyzer
{
    public static class Constants
    {
        /// <summary>
        /// GetConnection in SQLhelper sends this as the connection's application name, so the
        /// server can tell this tool's sessions apart.
        /// </summary>
        public const string ProductName = "SQL fragmentation analyzer";
        public const string VersionNumber = "1.0.1102.1";
        public const string Copyright = "Copyright © Melretro 2012";
        public const string Company = "Melretro";
        public const string RetrievingStr = "Retrieving...";

        public const string EncryptionKey = "YOUR_32_CHARACTER_ENCRYPTION_KEY";
        public const string InitializationVector = "YOUR_16_CHAR_IV_";

        public const string SuggestionForumURL = "https://feedback.vendor.example/";
        /// <summary>
        /// Each tab page uses one URL, one backup image path starting with a backslash, and one
        /// title, all sharing the same numeric suffix.
        /// </summary>
        public const string LandingPageURL_1 = "http://www.vendor.example/uifiles/sqlfraganalyzer/SQLfraganalyzer-UI-LP-SQLdefragmanager.html";
        public const string LandingPageBackupPath_1 = @"\StaticHTML\SQLdefragmgr-TabPage_static.png.png";
        public const string TabPage1Title = "Defrag Options";

        public const string LandingPageURL_2 = "http://www.vendor.example/uifiles/sqlfraganalyzer/SQLfraganalyzer-UI-LP-SQLadmintoolset.html";
        public const string LandingPageBackupPath_2 = @"\StaticHTML\SQLadmintoolset-TabPage_static.png.png";
        public const string TabPage2Title = "Rebuild Indexes";

        public const string LandingPageURL_3 = "http://www.vendor.example/uifiles/sqlfraganalyzer/freetools.htm";
        public const string LandingPageBackupPath_3 = @"\StaticHTML\FreeTools-TabPage_static.png.png";
        public const string TabPage3Title = "More Free Tools";


        /// <summary>
        /// The banner has a URL and a backup image path but, unlike the tab pages, no title.
        /// </summary>
        public const string LandingPageURL_banner = "http://www.vendor.example/uifiles/sqlfraganalyzer/bottomads/SQLfraganalyzer_2ads_bottom.html";
        public const string LandingPageBackupPath_Banner = @"\StaticHTML\SQLfraganalyzer_UI_2ad_bottom_static.gif.gif";

        
    }
}  // end namespace FragmentationAnalyzer
