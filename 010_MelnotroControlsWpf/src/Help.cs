/*
 * Routes the Help command of every FrameworkElement to a help topic built from attached properties
 * found on the visual tree. RegisterCommand installs the class binding once; Name, SubName and
 * ServerName are set in XAML or, for WinForms windows, by RegisterHelpPreference. Executed walks
 * upward from the element the command came from to pick a topic, subtopic and server, falling back
 * to type-based names and to the nearest assembly outside the listed prefixes, and passes them to
 * HelpLogic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf
{
	public static class Help
	{
		public static readonly DependencyProperty NameProperty = DependencyProperty.RegisterAttached("Name", typeof (string), typeof (Help));
		public static readonly DependencyProperty SubNameProperty = DependencyProperty.RegisterAttached("SubName", typeof (string), typeof (Help));
		public static readonly DependencyProperty ServerNameProperty = DependencyProperty.RegisterAttached("ServerName", typeof (string), typeof (Help));
		/// <summary>
		/// Assembly file names beginning with any of these prefixes, ignoring case, are skipped
		/// when looking for the assembly that owns an element.
		/// </summary>
		private static IReadOnlyCollection<string> restrictedAssemblyNameStart = new List<string>
		{
			"Melnotro.Controls",
			"System",
			"DevExpress",
			"DevExpress",
			"PresentationFramework",
			"WindowsFormsIntegration"
		}.AsReadOnly();

		public static string GetName(DependencyObject d)
		{
			return (string)d.GetValue(NameProperty);
		}

		public static void SetName(DependencyObject d, string value)
		{
			d.SetValue(NameProperty, value);
		}

		public static string GetSubName(DependencyObject d)
		{
			return (string)d.GetValue(SubNameProperty);
		}

		public static void SetSubName(DependencyObject d, string value)
		{
			d.SetValue(SubNameProperty, value);
		}

		public static string GetServerName(DependencyObject d)
		{
			return (string)d.GetValue(ServerNameProperty);
		}

		public static void SetServerName(DependencyObject d, string value)
		{
			d.SetValue(ServerNameProperty, value);
		}
		
		public static void RegisterCommand()
		{
			// Class-level binding, so every FrameworkElement can handle ApplicationCommands.Help
			// without per-element setup.
			CommandManager.RegisterClassCommandBinding(typeof(FrameworkElement), new CommandBinding(ApplicationCommands.Help, Executed, CanExecute));
		}

		public static void RegisterHelpPreference(Form form, string serverName, string name, string subName = null)
		{
			foreach (var host in form.Controls.OfType<ElementHost>())
			{
				var child = host.HostContainer;
				if (child != null)
				{
					// Properties go on the container's visual parent; a host whose container has
					// no parent ends the whole method, so hosts after it are not visited.
					var parent = VisualTreeHelper.GetParent(child);
					if (parent == null)
					{
						return;
					}
					SetServerName(parent, serverName);
					SetName(parent, name);
					if (!string.IsNullOrEmpty(subName))
					{
						SetSubName(parent, subName);
					}
				}
			}
		}

		private static void CanExecute(object sender, CanExecuteRoutedEventArgs args)
		{
			if (sender is FrameworkElement)
			{
				args.CanExecute = true;
			}
		}

		private static void Executed(object sender, ExecutedRoutedEventArgs args)
		{
			var originalSource = args.OriginalSource as DependencyObject;
			// Nearest element from the source upward with Help.Name set; its value becomes the
			// class topic.
			var classSearchResult = Find(originalSource, GetName);
			var elementWithHelpPreference = classSearchResult.DependencyObject;
			var owningClassHelpTopic = classSearchResult.PropertyValue;

			var serverSearchResult = Find(originalSource, GetServerName);

			// Search element that has assembly overriden.
			var owningAssemblyParentDepObj = GetAssembly(elementWithHelpPreference);
			if (elementWithHelpPreference == null)
			{
				// No element carries Help.Name, so the nearest element whose type lives in an
				// acceptable assembly takes its place; if none is found, the source's own assembly
				// is used.
				var assemblySearchResult = Find(originalSource, GetAppropriateAssembly);
				elementWithHelpPreference = assemblySearchResult.DependencyObject;
				owningAssemblyParentDepObj = assemblySearchResult.PropertyValue ?? GetAssembly(originalSource);
			}

			owningClassHelpTopic = owningClassHelpTopic ?? GetElementNameWithType(elementWithHelpPreference ?? originalSource);
			// The subtopic search stops at the topic element, so a SubName set above it is
			// ignored; without one, the source's type-and-name string is used.
			var helpTopic = Find(originalSource, GetSubName, elementWithHelpPreference).PropertyValue ?? GetElementNameWithType(originalSource);

			// An explicit ServerName anywhere up the tree wins; otherwise the server is resolved
			// from the assembly.
			if (string.IsNullOrEmpty(serverSearchResult.PropertyValue))
			{
				HelpLogic.ShowHelp(owningAssemblyParentDepObj, owningClassHelpTopic, helpTopic);
			}
			else
			{
				HelpLogic.ShowHelp(serverSearchResult.PropertyValue, owningClassHelpTopic, helpTopic);
			}
		}

		private static Assembly GetAssembly(DependencyObject obj)
		{
			return obj?.GetType().Assembly;
		}

		private static bool IsDllNameValid(string test)
		{
			return test != null && restrictedAssemblyNameStart.All(name => !test.StartsWith(name, StringComparison.OrdinalIgnoreCase));
		}

		private static Assembly GetAppropriateAssembly(DependencyObject obj)
		{
			var assembly = GetAssembly(obj);
			if (!IsDllNameValid(HelpLogic.GetDllName(assembly)))
			{
				return null;
			}

			return assembly;
		}

		private static string GetElementName(DependencyObject obj)
		{
			return (obj as FrameworkElement)?.Name;
		}

		private static string GetTypeName(DependencyObject obj)
		{
			return obj.GetType().FullName.Replace('.', '_');
		}

		private static string GetElementNameWithType(DependencyObject obj)
		{
			// Example: a Button gives "System_Windows_Controls_Button"; with the name okButton it
			// gives "System_Windows_Controls_Button_okButton".
			var typeName = GetTypeName(obj);
			var name = GetElementName(obj);
			if (!string.IsNullOrWhiteSpace(name))
			{
				return typeName + "_" + name;
			}
			return typeName;
		}

		private static SearchResult<T> Find<T>(DependencyObject obj, Func<DependencyObject, T> getter, DependencyObject limit = null)
		{
			if (obj == null)
			{
				return SearchResult<T>.Empty();
			}

			var info = getter(obj);

			if (info != null)
			{
				return new SearchResult<T>(obj, info);
			}

			// The limit itself is still checked before the walk stops; with no limit the walk runs
			// to the visual root.
			if (limit == null || !obj.Equals(limit))
			{
				return Find(VisualTreeHelper.GetParent(obj), getter, limit);
			}

			return SearchResult<T>.Empty();
		}

		private static SearchResult<T> FindLast<T>(DependencyObject obj, Func<DependencyObject, T> getter, SearchResult<T> last = default)
		{
			if (obj == null)
			{
				return last;
			}

			var info = getter(obj);

			if (info != null)
			{
				last = new SearchResult<T>(obj, info);
			}

			return FindLast(VisualTreeHelper.GetParent(obj), getter, last);
		}

		private struct SearchResult<T>
		{
			public static SearchResult<T> Empty()
			{
				return default;
			}

			public DependencyObject DependencyObject { get; }

			public T PropertyValue { get; }

			public SearchResult(DependencyObject dependencyObject, T propertyValue)
			{
				DependencyObject = dependencyObject;
				PropertyValue = propertyValue;
			}
		}
	}
}
