/*
 * Editor for one named property of type TValue that signals when a change is committed.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IPropertyEditor<TValue>
    {
        string PropertyName { get; set; }
        TValue PropertyValue { get; set; }

        event EventHandler PropertyValueChangeCommitted;
    }
}
