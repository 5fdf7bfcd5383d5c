namespace Melnotro.Designer.PcbDrawing.Implementation.Model.DataStructures
{
    /// <summary>
    /// A snapshot of an object's own settings, taken with GetInternalData and applied again with
    /// SetInternalData (defaults, format painter, templates).
    /// </summary>
    public interface IInternalData
    {
    }
}
