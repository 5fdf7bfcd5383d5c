namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers
{
    /// <summary>
    /// Provides a model for internal plane layers
    /// </summary>
    public interface IInternalPlaneLayer
    {
        /// <summary>
        /// Reports whether the plane layer is poured.
        /// </summary>
        bool GetIsPoured();
    }
}
