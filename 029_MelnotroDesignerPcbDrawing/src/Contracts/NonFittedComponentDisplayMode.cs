/*
 * Display modes for non-fitted components; there is no DefaultValue attribute, and Hide is the
 * zero value.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public enum NonFittedComponentDisplayMode
    {
        [Description("Hide")]
        Hide,

        [Description("Draw mesh box")]
        MeshBox,

        [Description("Draw cross")]
        Cross,
    }
}
