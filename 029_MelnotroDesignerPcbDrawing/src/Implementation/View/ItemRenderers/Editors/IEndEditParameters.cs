/*
 * End-of-edit input holding ForceCancel, passed to EndEdit and to RequestToEnd.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors
{
    public interface IEndEditParameters
    {
        bool ForceCancel { get; }
    }
}
