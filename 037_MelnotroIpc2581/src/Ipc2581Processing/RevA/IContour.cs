namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    /// <summary>
    /// A closed outline with cutouts as written to the file (board profile, contour pads).
    /// </summary>
    public interface IContour
    {
    }
}
