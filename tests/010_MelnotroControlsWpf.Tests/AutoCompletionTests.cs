/*
 * Fills an AutoCompletionList from the source objects of an IntelliSenseSourceProvider, then
 * checks how SelectItem narrows the list to a typed word and how MoveSelection walks it.
 */
using System.Linq;
using Melnotro.Controls.Wpf.AutoComplete;
using Melnotro.Controls.Wpf.AutoComplete.SampleImplementation;
using Xunit;

namespace Melnotro.Controls.Wpf.Tests
{
    /// <summary>
    /// The completion list the IntelliSense box opens after a trigger: it is filled from the
    /// provider's source objects and narrowed to the word typed after the trigger.
    /// </summary>
    public class AutoCompletionTests
    {
        private static AutoCompletionList ListFromProvider(params IntelliSenseItem[] items)
        {
            // Each item is registered with the provider, and the provider's source objects are
            // copied into the list's CompletionData, so the list sees exactly what the provider
            // exposes.
            var provider = new IntelliSenseSourceProvider();
            foreach (var item in items)
                provider.Register(item);
            var list = new AutoCompletionList();
            foreach (var sourceObject in provider.GetSourceObjects())
                list.CompletionData.Add(sourceObject);
            return list;
        }

        [Fact]
        public void Typed_prefix_keeps_matching_candidates_prefix_matches_first_then_by_priority()
        {
            var list = ListFromProvider(
                new IntelliSenseItem { Name = "Board", Priority = 1 },
                new IntelliSenseItem { Name = "Resistor", Priority = 1 },
                new IntelliSenseItem { Name = "Reference", Priority = 5 },
                new IntelliSenseItem { Name = "Pre-route", Priority = 9 });

            // For "re", Board has no match and is dropped. Reference and Resistor both start with
            // "re"; Reference has priority 5 against 1, so it comes first. Pre-route only contains
            // "re", so it comes last despite priority 9.
            list.SelectItem("re");

            Assert.Equal(new[] { "Reference", "Resistor", "Pre-route" }, list.FilteredItems.Select(i => i.Name));
            Assert.Equal("Reference", list.SelectedItem.Name);
        }

        [Fact]
        public void No_match_selects_nothing_and_moving_the_selection_stops_at_the_ends()
        {
            var list = ListFromProvider(new IntelliSenseItem { Name = "Alpha" }, new IntelliSenseItem { Name = "Beta" });

            // With no match the list is empty, nothing is selected, and moving the selection keeps
            // it null.
            list.SelectItem("zz");
            Assert.Empty(list.FilteredItems);
            Assert.Null(list.SelectedItem);
            list.MoveSelection(1);
            Assert.Null(list.SelectedItem);

            // An empty word keeps both items. A move of 5 stops on the last item and a move of -5
            // stops on the first, rather than wrapping or failing.
            list.SelectItem(string.Empty);
            list.MoveSelection(5);
            Assert.Equal("Beta", list.SelectedItem.Name);
            list.MoveSelection(-5);
            Assert.Equal("Alpha", list.SelectedItem.Name);
        }
    }
}
