/*
 * Marks search matches in a visual subtree by attaching highlight behaviors to text elements.
 * HighlightKeywords collects descendants that some rule can handle and that pass an optional
 * filter. It removes the behaviors from the previous batch, or from the found elements when no
 * batch is given, then attaches a freshly configured behavior to each found element and returns
 * that list. The caller keeps the list to pass back on the next search. Rules map an element type
 * to the behavior class that highlights it.
 */
using Melnotro.Controls.Wpf.Behaviors;
using Melnotro.Controls.Wpf.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf.Extensions
{
	public class HighlightHelper
	{
		private static Brush searchHighlightForeground;
		/// <summary>
		/// Brushes are looked up from the shared resource dictionary on first use and then cached
		/// in the backing fields.
		/// </summary>
		private static Brush SearchHighlightForeground => searchHighlightForeground ??= ResourceHelper.GetSolidBrushByKey("SearchSelectionTextBrush");
		private static Brush searchHighlightBackground;
		private static Brush SearchHighlightBackground => searchHighlightBackground ??= ResourceHelper.GetSolidBrushByKey("SearchSelectionBackgroundBrush");

		public static void ClearHighlighting(IEnumerable<FrameworkElement> elements)
		{
			if (elements == null)
			{
				return;
			}

			foreach (var element in elements)
			{
				ClearHighlighting(element);
			}
		}
		public static void ClearHighlighting(FrameworkElement element)
		{
			BehaviorCollection behaviors = Interaction.GetBehaviors(element);
			// ToList takes a snapshot so removing items does not happen while the same collection
			// is being enumerated.
			foreach (var highlightBehavior in behaviors.OfType<IHighlightBehaviour>().ToList())
			{
				behaviors.Remove(highlightBehavior as Behavior);
			}
		}

		private static List<TElement> FilterWithHighlight<TElement>(IEnumerable<TElement> elements, string searchText, bool isFirstTextEntryOnly)
			where TElement : FrameworkElement
		{
			var nodeIdentifiers = new List<TElement>();
			if (elements == null)
			{
				return nodeIdentifiers;
			}

			foreach (var element in elements)
			{
				if (FilterWithHighlight(element, searchText, isFirstTextEntryOnly))
				{
					nodeIdentifiers.Add(element);
				}
			}

			return nodeIdentifiers;
		}



		/// <summary>
		/// GetElementHighlightBehaviour uses the first rule whose CanApply accepts the element, so
		/// list order decides which behavior an element gets.
		/// </summary>
		private static readonly IEnumerable<IHighlightRule> highlightRules = new IHighlightRule[]
		{
			new ControlTypedHighlightRule<TextBlock, TextBlockHighlightBehavior>(element => element.Text),
			new ControlTypedHighlightRule<AccessText, AccessTextHighlightBehavior>(text => text.Text),
			new ControlTypedHighlightRule<TextBox, TextBoxHighlightBehavior>(element => element.Text)
		};
		private class ControlTypedHighlightRule<TElement, THighlightBehavior> : IHighlightRule
			where TElement : DependencyObject
			where THighlightBehavior : IHighlightBehaviour, new()
		{
			private readonly Func<TElement, string> getText;

			public ControlTypedHighlightRule(Func<TElement, string> getText)
			{
				this.getText = getText;
			}

			public bool CanApply(DependencyObject element)
			{
				return element is TElement;
			}

			public bool IsElementContainsText(DependencyObject element, string text)
			{
				// Case-insensitive substring test on the text the rule's delegate reads, e.g.
				// "Hello" contains "ELL".
				return getText((TElement)element).IndexOf(text, StringComparison.InvariantCultureIgnoreCase) > -1;
			}

			public IHighlightBehaviour GetBehaviour()
			{
				return new THighlightBehavior();
			}
		}
		private interface IHighlightRule
		{
			bool CanApply(DependencyObject element);
			bool IsElementContainsText(DependencyObject element, string text);
			IHighlightBehaviour GetBehaviour();
		}

		/// <summary>
		/// Returns a new behavior instance from the first matching rule, or null when no rule
		/// accepts the element.
		/// </summary>
		private static IHighlightBehaviour GetElementHighlightBehaviour<T>(T element) where T : FrameworkElement
		{
			return highlightRules
				.FirstOrDefault(rule => rule.CanApply(element))?
				.GetBehaviour();
		}

		/// <summary>
		/// Returns true whenever a rule applies, not only when the element's text contains the
		/// search text. The behavior receives the search text and does its own matching.
		/// </summary>
		private static bool FilterWithHighlight(FrameworkElement element, string searchText, bool isFirstTextEntryOnly)
		{
			var behaviour = GetElementHighlightBehaviour(element);
			if (behaviour == null)
			{
				return false;
			}

			behaviour.Text = searchText;
			behaviour.Foreground = SearchHighlightForeground;
			behaviour.Background = SearchHighlightBackground;
			behaviour.IsFirstTextEntryOnly = isFirstTextEntryOnly;

			var behaviors = Interaction.GetBehaviors(element);
			behaviors.Add(behaviour as Behavior);

			return true;
		}



		private static IEnumerable<FrameworkElement> GetElementsCanBeHighlighted(DependencyObject dependencyObject, string keywords,
			Func<DependencyObject, bool> filterHighlightRules)
		{
			// For blank keywords nothing is collected. HighlightKeywords then clears only
			// previousHighlighted, so with the two-argument overload nothing is cleared at all.
			if (string.IsNullOrWhiteSpace(keywords))
			{
				return Enumerable.Empty<FrameworkElement>();
			}

			return DependencyObjectHelper.FindVisualChildren(dependencyObject, element =>
					highlightRules.Any(rule => rule.CanApply(element)) &&
					(filterHighlightRules == null || filterHighlightRules(element)), _ => true).OfType<FrameworkElement>();
		}

		public static void HighlightKeywords(DependencyObject dependencyObject, string keywords)
		{
			HighlightKeywords(dependencyObject, keywords, null);
		}

		public static IEnumerable<FrameworkElement> HighlightKeywords(DependencyObject dependencyObject, string keywords,
			IEnumerable<FrameworkElement> previousHighlighted, Func<DependencyObject, bool> filterHighlightRules = null,
			bool isFirstTextEntryOnly = false)
		{
			// Materialized once so the tree walk runs a single time and clearing and
			// re-highlighting work on the same set.
			var elementsCanBeHighlighted = GetElementsCanBeHighlighted(dependencyObject, keywords, filterHighlightRules).ToArray();
			// Without a previous batch, the elements about to be highlighted are cleared first, so
			// repeated calls do not stack behaviors.
			ClearHighlighting(previousHighlighted ?? elementsCanBeHighlighted);
			return FilterWithHighlight(elementsCanBeHighlighted, keywords, isFirstTextEntryOnly);
		}
	}
}
