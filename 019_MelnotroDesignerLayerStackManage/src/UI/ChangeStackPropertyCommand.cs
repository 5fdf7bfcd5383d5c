/*
 * Reflection-based property change aimed at the substack in Stack, so PropertyName must name a
 * public instance property of its runtime type.
 */
using System;
using System.Collections.Generic;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.UI
{
    internal class ChangeStackPropertyCommand : ChangeObjectPropertyCommandBase
    {
        public LayerSubstack Stack { get; set; }
        protected override object Object
        {
            get { return Stack; }
        }
    }
}
