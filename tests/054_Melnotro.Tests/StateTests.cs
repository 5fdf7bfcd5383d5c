/*
 * Saves the collaboration state with one composed service and loads it with a second, separately
 * composed Exchange, so everything checked must come back through the EDMD directory on disk
 * rather than through shared objects. The test sets a workflow state, a coordinate translation and
 * one pending placement change, then checks that each reads back, along with the board's own
 * component location.
 */
using System.IO;
using Melnotro.Designer.EdmdCollaboration.Interfaces;
using Melnotro.Designer.Mechatronic.Contracts;
using Xunit;
using WorkflowState = Melnotro.Designer.EdmdCollaboration.Interfaces.WorkflowState;

namespace Melnotro.Designer.EdmdCollaboration.Tests
{
    public class StateTests
    {
        [Fact]
        public void Saved_state_is_read_by_a_new_session_with_workflow_pending_changes_and_translation()
        {
            using (var exchange = new Exchange())
            {
                // The state is kept under this directory inside the temporary exchange folder, so
                // disposing the exchange removes it.
                var settings = new CollaborationSettings { EdmdDirectoryPath = Path.Combine(exchange.Folder, "demo.PcbDoc_EDMD") };
                var data = Boards.Make();
                data.WorkflowState = WorkflowState.SentProposedChanges;
                // In board units this shift is -50 mil by 25 mil.
                data.CoordinateSystemTranslation = new BoardPoint(-500000, 250000);
                data.DataChanges = new DataChanges { Items = new[] { new DataChangeItem { ObjectId = "R0603_R1", ObjectDesignator = "R1", ChangeType = DataChangeType.PlacementChanged, PropositionComment = "rotate", OldPlacement = new BoardObjectPlacementData { Location = new BoardPoint(900000, 2000000), Rotation = 45.5, Placement = BoardComponentPlacement.Top } } } };
                exchange.Services.Resolve<ICollaborationService>().SaveCollaborationState(settings, data);

                var read = new Exchange().Services.Resolve<ICollaborationService>().LoadCollaborationState(settings);

                Assert.Equal(WorkflowState.SentProposedChanges, read.WorkflowState);
                Assert.Equal(new BoardPoint(-500000, 250000), read.CoordinateSystemTranslation);
                // R1 reads back at Make's (1000000, 2000000), so the saved translation is kept as
                // a separate value and is not applied to component locations here.
                Assert.Equal(new BoardPoint(1000000, 2000000), read.GetBoardObjectByDesignator("R1").Location);
                var change = Assert.Single(read.DataChanges.Items);
                // State was never set on the item, yet it is expected to read back as Proposed.
                Assert.Equal(("R1", DataChangeType.PlacementChanged, DataChangeState.Proposed, "rotate"), (change.ObjectDesignator, change.ChangeType, change.State, change.PropositionComment));
                Assert.Equal(new BoardPoint(900000, 2000000), change.OldPlacement.Location);
                Assert.Equal(45.5, change.OldPlacement.Rotation);
            }
        }
    }
}
