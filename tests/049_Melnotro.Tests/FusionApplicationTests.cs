using System.Collections.Generic;
using Xunit;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.Tests
{
    public class FusionApplicationTests
    {
        [Fact]
        public void ARibbonButtonReportsItsStartAtOnceAndItsEndWhenTheHostWorksOffItsEvents()
        {
            FusionApplication application = FusionApplication.Get();
            FusionToolbarTab tab = application.AddTab("FusionSolidEnvironment", "DesignTabRibbon", "Melnotro CoDesigner");
            FusionToolbarPanel panel = application.AddPanel(tab, "RibbonPanelId", "PCB Features");
            Assert.True(application.AddCommand(panel, FusionConstants.HoleCmdId, "Hole", "Create a hole", "./Resources/Hole/"));
            // A second add with an id already added is refused.
            Assert.False(application.AddCommand(panel, FusionConstants.HoleCmdId, "Hole", "Create a hole", "./Resources/Hole/"));

            var events = new List<string>();
            ExecuteCommand started = id => events.Add("start " + id);
            ExecuteCommand finished = id => events.Add("end " + id);
            application.OnStartCommand += started;
            application.OnFinishCommand += finished;
            // The handlers come off in finally because FusionApplication.Get() is used by the
            // other tests as well, and handlers left attached could record their commands.
            try
            {
                FusionApplication.ExecuteDefaultCommand(FusionConstants.HoleCmdId);
                Assert.Equal(new[] { "start " + FusionConstants.HoleCmdId }, events);

                // Until this call only the start event has been seen.
                FusionApplication.DoEvents();
                Assert.Equal(new[] { "start " + FusionConstants.HoleCmdId, "end " + FusionConstants.HoleCmdId }, events);
            }
            finally
            {
                application.OnStartCommand -= started;
                application.OnFinishCommand -= finished;
            }
        }
    }
}
