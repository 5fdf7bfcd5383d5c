/*
 * Gives a decorator and a content presenter their own UI Automation peer. The peer reports the
 * owner's runtime class name and a control type that is Group unless
 * AutomationGroup.AutomationControlType sets another.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf
{
    public class AutomationGroup : Decorator
    {
        protected override AutomationPeer OnCreateAutomationPeer() =>
            new GenericAutomationPeer(this, AutomationControlType);

        /// <summary>
        /// This is a plain property, not a dependency property, and its value is copied into the
        /// peer when the peer is created.
        /// </summary>
        public AutomationControlType AutomationControlType { get; set; } = AutomationControlType.Group;
    }

    public class AutomationGroupContentPresenter : ContentPresenter
    {
        protected override AutomationPeer OnCreateAutomationPeer() =>
            new GenericAutomationPeer(this);
    }

    public class GenericAutomationPeer(FrameworkElement owner, AutomationControlType type)
        : FrameworkElementAutomationPeer(owner)
    {
        public GenericAutomationPeer(FrameworkElement owner)
            : this(owner, AutomationControlType.Group)
        {
        }

        /// <summary>
        /// Reports the runtime type, so a subclass is named as itself, not as the base class.
        /// </summary>
        protected override string GetClassNameCore() =>
            Owner.GetType().Name;

        protected override AutomationControlType GetAutomationControlTypeCore() =>
            type;
    }
}
