/*
 * Types a collaboration component can be tagged with, with Undefined as the zero default.
 */
using System.ComponentModel;

namespace Melnotro.Designer.Mcad.InventorAddIn.Enumerations
{
    public enum CollaborationComponentType
    {
        Undefined,
        Board,
        Component,
        Layer
    }
}
