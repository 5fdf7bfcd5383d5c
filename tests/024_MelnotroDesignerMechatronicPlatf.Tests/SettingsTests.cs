/*
 * Checks that an export setting set on the platform settings service is stored in the module's
 * options and shows up in the design data configuration it builds. The host client returns an
 * OptionsManager whose reader and writer are the same ModuleOptions object, so a written value is
 * read back. Keys are stored as "section/key"; the expected "Mechatronic/ExportCopper" joins the
 * module name from Module with the setting name. Both globals are installed before the service is
 * created and cleaned up in finally.
 */
using System;
using System.Collections.Generic;
using DXP;
using Melnotro.Designer.Mechatronic.Contracts;
using PcbHost;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Platform.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void Export_settings_are_kept_in_the_module_options_and_handed_to_the_exporter()
        {
            var options = new ModuleOptions();
            GlobalVars.Client = (IClient)new OptionsClient(options).Proxy;
            GlobalVars.Server = (IServerModule)new Module().Proxy;
            try
            {
                // Passing true lets Activator use the service's non-public constructor.
                var settings = (IPlatformSettingsService)Activator.CreateInstance(typeof(PlatformSettingsService), true);
                settings.ExportCopper = true;

                // The configuration is built from the stored options, so ExportCopper must come
                // back true.
                var configuration = (PlatformDesignDataConfiguration)((ISettingsService)settings).ApplicationSpecificDesignDataConfiguration(null, false, null);

                // WriteBoolean stores bool.ToString(), which gives "True".
                Assert.Equal("True", options.Values["Mechatronic/ExportCopper"]);
                Assert.True(configuration.ExportCopper);
                // These two were never written; ReadBoolean falls back to its default for missing
                // keys, and the defaults here are false.
                Assert.False(configuration.ExportComponentParameters);
                Assert.False(configuration.ExportTopAndBottomCopperOnly);
            }
            finally
            {
                // Resets the client and server globals for later tests.
                GlobalVars.CleanUp();
            }
        }
    }

    /// <summary>The module's server options (section/key to value) behind the host's options manager.</summary>
    internal sealed class ModuleOptions : IOptionsReader, IOptionsWriter
    {
        /// <summary>
        /// Stored values keyed by section and key joined with "/".
        /// </summary>
        public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        /// <summary>
        /// Null for a missing key, which lets the readers fall back to their default.
        /// </summary>
        private string Value(string s, string k) => Values.TryGetValue(s + "/" + k, out var v) ? v : null;
        /// <summary>
        /// Parses a stored "True" or "False" back to a bool; a missing key returns d.
        /// </summary>
        public bool ReadBoolean(string s, string k, bool d) => Value(s, k) is string v ? bool.Parse(v) : d;
        /// <summary>
        /// Only boolean and string access is served; any other read or write throws
        /// NotSupportedException.
        /// </summary>
        public double ReadDouble(string s, string k, double d) => throw new NotSupportedException();
        public int ReadInteger(string s, string k, int d) => throw new NotSupportedException();
        public string ReadString(string s, string k, string d) => Value(s, k) ?? d;
        public string ReadSection(string s) => throw new NotSupportedException();
        public bool SectionExists(string s) => throw new NotSupportedException();
        public bool ValueExists(string s, string k) => Value(s, k) != null;
        public void EraseSection(string s) => throw new NotSupportedException();
        public void WriteBoolean(string s, string k, bool v) => Values[s + "/" + k] = v.ToString();
        public void WriteDouble(string s, string k, double v) => throw new NotSupportedException();
        public void WriteInteger(string s, string k, int v) => throw new NotSupportedException();
        /// <summary>
        /// Strings share the boolean values' key space, so a string write can overwrite a boolean
        /// and the other way round.
        /// </summary>
        public void WriteString(string s, string k, string v) => Values[s + "/" + k] = v;
        public void Flush() { }
    }

    internal sealed class OptionsClient : HostObject
    {
        private readonly OptionsManager manager;
        /// <summary>
        /// The manager is built once over the given options and returned on every request.
        /// </summary>
        public OptionsClient(ModuleOptions options) { manager = new OptionsManager(options); }
        protected override Type[] Interfaces => new[] { typeof(IClient) };
        public object Internal_GetOptionsManager() => manager;
    }

    internal sealed class OptionsManager : HostObject
    {
        private readonly ModuleOptions options;
        public OptionsManager(ModuleOptions options) { this.options = options; }
        protected override Type[] Interfaces => new[] { typeof(IOptionsManager) };
        /// <summary>
        /// The server name and the old settings path are ignored, and the writer below hands out
        /// the same object, so the service reads what it wrote.
        /// </summary>
        public object Internal_GetOptionsReader(string serverName, string oldSettingsPath) => options;
        public object Internal_GetOptionsWriter(string serverName) => options;
    }

    internal sealed class Module : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(IServerModule) };
        /// <summary>
        /// The module name the options section is taken from in this test.
        /// </summary>
        public string GetModuleName() => "Mechatronic";
    }
}
