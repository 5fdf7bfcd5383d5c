/*
 * Puts an optional DevExpress event listener decorator behind the service interface. Each query is
 * forwarded to the decorator, and the answer is false when no decorator was supplied.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Bars.Native;
using System;

namespace Melnotro.Controls.Wpf
{
    public class EventListenerDecoratorService : IEventListenerDecoratorService
    {
        private readonly EventListenerDecorator decorator;

        public EventListenerDecoratorService(EventListenerDecorator decorator)
        {
            this.decorator = decorator;
        }

        /// <summary>
        /// MayBe.Return reads HasWindow from the decorator and falls back to false when the
        /// decorator is null.
        /// </summary>
        public bool HasWindow => MayBe.Return(this.decorator, x => x.HasWindow, () => false);

        public bool CheckSkipEventProcessing(object sender, EventArgs e)
        {
            if (this.decorator == null)
            {
                return false;
            }

            return this.decorator.CheckSkipEventProcessing(sender, e);
        }

        /// <summary>
        /// Uses the same null fallback as the overload above and passes the scope search settings
        /// through unchanged.
        /// </summary>
        public bool CheckSkipEventProcessing(object sender, EventArgs e, ScopeSearchSettings settings)
        {
            if (this.decorator == null)
            {
                return false;
            }

            return this.decorator.CheckSkipEventProcessing(sender, e, settings);
        }
    }
}
