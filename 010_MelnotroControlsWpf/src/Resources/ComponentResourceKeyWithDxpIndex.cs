/*
 * Extends WPF's ComponentResourceKey with a read-only integer DxpIndex that is fixed when the key
 * is constructed.
 */
using System;
using System.Windows;

namespace Melnotro.Controls.Wpf.Resources
{
    public class ComponentResourceKeyWithDxpIndex : ComponentResourceKey
    {
        /// <summary>
        /// The inherited equality checks do not compare this value, because Equals is not
        /// overridden here.
        /// </summary>
        public int DxpIndex { get; }

        public ComponentResourceKeyWithDxpIndex( Type typeInTargetAssembly, object resourceId, int dxpIndex) : base(typeInTargetAssembly, resourceId)
        {
            DxpIndex = dxpIndex;
        }
    }
}
