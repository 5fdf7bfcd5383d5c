/*
 * Defines fixed major.minor Version values and names the highest listed one, 24.6, as Current.
 * ToString turns three of them into release labels and leaves every other version to the standard
 * Version text.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public static class AppVersion
    {
        public static Version Version171 { get; } = new Version(17, 1);
        public static Version Version180 { get; } = new Version(18, 0);
        public static Version Version190 { get; } = new Version(19, 0);
        public static Version Version191 { get; } = new Version(19, 1);
        public static Version Version200 { get; } = new Version(20, 0);
        public static Version Version201 { get; } = new Version(20, 1);
        public static Version Version213 { get; } = new Version(21, 3);
        public static Version Version215 { get; } = new Version(21, 5);
        public static Version Version220 { get; } = new Version(22, 0);
        public static Version Version221 { get; } = new Version(22, 1);
        public static Version Version223 { get; } = new Version(22, 3);
        public static Version Version224 { get; } = new Version(22, 4);
        public static Version Version228 { get; } = new Version(22, 8);
        public static Version Version242 { get; } = new Version(24, 2);
        public static Version Version243 { get; } = new Version(24, 3);
        public static Version Version246 { get; } = new Version(24, 6);

        /// <summary>
        /// Current is an alias of Version246, so code comparing against Current treats 24.6 as the
        /// present version until this line is changed.
        /// </summary>
        public static Version Current => Version246;

        private static class VersionStrings
        {
            public const string Version171 = "Release 17.1";
            public const string Version180 = "Release 18.0";
            public const string Version190 = "Release 19.0";
        }

        /// <summary>
        /// Matches on Major and Minor only, so Build and Revision are ignored: new Version(18, 0,
        /// 5) still gives "Release 18.0". A null argument throws when Major is read.
        /// </summary>
        public static string ToString(Version version)
        {
            if (version.Major == 17 &&
                version.Minor == 1)
            {
                return VersionStrings.Version171;
            }
            else if (version.Major == 18 &&
                     version.Minor == 0)
            {
                return VersionStrings.Version180;
            }
            else if (version.Major == 19 &&
                     version.Minor == 0)
            {
                return VersionStrings.Version190;
            }

            // Any other version falls back to Version.ToString, which prints only the parts it was
            // built with, so new Version(22, 1) gives "22.1".
            return version.ToString();
        }
    }
}
