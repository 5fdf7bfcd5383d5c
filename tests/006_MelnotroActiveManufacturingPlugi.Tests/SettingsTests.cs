/*
 * Checks that panel settings written through a DxpSettingsStorage land in the host options and
 * carry over into a new data source. Each Source() call builds a fresh SettingsDataSource over the
 * same TestOptions, so a read through a new source shows what was committed to the options rather
 * than what one source holds.
 */
using System;
using DXP;
using Melnotro.ActiveManufacturing.Plugin.DxpIntegration;
using Melnotro.Infrastructure.Settings;
using Xunit;

namespace Melnotro.ActiveManufacturing.Plugin.Tests
{
    public class SettingsTests
    {
        private readonly TestOptions options = new TestOptions();

        private SettingsDataSource Source() => new SettingsDataSource(null, new DxpSettingsStorage((IOptionsManager)options.Proxy,
            "ActiveManufacturing", string.Empty, DxpSettingsStorage.StorageType.Registry, DxpSettingsStorage.StorageType.Registry));

        [Fact]
        public void Panel_settings_are_kept_in_the_host_options_and_read_back_by_the_next_session()
        {
            var id = new SettingsSectionId("AmfPanelModule", "Component");
            var source = Source();
            // Nothing is stored yet, so the section is absent.
            Assert.Null(source.GetSection(id));

            source.UpdateSection(new SettingsSection<string>(id) { Data = "side panel shown", Version = new Version(1, 2) });
            source.CommitChanges();

            // The section id's two parts, joined with a dot, become the options section under the
            // "ActiveManufacturing" server.
            Assert.True(options.Values.ContainsKey("ActiveManufacturing/AmfPanelModule.Component/Data"));
            var reread = Source().GetSection<string>(id);
            Assert.Equal("side panel shown", reread.Data);
            Assert.Equal(new Version(1, 2), reread.Version);

            // The removal is committed too, and a new source then finds nothing.
            source.RemoveSection(id);
            source.CommitChanges();
            Assert.Null(Source().GetSection(id));
        }
    }
}
