/*
 * Plays the Fusion add-in's ribbon cutout flow without connecting the add-in. The add-in object is
 * made uninitialized, and its three service fields are set by reflection. Its StartRibbonCommand
 * and CheckCreateFeature methods are hooked to the application's start and finish command events.
 * The test then runs the user's steps as host commands: Cutout, a new sketch, stopping the sketch,
 * a through-all extruded cut, and commit. It checks that the cut ends up named Cutout 2. The
 * handlers are unhooked in finally, so the shared application object does not call this add-in in
 * later tests.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Tests
{
    public class RibbonCommandTests
    {
        [Fact]
        public void The_cutout_flow_goes_on_through_the_host_commands_it_starts_and_names_the_cut()
        {
            FusionDesignDocument document = FusionApplication.Get().CreateNewDesignDocument("Ribbon cutout", true);
            FusionComponent board = document.CreateNewComponent("Board");
            board.SetAttribute(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterType, "Board");
            SketchObject outline = board.CreateSketch();
            outline.CreateSketchGeometry(BoardExporterTests.Rectangle(0, 0, 100000, 80000));
            board.CreateExtrudeFeature(outline, FusionExtrusionParameters.SimpleExtrudeFeatureParameters(16000));

            // The add-in as ConnectToFusion leaves it for the ribbon commands: its services and the host's command events.
            var addIn = (MechatronicAddIn)FormatterServices.GetUninitializedObject(typeof(MechatronicAddIn));
            // Project and root assembly share the id A. Mock.Of turns the equality into a setup,
            // so ActiveProjectContext returns this data.
            Set(addIn, "documentService", Mock.Of<IDocumentService>(d => d.ActiveProjectContext == new DocumentProjectData { ProjectAssemblyId = "A", RootAssemblyId = "A" }));
            Set(addIn, "uiService", new Mock<IUiService>().Object);
            Set(addIn, "analitycsService", new Mock<IAnalyticsService>().Object);
            // CreateDelegate binds the instance methods by name and throws ArgumentException if
            // either is missing or does not match the ExecuteCommand signature.
            var start = (ExecuteCommand)Delegate.CreateDelegate(typeof(ExecuteCommand), addIn, "StartRibbonCommand");
            var finish = (ExecuteCommand)Delegate.CreateDelegate(typeof(ExecuteCommand), addIn, "CheckCreateFeature");
            // While subscribed, these handlers run for every command the host starts or finishes,
            // not only the ones below.
            FusionApplication.Get().OnStartCommand += start;
            FusionApplication.Get().OnFinishCommand += finish;
            try
            {
                // The user: Cutout, a sketch, leaving it, the cut the extrude makes, OK.
                var host = global::Fusion.StandIn.Application.Instance;
                // After each command the host is pumped with DoEvents before the test takes its
                // next step.
                host.StartCommand(FusionConstants.CutOutCmdId);
                host.DoEvents();
                SketchObject sketch = board.CreateSketch();
                sketch.CreateSketchGeometry(BoardExporterTests.Rectangle(40000, 30000, 60000, 50000));
                host.StartCommand(FusionConstants.SketchStop);
                host.DoEvents();
                // The cut covers the 20000 x 20000 square from (40000,30000) to (60000,50000),
                // through the whole 16000-thick board.
                ExtrudeFeatureObject cut = board.CreateExtrudeFeature(sketch, FusionExtrusionParameters.SimpleCutoutFeatureParameterTroughtAll());
                host.StartCommand(FusionConstants.CommitCommand);
                host.DoEvents();

                // The name is read from the feature object created before the commit, after the
                // commit command has been pumped.
                Assert.Equal("Cutout 2", cut.Name);
            }
            finally
            {
                FusionApplication.Get().OnStartCommand -= start;
                FusionApplication.Get().OnFinishCommand -= finish;
            }
        }

        /// <summary>
        /// Looks for a non-public field, static or instance, on MechatronicAddIn. For a wrong name,
        /// GetField returns null and SetValue throws NullReferenceException.
        /// </summary>
        private static void Set(object target, string field, object value) =>
            typeof(MechatronicAddIn).GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).SetValue(target, value);
    }
}
