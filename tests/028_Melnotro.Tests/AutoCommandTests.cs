/*
 * Runs AutoCommands over parameter text with a recording IUserActionsService. Its three test-file
 * actions note which one ran and the data it got, and add a result entry that the processor
 * returns. One test checks that a Push command reaches the export with lowercase keys and without
 * the command entry. The other checks that an unknown command runs nothing and reports itself in
 * the result text.
 */
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Xunit;

namespace Melnotro.Designer.Mechatronic.SWPCB.Tests
{
    /// <summary>
    /// The module's "AutoCommand" (test automation): its parameter text picks a user action and passes the other
    /// parameters on; the action's results come back as parameter text.
    /// </summary>
    public class AutoCommandTests
    {
        /// <summary>
        /// Only the three test-file actions record: each call appends its name to Calls and keeps
        /// the data it got, so Data holds the last call's parameters.
        /// </summary>
        private class RecordingActions : IUserActionsService
        {
            public readonly List<string> Calls = new List<string>();
            public UserActionsData Data;

            public bool CheckoutPcbByManagedProjectGuid(string managedProjectGuid, IEnumerable<ProjectData> availableProjects,
                UiProgressData progressData, string variantName, out string error, bool makeActive = false)
            {
                error = null;
                return false;
            }

            public void ExportToTestFiles(UserActionsData data) => Record("push", data);
            public void CheckoutFromTestFiles(UserActionsData data) => Record("pull", data);
            public void ApplyChangesFromTestFiles(UserActionsData data) => Record("apply", data);

            // The pull members of the interface (048's panel uses them); no AutoCommand reaches them.
            public CollaborationUiConfiguration Configuration => null;
            public void Initialize(CollaborationUiConfiguration configuration) { }
            public IList<DesignChangeItemsViewModel> DetectIncomingDesignChanges(UserActionsData data, out bool hasErrors,
                out bool isInitialPull, out bool resolutionUpdateRequired) => throw new System.NotSupportedException();
            public void ApplyChanges(UserActionsData data, IList<DesignChangeItemsViewModel> acceptedChanges,
                IList<DesignChangeItemsViewModel> rejectedChanges) => throw new System.NotSupportedException();

            // The checkout/push members (the MCAD add-ins' views use them); no AutoCommand reaches them.
            public bool CheckoutLocalProjectFromServer(UserActionsData data, bool checkoutMultiboardProject = false,
                bool createNewMultiboard = false, bool plainCheckout = false) => throw new System.NotSupportedException();
            public bool CreateInitialLocalProjectAndLinkToServer(UserActionsData data) => throw new System.NotSupportedException();
            public IEnumerable<NotificationMessage> PushLocalDesignToServer(UserActionsData data, string comment) => throw new System.NotSupportedException();
            public void RunCommandInUIThread(System.Action<object> command) => throw new System.NotSupportedException();
            public void UserActionPostBuild() => throw new System.NotSupportedException();
            public void ApplyCopperVisibility() => throw new System.NotSupportedException();
            public bool CheckoutLocalProjectFromServerSilent(UserActionsData data, string serverProjectName, string targetProjectName,
                bool checkoutMultiboardProject) => throw new System.NotSupportedException();
            public void SaveDataModelToFile(UserActionsData data, string fileName) => throw new System.NotSupportedException();

            private void Record(string action, UserActionsData data)
            {
                Calls.Add(action);
                Data = data;
                // This entry comes back last in the processor's result text, as "|result=ok" in
                // the Push test, which shows that the action's parameters are what the caller
                // receives.
                data.Parameters.Add("result", "ok");
            }
        }

        [Fact]
        public void PushRunsTheExportWithTheCallersParametersAndReturnsItsResult()
        {
            var actions = new RecordingActions();

            // "Command" and "Folder" are matched whatever their case. "noValue" has no '=' and is
            // absent from the result. The result is built from the remaining entries as
            // "|key=value" in this order: folder, then the autonomous flag the processor adds,
            // then the action's result.
            var result = new AutoCommands("Command=Push|Folder=C:\\Tests\\Case1|noValue", actions).Process();

            Assert.Equal(new[] { "push" }, actions.Calls);
            Assert.Equal("C:\\Tests\\Case1", actions.Data.Parameters["folder"]);
            // The command entry chooses the action and is removed before the action sees the
            // parameters.
            Assert.False(actions.Data.Parameters.ContainsKey("command"));
            Assert.Equal("|folder=C:\\Tests\\Case1|autonomous=true|result=ok", result);
        }

        [Fact]
        public void UnknownCommandIsReportedInTheResultAndNoActionRuns()
        {
            var actions = new RecordingActions();

            // "merge" names no action, so nothing is recorded, and the result entry carries the
            // message with the command name in brackets.
            var result = new AutoCommands("command=merge", actions).Process();

            Assert.Empty(actions.Calls);
            Assert.Equal("|autonomous=true|result=unknown command [merge]", result);
        }
    }
}
