using System;
using System.Linq;
using GooglePlayGames.Native.Cwrapper;
using GooglePlayGames.OurUtils;
using Types = GooglePlayGames.Native.Cwrapper.Types;

namespace GooglePlayGames
{
    /// <summary>
    /// Version information about this plugin.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// Key used to retrieve the info for this version from the plugin version resource file.
        /// </summary>
        public const string VersionKeyCPP = "00911";

        /// <summary>
        /// Key used to retrieve the info for this version from the plugin version resource file.
        /// </summary>
        public const string VersionKeyU5 = "00915";

        /// <summary>
        /// The version of this plugin in integers.
        /// </summary>
        public const int VersionInt = 2325;

        /// <summary>
        /// The version of this plugin in string (i.e. 0.9.1).
        /// Major, Minor, Rev
        /// </summary>
        public const string VersionString = "0.9.15";

        /// <summary>
        /// Key used to retrieve the info for this version from the plugin version resource file.
        /// </summary>
        public const string VersionKey = "00915";

        /// <summary>
        /// The minimum supported GMS core version.
        /// </summary>
        public const int MinGmsCoreVersionCode = 0;
    }
}
