using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Designer.Mechatronic.Plugin.Infrastructure
{
    /// <summary>
    /// ItemsControl, which uses ContentControl instead of ContentPresenter to show the items. Otherwise it behaves nearly completely
    /// the same way as normal ItemsControl.
    /// </summary>
    public class ContentControlItemsControl : ItemsControl
    {
        #region protected overridden methods

        /// <summary>
        /// Each item goes in a ContentControl, so item styles and templates that target
        /// ContentControl apply to it.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ContentControl();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            // Every item is wrapped, even items that are already UI elements.
            return false;
        }

        #endregion
    }
}
