/*
 * Holds one detected or manually added Creo installation: its version, datecode, root path and
 * config text path are fixed at construction, and only the selection flag can change. While
 * InstallationManager.Forced is set, Selected reads true whatever was assigned, so every instance
 * reports itself selected.
 */
using System;

namespace Melnotro.Designer.PtcCreo.InstallUI
{
    class CreoInstallation
    {
        private bool isSelected;

        public bool Selected
        {
            get
            {
                if (InstallationManager.Forced)
                {
                    return true;
                }
                return isSelected;
            }
            set
            {
                isSelected = value;
            }
        }

        public readonly CreoVersion Version;

        public readonly string DateCode;

        public readonly string RootPath;
        public readonly string TextPath;

        public readonly bool Linked;
        public readonly bool Manual;
        public string Name => $"Creo {Version.Version} {DateCode}";

        /// <summary>
        /// Title adds the root path only when one is known, e.g. "Creo 7.0 &lt;datecode&gt; ( in
        /// &lt;root&gt;)"; otherwise it equals Name.
        /// </summary>
        public string Title => string.IsNullOrEmpty(RootPath) ? Name : $"{Name} ( in {RootPath})";

        public CreoInstallation(CreoVersion version, string datecode, string rootpath, string textpath, bool linked, bool manual)
        {
            Version = version;
            DateCode = datecode;
            RootPath = rootpath;
            TextPath = textpath;
            Linked = linked;
            Manual = manual;
        }
    }
}
