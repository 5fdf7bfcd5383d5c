namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    /// <summary>
    /// Element items held by a document item, found by name.
    /// </summary>
    public interface IElementItemCollection : IChildItemCollection<IElementItemCollection, IElementItem>
    {
        /// <summary>
        /// The child with this name, or null.
        /// </summary>
        IElementItem this[string key] { get; }
    }
}
