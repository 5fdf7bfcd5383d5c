// Plain stand-in for the DevExpress control library (DevExpress.Xpf.Core, Charts, PdfViewer, Bars),
// which no registry serves. Only the types and members the parts call.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DevExpress.Xpf.Core
{
    public static class ApplicationThemeHelper
    {
        public static string ApplicationThemeName { get; set; } = "Office2019Colorful";
    }

    /// <summary>
    /// The theme name an element asked for, inherited down the tree.
    /// </summary>
    public static class ThemeManager
    {
        /// <summary>
        /// The name is only stored and inherited down the tree here, and no theme is loaded or
        /// applied, unlike the library, where setting it restyles the element.
        /// </summary>
        public static readonly DependencyProperty ThemeNameProperty = DependencyProperty.RegisterAttached("ThemeName", typeof(string), typeof(ThemeManager),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static string GetThemeName(DependencyObject obj) => (string)obj.GetValue(ThemeNameProperty);

        public static void SetThemeName(DependencyObject obj, string value) => obj.SetValue(ThemeNameProperty, value);
    }

    public static class MoveFocusHelper
    {
        /// <summary>
        /// Moves keyboard focus to the next (or previous) element in tab order after the element.
        /// </summary>
        public static void MoveFocus(FrameworkElement element, bool backward)
        {
            element?.MoveFocus(new TraversalRequest(backward ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next));
        }
    }
}

namespace DevExpress.Xpf.Charts
{
    /// <summary>
    /// The control is empty in this stub: it has no diagram, series or drawing.
    /// </summary>
    public class ChartControl : Control
    {
    }
}

namespace DevExpress.Xpf.PdfViewer
{
    /// <summary>
    /// Holds an open PDF file; printing hands it to the system's print verb.
    /// </summary>
    public partial class PdfViewerControl : Control
    {
        public PdfViewerControl()
        {
            CloseDocumentCommand = new DevExpress.Mvvm.DelegateCommand(() => DocumentPath = null);
        }

        /// <summary>
        /// AsyncDocumentLoad is only stored, and OpenDocument just records the path whatever its
        /// value, where the library loads the document in the background when it is true.
        /// </summary>
        public bool AsyncDocumentLoad { get; set; } = true;

        public string DocumentPath { get; private set; }

        public ICommand CloseDocumentCommand { get; }

        public void OpenDocument(string path)
        {
            if (!System.IO.File.Exists(path))
                throw new System.IO.FileNotFoundException("PDF document not found", path);
            DocumentPath = path;
        }

        public void Print()
        {
            if (DocumentPath == null)
                throw new InvalidOperationException("No document is open.");
            using (Process.Start(new ProcessStartInfo(DocumentPath) { Verb = "print", UseShellExecute = true, CreateNoWindow = true }))
            {
            }
        }
    }
}

namespace DevExpress.Xpf.Bars
{
    using DevExpress.Xpf.Bars.Native;

    public interface IBarNameScopeDecorator
    {
        void Attach(BarNameScope scope);

        void Detach();
    }

    /// <summary>
    /// The decorators registered for bar scopes; a scope made later gets one of each.
    /// </summary>
    public class BarNameScope
    {
        private static readonly List<Func<IBarNameScopeDecorator>> decoratorFactories = new List<Func<IBarNameScopeDecorator>>();
        private static readonly Dictionary<Type, Func<object, object>> serviceFactories = new Dictionary<Type, Func<object, object>>();
        private static readonly Dictionary<Type, Func<object>> defaultServiceFactories = new Dictionary<Type, Func<object>>();
        private readonly List<IBarNameScopeDecorator> decorators = new List<IBarNameScopeDecorator>();

        public BarNameScope()
        {
            foreach (var factory in decoratorFactories)
            {
                var decorator = factory();
                decorator.Attach(this);
                decorators.Add(decorator);
            }
        }

        public static void RegisterDecorator<TDecorator, TService>(Func<TDecorator> createDecorator, Func<TDecorator, TService> createService, Func<TService> createDefaultService)
            where TDecorator : IBarNameScopeDecorator
        {
            decoratorFactories.Add(() => createDecorator());
            serviceFactories[typeof(TService)] = d => createService((TDecorator)d);
            defaultServiceFactories[typeof(TService)] = () => createDefaultService();
        }

        public TService GetService<TService>()
        {
            foreach (var decorator in decorators)
            {
                if (serviceFactories.TryGetValue(typeof(TService), out var create) && decorator.GetType() != null)
                    return (TService)create(decorator);
            }
            return defaultServiceFactories.TryGetValue(typeof(TService), out var createDefault) ? (TService)createDefault() : default;
        }

        public void Detach()
        {
            foreach (var decorator in decorators)
                decorator.Detach();
            decorators.Clear();
        }
    }
}

namespace DevExpress.Xpf.Bars.Native
{
    using DevExpress.Xpf.Bars;

    public class ScopeSearchSettings
    {
    }

    public interface IEventListenerDecoratorService
    {
        bool HasWindow { get; }

        bool CheckSkipEventProcessing(object sender, EventArgs e);

        bool CheckSkipEventProcessing(object sender, EventArgs e, ScopeSearchSettings settings);
    }

    /// <summary>
    /// Listens for input on the windows of a bar scope; with its message filter detached it skips
    /// nothing.
    /// </summary>
    public class EventListenerDecorator : IBarNameScopeDecorator
    {
        private bool messageFilterAttached;

        public BarNameScope Scope { get; private set; }

        public bool HasWindow => Scope != null && Application.Current?.MainWindow != null;

        public void Attach(BarNameScope scope)
        {
            Scope = scope;
            messageFilterAttached = true;
        }

        public void Detach()
        {
            Scope = null;
            messageFilterAttached = false;
        }

        protected void DetachMessageFilter()
        {
            messageFilterAttached = false;
        }

        public bool CheckSkipEventProcessing(object sender, EventArgs e) => CheckSkipEventProcessing(sender, e, null);

        public bool CheckSkipEventProcessing(object sender, EventArgs e, ScopeSearchSettings settings)
        {
            return messageFilterAttached && Scope == null;
        }
    }
}

namespace DevExpress.Xpf.Core.Native
{
    using System.Linq;
    using System.Windows.Media;

    public static class VisualTreeExtensions
    {
        /// <summary>
        /// The direct visual children of the element.
        /// </summary>
        public static IEnumerable<DependencyObject> VisualChildren(this DependencyObject element)
        {
            int count = element == null ? 0 : VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < count; i++)
                yield return VisualTreeHelper.GetChild(element, i);
        }

        /// <summary>
        /// Every visual descendant of type T, depth first.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject element) where T : DependencyObject
        {
            foreach (var child in element.VisualChildren())
            {
                if (child is T match)
                    yield return match;
                foreach (var descendant in child.FindVisualChildren<T>())
                    yield return descendant;
            }
        }
    }
}
