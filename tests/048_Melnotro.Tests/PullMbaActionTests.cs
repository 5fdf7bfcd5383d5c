/*
 * Shows that the panel's multiboard pull action preloads into the indication cache only the part
 * that change detection found moved. The detection is the core's real service, composed from its
 * assembly with mocked host services; the change list it returns is handed to a mocked
 * user-actions service. The internal pull action is created by reflection over a mocked
 * composition service, and PcbHost's client is installed as the global DXP client just for the
 * pull, then cleared.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Melnotro.CollaborationPanel.Business.PullActions;
using Melnotro.CollaborationPanel.Common;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Moq;
using Xunit;

namespace Melnotro.CollaborationPanel.Business.Tests
{
    public class PullMbaActionTests
    {
        /// <summary>The core's change detection as the hosts compose it, with the host-side services it imports.</summary>
        private static IDesignChangeDetectionService Detection()
        {
            // The catalog holds the core assembly only, so every host-side service that assembly
            // imports is supplied below as an exported value.
            var container = new CompositionContainer(new AssemblyCatalog(typeof(DesignChangesPolicy).Assembly));
            var hosting = new Mock<IHostingEnvironmentService>();
            // The hosting application is reported as the Designer host.
            hosting.SetupGet(h => h.HostApp).Returns(HostingApplicationType.MelnotroDesigner);
            container.ComposeExportedValue(container);
            container.ComposeExportedValue(new Mock<IBoardGeometryService>().Object);
            container.ComposeExportedValue(new Mock<IDesignShapeService>().Object);
            container.ComposeExportedValue(new Mock<IUiService>().Object);
            container.ComposeExportedValue(hosting.Object);
            container.ComposeExportedValue(new Mock<IBoardDesignService>().Object);
            container.ComposeExportedValue(new Mock<IServerSettingsService>().Object);
            container.ComposeExportedValue(new Mock<IProductSpecificFlags>().Object);
            return container.GetExportedValue<IDesignChangeDetectionService>();
        }

        private static LinearAlgebra.Matricies.DoubleMatrix At(double x)
        {
            // An identity matrix whose row 3, column 0 carries the x translation; At(5) is a move
            // of 5 along x.
            var m = MathUtilities.MatrixIdentity();
            m[3, 0] = x;
            return m;
        }

        [Fact]
        public void Pull_preloads_the_model_of_the_part_the_detection_finds_moved()
        {
            // Current holds A and B at x 0; incoming moves A to x 5, leaves B as it was and adds
            // C.
            var current = new MbaDesignData();
            current.Children.Add(new MbaPartBody { UID = "A", Name = "Case", LocalTransform = At(0) });
            current.Children.Add(new MbaPartBody { UID = "B", Name = "Lid", LocalTransform = At(0) });
            var incoming = new MbaDesignData();
            incoming.Children.Add(new MbaPartBody { UID = "A", Name = "Case", LocalTransform = At(5) });
            incoming.Children.Add(new MbaPartBody { UID = "B", Name = "Lid", LocalTransform = At(0) });
            incoming.Children.Add(new MbaPartBody { UID = "C", Name = "Knob", LocalTransform = At(0) });
            var changes = Detection().DetectMbaDesignChanges(incoming, current);

            var userActions = new Mock<IUserActionsService>();
            // Moq returns the values these variables hold at setup through the out arguments, so
            // the pull sees isInitialPull as false.
            bool hasErrors, isInitialPull = false, resolutionUpdateRequired;
            userActions.Setup(u => u.DetectIncomingDesignChanges(It.IsAny<UserActionsData>(), out hasErrors, out isInitialPull, out resolutionUpdateRequired)).Returns(changes);
            var preview = new Mock<IMultiboardIndicationService>();
            var composition = new Mock<IComponentCompositionService>();
            composition.Setup(c => c.Resolve<IUserActionsService>()).Returns(userActions.Object);
            composition.Setup(c => c.Resolve<IProjectManagerService>()).Returns(new Mock<IProjectManagerService>().Object);
            composition.Setup(c => c.Resolve<IChangeIndicationService>()).Returns(new Mock<IChangeIndicationService>().Object);
            composition.Setup(c => c.Resolve<IErrorHandlingService>()).Returns(new Mock<IErrorHandlingService>().Object);
            composition.Setup(c => c.Resolve<IUiService>()).Returns(new Mock<IUiService>().Object);
            // The multiboard indication service is reached through TryResolve, unlike the services
            // above.
            composition.Setup(c => c.TryResolve<IMultiboardIndicationService>()).Returns(preview.Object);

            // The panel's multiboard pull action (internal; the panel resolves it by its export name); its changes view asks
            // the host's client for the product's features.
            var action = (IPullAction)System.Activator.CreateInstance(typeof(IPullAction).Assembly.GetType("Melnotro.CollaborationPanel.Business.PullActions.PullMbaAction"), composition.Object);
            // Set only for the call and reset in finally, so the global client does not outlive
            // this test.
            DXP.GlobalVars.Client = (DXP.IClient)new PcbHost.Client(null, new string[0], null).Proxy;
            try
            {
                // Pull yields a changes view even though the indication service is a mock.
                Assert.NotNull(action.Pull());
            }
            finally
            {
                DXP.GlobalVars.Client = null;
            }

            // The cache is cleared, then loaded exactly once in all, and that once with A; B,
            // unchanged, and C, only in incoming, are never loaded.
            preview.Verify(p => p.ClearCachedData());
            preview.Verify(p => p.LoadPartToCache(It.Is<IMbaObject>(o => o.UID == "A")), Times.Once);
            preview.Verify(p => p.LoadPartToCache(It.IsAny<IMbaObject>()), Times.Once);
        }
    }
}
