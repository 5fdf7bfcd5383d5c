namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Provides means for processing geometric shapes, such as converting geometric shapes between
    /// LUP vs ABP coordinate systems, calculating the bounding board rectangle, etc.
    /// </summary>
    public interface IDesignShapeService
    {
        /// <summary>
        /// Processes the supplied shape by simplifying it, converting it to LUP, etc.
        /// </summary>
        GeometricShape PreprocessShape(GeometricShape shape);
    }
}
