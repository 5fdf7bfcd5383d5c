/*
 * Turns an animation parameter into a shown or hidden state and passes that flag to a callback
 * supplied by the caller; the item starts out shown, and each Update call works out the state
 * again through BlinkController.
 */
using System;

using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Design
{
    internal class BlinkedIndicationItem : IChangeIndicationItem
    {
        private readonly BlinkController blinkController = new BlinkController();

        private readonly Action<bool> update;

        public BlinkedIndicationItem(Action<bool> update)
        {
            this.update = update;
            // The callback receives true during construction, so the item is visible before the
            // first animation tick; the callback must therefore be usable by the time the
            // constructor runs.
            UpdateMaterial();
            UpdateVisibility(true);
        }


        public void Dispose()
        {
        }

        public bool Update(double animationParameter)
        {
            var visible = blinkController.GetVisiblity(animationParameter);
            UpdateVisibility(visible);
            return false;

        }

        private void UpdateMaterial()
        {
        }

        private void UpdateVisibility(bool visible)
        {
            update.Invoke(visible);
        }
    }
}
