using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Plugin.Tests
{
    /// <summary>
    /// The add-in's settings window model (SettingsViewModel): it starts from the local switches, never leaves vias
    /// on without copper, stores no negative component height, and keeps each radio pair on one flag.
    /// </summary>
    public class SettingsWindowTests
    {
        [Fact]
        public void Copper_off_clears_vias_and_a_negative_height_is_stored_as_zero()
        {
            var settings = new SettingsViewModel { CanEnableCopperCollaboration = true };
            var raised = new List<string>();
            settings.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            Assert.False(settings.SmartSketchUpdate);

            settings.BuildCopper = true;
            settings.BuildVias = true;
            Assert.True(settings.CanEnableVias);
            settings.BuildCopper = false;
            Assert.False(settings.BuildVias);
            Assert.False(settings.CanEnableVias);
            Assert.Contains("CanEnableVias", raised);

            settings.IgnoreComponentsSmallerThanHeight = -1;
            Assert.Equal(0, settings.IgnoreComponentsSmallerThanHeight);

            Assert.True(settings.RelativeAccuracy && settings.ImperialUnits);
            settings.RelativeAccuracy = false;
            settings.MetricUnits = true;
            Assert.True(settings.AbsoluteAccuracy);
            Assert.False(settings.ImperialUnits);
        }
    }
}
