/*
 * Builds runtime DataTrigger objects from the trigger definitions attached to a UI element.
 * CreateDataTriggers reads TriggersEx when present, otherwise Triggers. It turns each entry into a
 * single-condition trigger, a multi-condition trigger, or an adapter-created trigger, resolving
 * every binding against the supplied binding context first. The three Get methods map the string
 * codes used in the definitions onto the trigger's operation, iterator and operator enums. An
 * unknown code or trigger kind throws, which aborts the whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.ActiveManufacturing.ViewModels;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Infrastructure.Data.Triggers;
using Melnotro.Data.XLibraries.Workspace;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.ActiveManufacturing.Controls
{
	internal static class TriggerHelper
	{
		#region IAmfUITrigger

		/// <summary>
		/// The target is the object whose TargetProperty the trigger changes. The bindingContext is
		/// the starting context that BindingContextHelper may replace for each binding, and adapter
		/// triggers require it to be an AppViewModel.
		/// </summary>
		public static List<DataTrigger> CreateDataTriggers(object target, IAmfUIElement amfUIElement, object bindingContext)
		{
			var result = new List<DataTrigger>();

			// Only null is tested, so an empty TriggersEx still wins over Triggers. For example,
			// an empty TriggersEx with 2 Triggers yields an empty list.
			if (amfUIElement.Triggers == null && amfUIElement.TriggersEx == null)
				return result;

			var triggers = (amfUIElement.TriggersEx ?? amfUIElement.Triggers).Select(x => x.Entity);

			// Create DataTriggers
			foreach (var amfUiTrigger in triggers)
			{
				// The kinds are tried in order, simple, multi and then adapter. Each later test
				// runs only while dataTrigger is still null, so an entity that implements several
				// interfaces becomes the first kind it matches.
				DataTrigger dataTrigger = null;

				var amfUiTriggerSimple = amfUiTrigger as IAmfUITrigger;
				if (amfUiTriggerSimple != null)
				{
					var globalBindingInfo = new BindingInfo
					{
						BindingContext = bindingContext,
						Binding = amfUiTriggerSimple.Binding
					};
					// The resolved context and binding may differ from the inputs; the trigger is
					// built from the resolved pair.
					globalBindingInfo = BindingContextHelper.ResolveBindingInfo(globalBindingInfo);

					dataTrigger = new DataTrigger(target, amfUiTriggerSimple.TargetProperty,
						GetDataTriggerTargetOperation(amfUiTriggerSimple.TargetOperation),
						amfUiTriggerSimple.TargetValue,
						globalBindingInfo.BindingContext, globalBindingInfo.Binding,
						GetDataTriggerIterator(amfUiTriggerSimple.ConditionIterator),
						GetDataTriggerOperator(amfUiTriggerSimple.ConditionOperator),
						amfUiTriggerSimple.ConditionValue, amfUiTriggerSimple.Id.ToString());
				}

				var amfUiTriggerMulti = amfUiTrigger as IAmfUIMultiTrigger;
				if (dataTrigger == null && amfUiTriggerMulti != null)
				{
					dataTrigger = new DataTrigger(target, amfUiTriggerMulti.TargetProperty,
						GetDataTriggerTargetOperation(amfUiTriggerMulti.TargetOperation),
						amfUiTriggerMulti.TargetValue, amfUiTriggerMulti.Id.ToString());

					// All conditions are added inside the scope that BeginSuspendUpdateScope
					// returns, and the scope is disposed once the loop finishes.
					using (dataTrigger.BeginSuspendUpdateScope())
					{
						// Index i walks four parallel lists: Bindings, ConditionIterators,
						// ConditionOperators and ConditionValues. Entry i of each list forms
						// condition i. For example, operators "eq","gt" with values 1,5 give
						// binding 0 == 1 and binding 1 > 5. The operator and value lists need at
						// least as many entries as Bindings, or First throws. A null iterator list
						// means Default for every condition.
						for (var i = 0; i < amfUiTriggerMulti.Bindings.Count; i++)
						{
							var bindingInfo = new BindingInfo
							{
								BindingContext = bindingContext,
								Binding = amfUiTriggerMulti.Bindings.ElementAt(i)
							};
							bindingInfo = BindingContextHelper.ResolveBindingInfo(bindingInfo);

							var argIterator = amfUiTriggerMulti.ConditionIterators != null
								? GetDataTriggerIterator(amfUiTriggerMulti.ConditionIterators.Skip(i).First())
								: DataTriggerConditionIterator.Default;

							var argOperator = GetDataTriggerOperator(amfUiTriggerMulti.ConditionOperators.Skip(i).First());
							var operandValue = amfUiTriggerMulti.ConditionValues.Skip(i).First();

							dataTrigger.AddCondition(bindingInfo.BindingContext, bindingInfo.Binding,
								argIterator, argOperator, operandValue);
						}
					}
				}
				
				var amfUiTriggerAdapter = amfUiTrigger as IAmfUIAdapterTrigger;
				if (dataTrigger == null && amfUiTriggerAdapter != null)
				{
					// The cast yields null unless bindingContext is an AppViewModel, and reading
					// Adapter then throws NullReferenceException.
					var adapter = (bindingContext as AppViewModel).Adapter;

					dataTrigger = adapter.CreateUITrigger(amfUiTriggerAdapter.Name, target, amfUiTriggerAdapter.TargetProperty,
						GetDataTriggerTargetOperation(amfUiTriggerAdapter.TargetOperation), amfUiTriggerAdapter.TargetValue, bindingContext);
				}

				// This is reached when no kind matched, or when the adapter returned null.
				if (dataTrigger == null)
					throw new Exception(string.Format("Unsupported trigger type: {0}", amfUiTrigger.GetType()));

				result.Add(dataTrigger);
			}

			return result;
		}

		/// <summary>
		/// Comparison is exact and case-sensitive. "Add" and "Remove" map to including in and
		/// excluding from a set, and any other string, null included, throws.
		/// </summary>
		public static DataTriggerTargetOperation GetDataTriggerTargetOperation(string amfUITriggerTargetOperation)
		{
			if (amfUITriggerTargetOperation == "Assign")
			{
				return DataTriggerTargetOperation.Assign;
			}
			else if (amfUITriggerTargetOperation == "Add")
			{
				return DataTriggerTargetOperation.IncludeInSet;
			}
			else if (amfUITriggerTargetOperation == "Remove")
			{
				return DataTriggerTargetOperation.ExcludeFromSet;
			}
			else if (amfUITriggerTargetOperation == "Copy")
			{
				return DataTriggerTargetOperation.Copy;
			}
			else
				throw new Exception("Unsupported trigger target operation: " + amfUITriggerTargetOperation);
		}

		/// <summary>
		/// Accepts exactly "Default", "First", "Last", "Added" and "Removed", matched
		/// case-sensitively. Anything else throws.
		/// </summary>
		public static DataTriggerConditionIterator GetDataTriggerIterator(string amfUITriggerIterator)
		{
			if (amfUITriggerIterator == "Default")
			{
				return DataTriggerConditionIterator.Default;
			}
			else if (amfUITriggerIterator == "First")
			{
				return DataTriggerConditionIterator.First;
			}
			else if (amfUITriggerIterator == "Last")
			{
				return DataTriggerConditionIterator.Last;
			}
			else if (amfUITriggerIterator == "Added")
			{
				return DataTriggerConditionIterator.Added;
			}
			else if (amfUITriggerIterator == "Removed")
			{
				return DataTriggerConditionIterator.Removed;
			}
			else
				throw new Exception("Unsupported trigger iterator: " + amfUITriggerIterator);
		}

		/// <summary>
		/// Maps two-letter codes case-sensitively. For example, "gt" gives GreaterThan, "in" gives
		/// Includes, "ni" gives NotIncludes and "al" gives IncludesAll, while "GT" throws.
		/// </summary>
		public static DataTriggerConditionOperator GetDataTriggerOperator(string amfUITriggerOperator)
		{
			if (amfUITriggerOperator == "eq")
			{
				return DataTriggerConditionOperator.Equal;
			}
			else if (amfUITriggerOperator == "ne")
			{
				return DataTriggerConditionOperator.NotEqual;
			}
			else if (amfUITriggerOperator == "ge")
			{
				return DataTriggerConditionOperator.GreaterOrEqual;
			}
			else if (amfUITriggerOperator == "gt")
			{
				return DataTriggerConditionOperator.GreaterThan;
			}
			else if (amfUITriggerOperator == "le")
			{
				return DataTriggerConditionOperator.LessOrEqual;
			}
			else if (amfUITriggerOperator == "lt")
			{
				return DataTriggerConditionOperator.LessThan;
			}
			else if (amfUITriggerOperator == "in")
			{
				return DataTriggerConditionOperator.Includes;
			}
			else if (amfUITriggerOperator == "ni")
			{
				return DataTriggerConditionOperator.NotIncludes;
			}
			else if (amfUITriggerOperator == "al")
			{
				return DataTriggerConditionOperator.IncludesAll;
			}
			else
				throw new Exception("Unsupported trigger operator: " + amfUITriggerOperator);
		}

		#endregion
	}
}
