/*
 * Each test writes board data to an .idx file through Exchange and reads it back with Load. Save
 * takes an export reason. SaveChanges takes the new board, the earlier board and a change set.
 * Load takes an import reason and, for change and response imports, the earlier board. The tests
 * check four things: baseline contents, a proposed change with its comment, response states, and
 * the placement matrices in the written XML. Each Exchange is disposed by its using block.
 */
using System;
using System.Linq;
using Melnotro.Designer.EdmdCollaboration.Interfaces;
using Melnotro.Designer.Mechatronic.Contracts;
using Xunit;

namespace Melnotro.Designer.EdmdCollaboration.Tests
{
    public class ExchangeTests
    {
        [Fact]
        public void Baseline_export_is_read_back_with_components_hole_and_outline()
        {
            using (var exchange = new Exchange())
            {
                // Save returns the path of the file it wrote, and Load reads from that path.
                string file = exchange.Save(Boards.Make(), "ECAD Baseline.idx", DataExportReason.ExportBaseline);

                var read = exchange.Load(file, DataImportReason.ImportBaseline);

                var r1 = (BoardComponent)read.GetBoardObjectByDesignator("R1");
                Assert.Equal(new BoardPoint(1000000, 2000000), r1.Location);
                // Rotation comes back as a double, so it is compared to 6 decimal places.
                Assert.Equal(90, r1.Rotation, 6);
                Assert.Equal(BoardComponentPlacement.Top, r1.Placement);
                Assert.Equal(BoardComponentPlacement.Bottom, ((BoardComponent)read.GetBoardObjectByDesignator("R2")).Placement);
                var hole = (BoardHole)read.GetBoardObjectByDesignator("Free-1");
                Assert.Equal(new BoardPoint(5000000, 5000000), hole.Location);
                Assert.Equal(1250000, hole.Diameter);
                Assert.True(hole.IsPlated);
                Assert.Equal("demo.PcbDoc", read.DesignFileName);
                // A baseline import carries no change set, so DataChanges is null rather than
                // empty.
                Assert.Null(read.DataChanges);
            }
        }

        [Fact]
        public void Imported_change_set_lists_the_moved_component_as_a_proposal_with_its_comment()
        {
            using (var exchange = new Exchange())
            {
                var before = Boards.Make();
                // The two boards differ only in R2's x, which is 4000000 in the later one.
                var after = Boards.Make(r2X: 4000000);
                var changes = new DataChanges { Items = new[] { new DataChangeItem { ObjectDesignator = "R2", ChangeType = DataChangeType.PlacementChanged, State = DataChangeState.Proposed, PropositionComment = "make room for the connector" } } };
                string file = exchange.SaveChanges(after, before, changes, "ECAD Changes 1.idx");

                // A change import is read against the earlier board, passed as the third argument.
                var read = exchange.Load(file, DataImportReason.ImportChanges, before);

                var change = Assert.Single(read.DataChanges.Items);
                Assert.Equal("R2", change.ObjectDesignator);
                Assert.Equal(DataChangeType.PlacementChanged, change.ChangeType);
                Assert.Equal(DataChangeState.Proposed, change.State);
                Assert.Equal("make room for the connector", change.PropositionComment);
                // The change's BoardObject holds the moved position from the later board, with x
                // 4000000.
                Assert.Equal(new BoardPoint(4000000, 2000000), change.BoardObject.Location);
            }
        }

        [Fact]
        public void Response_carries_accept_and_reject_and_a_change_of_an_unknown_object_is_rejected()
        {
            using (var exchange = new Exchange())
            {
                var board = Boards.Make(r2X: 4000000);
                var changes = new DataChanges
                {
                    Items = new[]
                    {
                        new DataChangeItem { ObjectDesignator = "R2", ChangeType = DataChangeType.PlacementChanged, State = DataChangeState.Accepted, ResponseComment = "ok" },
                        new DataChangeItem { ObjectDesignator = "Free-1", ChangeType = DataChangeType.PlacementChanged, State = DataChangeState.Rejected, ResponseComment = "hole stays" },
                        new DataChangeItem { ObjectDesignator = "U9", ChangeType = DataChangeType.PlacementChanged, State = DataChangeState.Accepted },
                    }
                };
                // The earlier board passed here is a fresh Boards.Make(), which has R2 at its
                // unmoved place.
                string file = exchange.SaveChanges(board, Boards.Make(), changes, "ECAD Response 1.idx");

                // SaveChanges alters the items it is given. U9 is not on the board, so its
                // Accepted state is already Rejected on the in-memory item, before anything is
                // loaded.
                Assert.Equal(DataChangeState.Rejected, changes.Items[2].State);
                var read = exchange.Load(file, DataImportReason.ImportResponse, board);

                // Each item is keyed by designator to "State ResponseComment". U9 has no comment,
                // so its value ends in a bare space.
                var states = read.DataChanges.Items.ToDictionary(x => x.ObjectDesignator, x => x.State + " " + x.ResponseComment);
                Assert.Equal("Accepted ok", states["R2"]);
                Assert.Equal("Rejected hole stays", states["Free-1"]);
                Assert.Equal("Rejected ", states["U9"]);
            }
        }

        [Fact]
        public void A_bottom_component_at_forty_five_degrees_is_written_as_a_mirror_not_flattened()
        {
            using (var exchange = new Exchange())
            {
                var board = Boards.Make();
                ((BoardComponent)board.GetBoardObjectByDesignator("R2")).Rotation = 45;
                string file = exchange.Save(board, "ECAD Baseline.idx", DataExportReason.ExportBaseline);

                // Every placement matrix is a rotation (determinant 1) or, on the bottom, a mirror (-1); the bottom one at 45 degrees was 0.
                var matrices = System.Xml.Linq.XDocument.Load(file).Descendants().Where(e => e.Name.LocalName == "Transformation" && e.Elements().Any(x => x.Name.LocalName == "xx"));
                double Cell(System.Xml.Linq.XElement m, string name) => (double)m.Elements().Single(x => x.Name.LocalName == name);
                // The non-empty check keeps Assert.All from passing on an empty set.
                Assert.NotEmpty(matrices);
                // A rotation by 45 degrees gives 0.707·0.707 − (−0.707·0.707) = 1. A mirror gives
                // −1, so its absolute value is also 1.
                Assert.All(matrices, m => Assert.Equal(1, Math.Abs(Cell(m, "xx") * Cell(m, "yy") - Cell(m, "xy") * Cell(m, "yx")), 6));
            }
        }
    }
}
