/*
 * Attached properties for Hyperlink behaviour and colours. IsExternal, when switched on for a
 * Hyperlink, subscribes a handler that opens the link's absolute URI through
 * ProcessHelper.SafeStartProcess and marks the navigation handled; switching it off removes the
 * handler. The four brush properties inherit down the element tree, so a value set on a container
 * reaches every descendant that reads it.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Navigation;
using Melnotro.Controls.Wpf.Extensions;

namespace Melnotro.Controls.Wpf
{
    public static class HyperlinkExtensions
    {
        /// <summary>
        /// Default false, so the change callback runs only when a Hyperlink is explicitly marked
        /// external.
        /// </summary>
        public static readonly DependencyProperty IsExternalProperty =
            DependencyProperty.RegisterAttached("IsExternal", typeof (bool), typeof (HyperlinkExtensions),
                new UIPropertyMetadata(false, OnIsExternalChanged));

        /// <summary>
        /// Inherits means descendants see the nearest ancestor's value unless they set their own;
        /// null by default.
        /// </summary>
        public static readonly DependencyProperty ForegroundProperty =
            DependencyProperty.RegisterAttached("Foreground", typeof(Brush), typeof(HyperlinkExtensions), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static readonly DependencyProperty CheckedForegroundProperty =
            DependencyProperty.RegisterAttached("CheckedForeground", typeof(Brush), typeof(HyperlinkExtensions), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        
        public static readonly DependencyProperty OverForegroundProperty =
            DependencyProperty.RegisterAttached("OverForeground", typeof(Brush), typeof(HyperlinkExtensions), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static readonly DependencyProperty FocusedForegroundProperty =
            DependencyProperty.RegisterAttached("FocusedForeground", typeof(Brush), typeof(HyperlinkExtensions), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static Brush GetForeground(DependencyObject obj)
        {
            return (Brush)obj.GetValue(ForegroundProperty);
        }

        public static void SetForeground(DependencyObject obj, Brush value)
        {
            obj.SetValue(ForegroundProperty, value);
        }

        public static Brush GetOverForeground(DependencyObject obj)
        {
            return (Brush)obj.GetValue(OverForegroundProperty);
        }

        public static void SetOverForeground(DependencyObject obj, Brush value)
        {
            obj.SetValue(OverForegroundProperty, value);
        }


        public static Brush GetCheckedForeground(DependencyObject obj)
        {
            return (Brush)obj.GetValue(CheckedForegroundProperty);
        }

        public static void SetCheckedForeground(DependencyObject obj, Brush value)
        {
            obj.SetValue(CheckedForegroundProperty, value);
        }

        public static Brush GetFocusedForeground(DependencyObject obj)
        {
            return (Brush)obj.GetValue(FocusedForegroundProperty);
        }

        public static void SetFocusedForeground(DependencyObject obj, Brush value)
        {
            obj.SetValue(FocusedForegroundProperty, value);
        }

        public static bool GetIsExternal(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsExternalProperty);
        }

        public static void SetIsExternal(DependencyObject obj, bool value)
        {
            obj.SetValue(IsExternalProperty, value);
        }

        private static void OnIsExternalChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            // Other element types can carry the flag, but nothing is wired for them.
            if (!(sender is Hyperlink link))
            {
                return;
            }

            // The callback fires only on a real change, so repeated sets to true never add the
            // handler a second time.
            if ((bool)args.NewValue)
            {
                link.RequestNavigate += Hyperlink_RequestNavigate;
            }
            else
            {
                link.RequestNavigate -= Hyperlink_RequestNavigate;
            }
        }

        private static void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // AbsoluteUri needs an absolute Uri; a relative NavigateUri throws
            // InvalidOperationException here.
            ProcessHelper.SafeStartProcess(e.Uri.AbsoluteUri);
            // Marking it handled stops the event from reaching any navigation host further up.
            e.Handled = true;
        }
    }
}
