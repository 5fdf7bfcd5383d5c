/*
 * Turns a previous-version index into the locations of that version's settings, starting from the
 * registry key path the client reports for that version. One method derives that version's
 * application data folder; the other appends "Preferences" to the key path. An empty string
 * signals that no location exists.
 */
using System;
using System.IO;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using DXP;

namespace Melnotro.Designer.PcbDrawing
{
    internal static class PreviousSettingsHelper
    {
        public static string GetPrevSettings_ApplicationDataPath(int versionIndex)
        {
            var client = IClientHelper.GetClientAPI(GlobalVars.Client);
            var rPath = client.GetPrevSettings_SpecialKey_SoftwareMelnotroAppDXP(versionIndex);
            if (string.IsNullOrEmpty(rPath))
            {
                return string.Empty;
            }
            // For a path "A\B\C" the second-to-last segment "B" is taken; for "A\B\" the split
            // yields "A", "B" and "", so "B" is taken as well.
            var rPathSplit = rPath.Split('\\');
            // A path without a backslash has no second-to-last segment and gives an empty result.
            if (rPathSplit.Length < 2)
            {
                return string.Empty;
            }
            var vPath = rPathSplit[rPathSplit.Length - 2];
            // The chosen segment replaces the last part of the current application data folder
            // path.
            return Helper.ReplaceLastPartOfPath(client.SpecialFolder_MelnotroApplicationData(), vPath);
        }
        public static string GetPrevSettings_PrefKeyRegRelPath(int versionIndex)
        {
            var rPath = IClientHelper.GetClientAPI(GlobalVars.Client).GetPrevSettings_SpecialKey_SoftwareMelnotroAppDXP(versionIndex);
            if (string.IsNullOrEmpty(rPath))
            {
                return string.Empty;
            }
            return Path.Combine(rPath, "Preferences");
        }
    }
}
