/*
 * Tests the trigger helper's mapping from names to trigger enums, which is reached by reflection.
 * It then uses the mapped values to build a data trigger that sets a row's IsEnabled from an
 * option, and a selector item filter bound to the same option. Both follow changes to the option,
 * so Options derives from ObservableObject, while the row is a plain class that only receives
 * values.
 */
using System;
using System.Reflection;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Data.Triggers;
using Xunit;

namespace Melnotro.ActiveManufacturing.Tests
{
    public class TriggerHelperTests
    {
        /// <summary>
        /// The helper type is looked up by its full name in BindingInfo's assembly; passing true
        /// makes GetType throw instead of returning null when the name does not resolve.
        /// </summary>
        private static readonly Type Helper = typeof(Melnotro.ActiveManufacturing.Controls.BindingInfo).Assembly
            .GetType("Melnotro.ActiveManufacturing.Controls.TriggerHelper", true);

        /// <summary>
        /// Calls one public static mapping method with one name. Reflection wraps anything it
        /// throws in TargetInvocationException, so the inner exception is rethrown;
        /// Assert.Throws&lt;Exception&gt; matches only that exact type.
        /// </summary>
        private static T Map<T>(string method, string name)
        {
            try
            {
                return (T)Helper.GetMethod(method, BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { name });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public class Options : ObservableObject
        {
            private int layers;
            public int Layers { get => layers; set => Set(ref layers, value); }
        }

        public class Row
        {
            public bool IsEnabled { get; set; } = true;
        }

        [Fact]
        public void A_trigger_made_from_the_mapped_names_disables_the_row_while_its_condition_holds()
        {
            var options = new Options { Layers = 2 };
            var row = new Row();
            var context = new BindingContextHolder { Options = options };
            var info = Melnotro.ActiveManufacturing.Controls.BindingContextHelper.ResolveBindingInfo(
                new Melnotro.ActiveManufacturing.Controls.BindingInfo { BindingContext = context, Binding = "Options.Layers" });

            // Assign writes false to IsEnabled while the ge condition on Options.Layers against 4
            // holds; leaving the using block disposes the trigger.
            using (new DataTrigger(row, nameof(Row.IsEnabled), Map<DataTriggerTargetOperation>("GetDataTriggerTargetOperation", "Assign"), false,
                info.BindingContext, info.Binding, Map<DataTriggerConditionIterator>("GetDataTriggerIterator", "Default"),
                Map<DataTriggerConditionOperator>("GetDataTriggerOperator", "ge"), 4, "t"))
            {
                Assert.True(row.IsEnabled);
                // Layers starts at 2, so the condition is false and IsEnabled keeps its initial
                // true; at 6 the trigger assigns false, and back at 2 the row is enabled again.
                options.Layers = 6;
                Assert.False(row.IsEnabled);
                options.Layers = 2;
                Assert.True(row.IsEnabled);
            }
        }

        public class BindingContextHolder
        {
            public Options Options { get; set; }
        }

        [Fact]
        public void A_selector_item_filter_bound_to_an_option_refilters_its_items_when_the_option_changes()
        {
            var context = new BindingContextHolder { Options = new Options { Layers = 2 } };
            var item = new Options { Layers = 2 };
            var filterData = Moq.Mock.Of<Melnotro.Data.XLibraries.ActiveManufacturingLibrary.IAmfUISelectorItemFilter>(
                f => f.ItemProperty == "Layers" && f.Operator == "eq" && f.FilterValueBinding == "Options.Layers");

            // Items are kept when their Layers equals the context's Options.Layers: the item's 2
            // matches 2, fails against 4 and matches 2 again, so FilteredSource follows the option
            // while the item itself never changes.
            using (var filter = new Melnotro.ActiveManufacturing.Controls.EntityEditorSelectorItemFilter<Options>(new[] { item }, new[] { filterData }, context))
            {
                Assert.Equal(new[] { item }, filter.FilteredSource);
                context.Options.Layers = 4;
                Assert.Empty(filter.FilteredSource);
                context.Options.Layers = 2;
                Assert.Equal(new[] { item }, filter.FilteredSource);
            }
        }

        [Fact]
        public void The_names_are_mapped_case_sensitively_and_an_unknown_name_throws()
        {
            Assert.Equal(DataTriggerTargetOperation.IncludeInSet, Map<DataTriggerTargetOperation>("GetDataTriggerTargetOperation", "Add"));
            Assert.Equal(DataTriggerTargetOperation.ExcludeFromSet, Map<DataTriggerTargetOperation>("GetDataTriggerTargetOperation", "Remove"));
            Assert.Equal(DataTriggerConditionOperator.IncludesAll, Map<DataTriggerConditionOperator>("GetDataTriggerOperator", "al"));
            Assert.Equal(DataTriggerConditionIterator.Removed, Map<DataTriggerConditionIterator>("GetDataTriggerIterator", "Removed"));
            // "ge" maps above, so the upper-case "GE" failing shows that names match
            // case-sensitively; "Any" is no iterator name, and both throw a plain Exception.
            Assert.Throws<Exception>(() => Map<DataTriggerConditionOperator>("GetDataTriggerOperator", "GE"));
            Assert.Throws<Exception>(() => Map<DataTriggerConditionIterator>("GetDataTriggerIterator", "Any"));
        }
    }
}
