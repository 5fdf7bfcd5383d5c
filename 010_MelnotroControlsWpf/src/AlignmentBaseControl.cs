/*
 * Base for the alignment editor controls. Each subclass registers its own Alignment dependency
 * property with AlignmentChangedCallback, so a change of the effective value raises
 * AlignmentChanged, and PreviewValue gives the subclass's text for the current value.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf
{
    ///<inheritdoc cref="IAlignmentEditor"/>
    public abstract class AlignmentBaseControl : UserControl, Core.IAlignmentEditor
    {
        #region Methods
        /// <summary>
        /// The as-cast with ?. ignores any owner that is not an AlignmentBaseControl.
        /// </summary>
        protected internal static void AlignmentChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs) =>
            (dependencyObject as AlignmentBaseControl)?.OnAlignmentChanged();

        protected virtual void OnAlignmentChanged() =>
            AlignmentChanged?.Invoke(this, new EventArgs());
        #endregion

        public event EventHandler<EventArgs> AlignmentChanged;
        public abstract string PreviewValue();
    }
}
