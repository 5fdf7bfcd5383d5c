/*
 * Change callback for ISelector that passes the sender together with the added and removed items.
 */
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    public delegate void DelegateItemsChanged<T>(ISelector<T> sender, IEnumerable<T> added, IEnumerable<T> removed);
}
