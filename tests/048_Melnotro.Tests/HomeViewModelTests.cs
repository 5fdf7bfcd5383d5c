/*
 * Drives HomeViewModel through a mocked composition service whose project manager is a mock too. A
 * pull on a harness layout drawing runs the pull action resolved under the harness contract name,
 * and its changes view stays until it is closed. Without collaboration support there is no pull
 * command. Posting commits the project's files with the push comment and keeps the comment until a
 * commit succeeds.
 */
using System.Collections.Generic;
using Melnotro.CollaborationPanel.Business.PullActions;
using Melnotro.CollaborationPanel.Business.ViewModels;
using Melnotro.CollaborationPanel.Common;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Moq;
using Xunit;

namespace Melnotro.CollaborationPanel.Business.Tests
{
    public class HomeViewModelTests
    {
        /// <summary>The export name of the panel's harness pull action (HarnessPullAction.ContractName).</summary>
        private const string HarnessPullContract = "7538ABC0-6AA8-4513-BEC6-0044B7A03325_5D4AF86D-CE38-4446-ABFD-FB2F8166B9C2";

        private readonly Mock<IComponentCompositionService> composition = new Mock<IComponentCompositionService>();
        private readonly Mock<IProjectManagerService> projectManager = new Mock<IProjectManagerService>();

        /// <summary>
        /// HomeViewModel gets its project manager only through the composition service, so every
        /// test resolves the same mock.
        /// </summary>
        public HomeViewModelTests()
        {
            composition.Setup(c => c.Resolve<IProjectManagerService>()).Returns(projectManager.Object);
        }

        [Fact]
        public void Pull_OnHarnessDrawing_RunsHarnessActionAndClosingTheChangesViewClearsThem()
        {
            // The current document kind decides which pull action the default pull command runs.
            projectManager.SetupGet(p => p.CurrentDocumentKind).Returns("HarnessLayoutDrawing");
            var changesView = new NoChangesPullChangesViewModel(false);
            var harnessAction = new Mock<IPullAction>();
            // SetupProperty makes the mock keep whatever HomeViewModel assigns, so the check below
            // can see the message list it handed over.
            harnessAction.SetupProperty(a => a.MessageViewModels);
            harnessAction.Setup(a => a.Pull()).Returns(changesView);
            composition.Setup(c => c.Resolve<IPullAction>(HarnessPullContract)).Returns(harnessAction.Object);
            // ReInit builds DefaultPullCommand, and the test without collaboration support shows
            // it stays null there, so CollaborationSupport must be set first.
            var home = new HomeViewModel(composition.Object) { CollaborationSupport = true };
            home.ReInit();

            home.DefaultPullCommand.Execute(null);

            Assert.Same(changesView, home.PullChanges);
            Assert.Same(home.MessageViewModels, harnessAction.Object.MessageViewModels);
            // Closing the changes view must reach back into HomeViewModel and clear PullChanges.
            changesView.CloseChangesCommand.Execute(null);
            Assert.Null(home.PullChanges);
        }

        [Fact]
        public void ReInit_WithoutCollaborationSupport_OffersNoPull()
        {
            var home = new HomeViewModel(composition.Object) { CollaborationSupport = false };

            home.ReInit();

            Assert.Null(home.DefaultPullCommand);
        }

        [Fact]
        public void Post_CommitsProjectFilesWithTheCommentAndClearsItOnlyWhenCommitted()
        {
            var files = new List<string> { @"C:\p\board.PcbDoc" };
            projectManager.Setup(p => p.CurrentProjectGetFiles()).Returns(files);
            // The first commit reports failure and the second success, so one view model shows
            // both outcomes in turn.
            projectManager.SetupSequence(p => p.CurrentProjectVcsCommit(files, "moved holes")).Returns(false).Returns(true);
            var home = new HomeViewModel(composition.Object) { PushComment = "moved holes" };

            // A failed commit keeps the comment; after the successful one it becomes empty.
            home.OnPostCommand();
            Assert.Equal("moved holes", home.PushComment);
            home.OnPostCommand();
            Assert.Equal(string.Empty, home.PushComment);
        }
    }
}
