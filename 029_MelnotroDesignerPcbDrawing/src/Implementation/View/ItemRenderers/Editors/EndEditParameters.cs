/*
 * Tells an editor whether its edit ends as a forced cancel, as when EditorManager unwinds.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors;

internal class EndEditParameters : IEndEditParameters
{
    public EndEditParameters(bool forceCancel)
    {
        ForceCancel = forceCancel;
    }

    public bool ForceCancel { get; }
}
