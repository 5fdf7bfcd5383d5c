/*
 * Progress window that exposes itself as a WPF window through IProgressWindow and passes its
 * optional parent window and container to its base class.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Melnotro.Infrastructure.Wpf.Services;
using Melnotro.Infrastructure.Composition;

namespace Melnotro.Infrastructure.Wpf.Implementation
{
    public class ProgressWindow : Window, IProgressWindow
    {
        static ProgressWindow()
        {
            // Makes WPF use the theme style keyed by ProgressWindow instead of the base window's
            // style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ProgressWindow), new FrameworkPropertyMetadata(typeof(ProgressWindow)));
        }

        public ProgressWindow(IWindowReference parentWindow = null, IDIContainer parentContainer = null) : base(parentWindow, parentContainer) { }

        /// <summary>
        /// Returns this same instance, so callers holding only the interface can reach the WPF
        /// window.
        /// </summary>
        public System.Windows.Window Window => this;
    }
}
