namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
    /// <summary>
    /// Enum defining the feature operations that are available.
    /// </summary>
    public enum FusionFeatureOperation
    {
        /// <summary>
        /// Join geometries to each other
        /// </summary>
        Join,
        /// <summary>
        /// Subtract geometries from each other
        /// </summary>
        Cut,
        /// <summary>
        /// Intersect the bodies and keep the overlapping region
        /// </summary>
        Intersect,
        /// <summary>
        /// Create a new Body
        /// </summary>
        NewBody,
        /// <summary>
        /// Create a new Component 
        /// </summary>
        NewComponent
    }
}
