namespace Melnotro.Designer.Mechatronic.Plugin.Common
{
    /// <summary>
    /// McadDecal type for board and solder 
    /// </summary>
    public enum McadDecalType
    {
        /// <summary>
        /// top board layer.
        /// </summary>
        BoardTop = 1,
        /// <summary>
        /// bottom board layer.
        /// </summary>
        BoardBottom = 2,
        /// <summary>
        /// top solder layer.
        /// </summary>
        SolderTop = 3,
        /// <summary>
        /// bottom solder layer.
        /// </summary>
        SolderBottom = 4
    }
}
