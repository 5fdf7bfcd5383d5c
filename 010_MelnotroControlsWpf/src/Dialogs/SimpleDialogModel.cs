/*
 * A DialogModelBase whose settings are fixed when it is built: each overridden property returns
 * the constructor argument of the same meaning, and only the title goes to the base constructor.
 */
namespace Melnotro.Controls.Wpf.Dialogs
{
    using System;

    public class SimpleDialogModel : DialogModelBase
    {
        /// <summary>
        /// By default OK is the default button, the dialog can be resized and it is not sized to
        /// its content; null sizes are passed through as they are.
        /// </summary>
        public SimpleDialogModel(
            string title,
            string settingsKey,
            double? defaultHeight,
            double? defaultWidth,
            Func<bool> canAcceptFunc,
            bool isOkButtonDefault = true,
            bool canResize = true,
            bool sizeToContent = false)
            : base(title)
        {
            SettingsKey = settingsKey;
            DefaultHeight = defaultHeight;
            DefaultWidth = defaultWidth;
            CanAcceptFunc = canAcceptFunc;
            IsOkButtonDefault = isOkButtonDefault;
            CanResize = canResize;
            IsSizeToContent = sizeToContent;
        }

        public override bool IsOkButtonDefault { get; }
        public override string SettingsKey { get; }
        public override double? DefaultHeight { get; }
        public override double? DefaultWidth { get; }
        public override Func<bool> CanAcceptFunc { get; }
        public override bool CanResize { get; }
        public override bool IsSizeToContent { get; }
    }
}
