/*
 * Tests DataTrigger, which watches a property path on a source object. While the watched value
 * meets a condition, the trigger assigns a value to a property on a target object; when the
 * condition stops holding, it restores the earlier value. Board, Options and Row are minimal
 * ObservableObject types whose setters go through Set, so their changes can be observed.
 */
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Data.Triggers;
using Xunit;

namespace Melnotro.Infrastructure.Tests
{
    public class DataTriggerTests
    {
        private class Board : ObservableObject
        {
            private int layers;
            public int Layers { get => layers; set => Set(ref layers, value); }
        }

        private class Options : ObservableObject
        {
            private Board board = new Board();
            public Board Board { get => board; set => Set(ref board, value); }
        }

        private class Row : ObservableObject
        {
            private bool isVisible;
            /// <summary>
            /// The setter is private, yet the trigger still assigns IsVisible.
            /// </summary>
            public bool IsVisible { get => isVisible; private set => Set(ref isVisible, value); }
        }

        [Fact]
        public void A_trigger_assigns_its_value_while_the_bound_value_passes_its_condition_and_gives_the_old_value_back_when_it_stops()
        {
            var options = new Options();
            var row = new Row();
            // As 002 builds it from a library trigger: operand text "4", operator "ge".
            using (var trigger = new DataTrigger(row, "IsVisible", DataTriggerTargetOperation.Assign, true,
                options, "Board.Layers", DataTriggerConditionIterator.Default, DataTriggerConditionOperator.GreaterOrEqual, "4", "inner layers"))
            {
                Assert.False(row.IsVisible);

                // A change to the nested property is seen through the path "Board.Layers". Since 6
                // ≥ 4, the trigger becomes active and sets IsVisible to true.
                options.Board.Layers = 6;
                Assert.True(trigger.IsActive);
                Assert.True(row.IsVisible);

                // Replacing the whole Board makes the trigger read the path on the new object.
                // Since 2 < 4, it deactivates and IsVisible returns to false.
                options.Board = new Board { Layers = 2 };
                Assert.False(trigger.IsActive);
                Assert.False(row.IsVisible);
            }
        }
    }
}
