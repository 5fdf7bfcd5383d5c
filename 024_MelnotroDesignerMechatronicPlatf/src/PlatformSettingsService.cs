/*
 * Keeps the platform's export settings as named booleans and strings in this module's host server
 * options. Every read and write goes through a fresh DXP.Utils reader or writer, and nothing is
 * cached. The typed properties map to fixed keys, with false or "0" as defaults.
 * ApplicationSpecificDesignDataConfiguration copies the current flags into a
 * PlatformDesignDataConfiguration for a design load. The class is exported under both the
 * platform-specific and the generic settings contracts.
 */
namespace Melnotro.Designer.Mechatronic.Platform
{
    using System.ComponentModel.Composition;
    using Contracts;
    using DXP;

    [Export(typeof (IPlatformSettingsService))]
    [Export(typeof (ISettingsService))]
    class PlatformSettingsService : IPlatformSettingsService
    {
        private string moduleServerName;

        /// <summary>
        ///     Constructs an instance
        /// </summary>
        private PlatformSettingsService()
        {
            // The module name is captured once and then used as the options section for every key
            // read or written here.
            this.moduleServerName = GlobalVars.Server.GetModuleName();
        }

        private const string AdExportComponentParameters = "ExportComponentParameters";
        private const string AdExportCopper = "ExportCopper";
        private const string AdExportTopAndBottomCopperOnly = "ExportTopAndBottomCopperOnly";

        public bool ExportComponentParameters
        {
            get { return this.GetBooleanValue(AdExportComponentParameters, false); }
            set { this.SetBooleanValue(AdExportComponentParameters, value); }
        }

        public bool ExportCopper
        {
            get { return this.GetBooleanValue(AdExportCopper, false); }
            set { this.SetBooleanValue(AdExportCopper, value); }
        }

        private const string AdIgnoreComponentsSmallerThanHeight = "IgnoreComponentsSmallerThanHeight";

        /// <summary>
        /// Stored as text in the module's server options; 0 (the default) hides no component.
        /// </summary>
        public decimal IgnoreComponentsSmallerThanHeight
        {
            // Parsed with the invariant culture, so "1.5" reads the same under any locale; a value
            // that cannot be parsed gives 0 instead of throwing.
            get { return decimal.TryParse(this.GetStringValue(AdIgnoreComponentsSmallerThanHeight, "0"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var height) ? height : 0m; }
            // Written with the invariant culture to match the getter, so the stored text always
            // parses back to the same value.
            set { this.SetStringValue(AdIgnoreComponentsSmallerThanHeight, value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
        }

        public bool ExportTopAndBottomCopperOnly
        {
            get { return this.GetBooleanValue(AdExportTopAndBottomCopperOnly, false); }
            set { this.SetBooleanValue(AdExportTopAndBottomCopperOnly, value); }
        }

        public object ApplicationSpecificDesignDataConfiguration(ProjectData project, bool localFilesTestMode,
            IDesignData currentDesign)
        {
            // Each flag is read from the server options again at this moment; test models go to
            // the system temp folder, and PCBs are closed after loading.
            return new PlatformDesignDataConfiguration
            {
                ExportComponentParameters = this.ExportComponentParameters,
                ExportCopper = this.ExportCopper,
                ExportTopAndBottomCopperOnly = this.ExportTopAndBottomCopperOnly,
                LocalTestModelsFolderPath = System.IO.Path.GetTempPath(),
                ClosePcbsAfterLoad = true
            };
        }

        public string GetStringValue(string key, string defaultValue = null)
        {
            var reader = DXP.Utils.ServerOptionsReader(this.moduleServerName);
            // The module name serves both to create the reader and as the section name, so all
            // keys live in one section for each module.
            return reader.ReadString(this.moduleServerName, key, defaultValue);
        }

        public void SetStringValue(string key, string value)
        {
            var writer = DXP.Utils.ServerOptionsWriter(this.moduleServerName);
            writer.WriteString(this.moduleServerName, key, value);
        }

        public bool SupportsApplication(HostingApplicationType application)
        {
            // Only the Ad host application is supported; any other type returns false.
            return application == HostingApplicationType.Ad;
        }

        public bool GetBooleanValue(string key, bool defaultValue = false)
        {
            var reader = DXP.Utils.ServerOptionsReader(this.moduleServerName);
            return reader.ReadBoolean(this.moduleServerName, key, defaultValue);
        }

        public void SetBooleanValue(string key, bool value)
        {
            var writer = DXP.Utils.ServerOptionsWriter(this.moduleServerName);
            writer.WriteBoolean(this.moduleServerName, key, value);
        }

        /// <summary>The platform exports copper (and its vias with it) under one flag, kept in the options.</summary>
        public void TurnOnCopperCollaboration()
        {
            this.ExportCopper = true;
        }

        /// <summary>
        /// Sets the same single copper flag as TurnOnCopperCollaboration.
        /// </summary>
        public void TurnOnViasCollaboration()
        {
            this.ExportCopper = true;
        }
    }
}
