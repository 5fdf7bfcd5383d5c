/*
 * Tests PullViewModel when change detection logs an error but neither cancels nor reports a lack
 * of incoming design. The view model is created without running its constructor, and only the five
 * service fields the pull reads are set through reflection. The mocked detection logs to a real
 * ErrorHandlingService and returns null with every out flag false. After OnShowChanges the change
 * list is not shown, the result is Failed, and the error list of the service is empty again.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.DataModel;
using Melnotro.Designer.Mechatronic.Plugin.ViewModels;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Plugin.Tests
{
    /// <summary>
    /// The pull view (PullViewModel) when the change detection logs an error without cancelling: the change list stays
    /// closed and the result banner reads the logged error. The view is made without its constructor (its sibling view
    /// models need WPF), with the services its pull reads.
    /// </summary>
    public class PullDetectionErrorTests
    {
        /// <summary>
        /// Moq needs a delegate with out parameters to return a value for a method that has them;
        /// Func cannot express out parameters.
        /// </summary>
        private delegate IList<DesignChangeItemsViewModel> Detect(UserActionsData data, out bool cancel, out bool noIncomingDesign, out bool newActivity);

        /// <summary>
        /// GetField returns null for a field name that does not exist, and SetValue then throws
        /// NullReferenceException, so renaming one of these fields breaks the test there.
        /// </summary>
        private static void Set(object target, string field, object value) =>
            typeof(PullViewModel).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

        [Fact]
        public void A_pull_whose_detection_logs_an_error_shows_failed()
        {
            var errors = new ErrorHandlingService();
            var project = new Mock<IProjectService>();
            project.Setup(p => p.CurrentProject).Returns(new ProjectData { ID = "p1", Name = "Board" });
            var actions = new Mock<IUserActionsService>();
            // It.Ref<bool>.IsAny matches the call whatever out variables are passed.
            actions.Setup(a => a.DetectIncomingDesignChanges(It.IsAny<UserActionsData>(), out It.Ref<bool>.IsAny, out It.Ref<bool>.IsAny, out It.Ref<bool>.IsAny))
                .Returns(new Detect((UserActionsData data, out bool cancel, out bool noIncomingDesign, out bool newActivity) =>
                {
                    // Not cancelled, incoming design present, no new activity: only the logged
                    // error can make the pull fail.
                    cancel = noIncomingDesign = newActivity = false;
                    errors.LogError("The incoming design could not be read.");
                    return null;
                }));

            // No constructor and no field initializers run, so any field not set below stays null.
            var pull = (PullViewModel)FormatterServices.GetUninitializedObject(typeof(PullViewModel));
            Set(pull, "errorHandlingService", errors);
            Set(pull, "projectService", project.Object);
            Set(pull, "documentService", new Mock<IDocumentService>().Object);
            Set(pull, "changeIndicationService", new Mock<IChangeIndicationService>().Object);
            Set(pull, "userActionService", actions.Object);

            pull.OnShowChanges();

            Assert.False(pull.ShowChanges);
            Assert.Equal(OperationStatus.Failed, pull.OperationStatusResult);
            // The error logged during detection is no longer in WarningsAndErrors once the pull
            // has finished.
            Assert.Empty(errors.WarningsAndErrors);
        }
    }
}
