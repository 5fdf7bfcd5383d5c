/*
 * Drives the show-more list view model over an observable source of 30 integers: the window starts
 * at 5 items, grows and shrinks by 10, keeps its size when the source grows, and goes back to 5 on
 * reset.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Melnotro.ActiveManufacturing.ViewModels;
using Xunit;

namespace Melnotro.ActiveManufacturing.Tests
{
    public class ShowMoreListTests
    {
        [Fact]
        public void Show_more_adds_a_step_of_items_show_less_and_reset_go_back_and_a_grown_source_keeps_the_shown_count()
        {
            var source = new ObservableCollection<int>(Enumerable.Range(1, 30));
            using (var list = new ShowMoreListViewModel<int>(source))
            {
                Assert.Equal(Enumerable.Range(1, 5), list.Items);
                Assert.True(list.CanShowMore);
                Assert.False(list.CanShowLess);

                list.ShowMoreCommand.Execute(null);
                list.ShowMoreCommand.Execute(null);
                // Each show-more adds 10: 5 + 10 + 10 = 25 shown, leaving 30 - 25 = 5.
                Assert.Equal(25, list.Shown);
                Assert.Equal(5, list.Remain);
                Assert.True(list.CanReset);

                list.ShowLessCommand.Execute(null);
                Assert.Equal(Enumerable.Range(1, 15), list.Items);

                source.Insert(0, 0);
                // Inserting at the front shifts the window rather than growing it: 15 items still
                // show, now 0 to 14.
                Assert.Equal(Enumerable.Range(0, 15), list.Items);
                Assert.Equal(31, list.Total);

                list.ResetCommand.Execute(null);
                Assert.Equal(Enumerable.Range(0, 5), list.Items);
                Assert.False(list.CanReset);
            }
        }
    }
}
