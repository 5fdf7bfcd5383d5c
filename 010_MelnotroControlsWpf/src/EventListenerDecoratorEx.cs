/*
 * Extends a DevExpress bar event listener decorator so that attaching it to a bar name scope also
 * detaches its message filter.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Bars.Native;

namespace Melnotro.Controls.Wpf
{
    public class EventListenerDecoratorEx : EventListenerDecorator, IBarNameScopeDecorator
    {
        void IBarNameScopeDecorator.Attach(BarNameScope scope)
        {
            base.Attach(scope);

            DetachMessageFilter();
        }
        void IBarNameScopeDecorator.Detach() => base.Detach();
    }
}
