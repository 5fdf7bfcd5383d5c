using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class LuminousFlux
    {
        /// <summary>
        /// <see cref="LuminousFluxUnit.Lumen"/>
        /// </summary>
        public static readonly LuminousFluxValue Lumen = new(1.0, LuminousFluxUnit.Lumen);

        /// <summary>
        /// <see cref="LuminousFluxUnit.Millilumen"/>
        /// </summary>
        public static readonly LuminousFluxValue Millilumen = new(1.0, LuminousFluxUnit.Millilumen);

        /// <summary>
        /// <see cref="LuminousFluxUnit.Microlumen"/>
        /// </summary>
        public static readonly LuminousFluxValue Microlumen = new(1.0, LuminousFluxUnit.Microlumen);

        /// <summary>
        /// <see cref="LuminousFluxUnit.Nanolumen"/>
        /// </summary>
        public static readonly LuminousFluxValue Nanolumen = new(1.0, LuminousFluxUnit.Nanolumen);

        /// <summary>
        /// <see cref="LuminousFluxUnit.Picolumen"/>
        /// </summary>
        public static readonly LuminousFluxValue Picolumen = new(1.0, LuminousFluxUnit.Picolumen);

        /// <summary>
        /// <see cref="LuminousFluxUnit.Femtolumen"/>
        /// </summary>
        public static readonly LuminousFluxValue Femtolumen = new(1.0, LuminousFluxUnit.Femtolumen);

        /// <summary>
        /// <see cref="LuminousFluxUnit.Kilolumen"/>
        /// </summary>
        public static readonly LuminousFluxValue Kilolumen = new(1.0, LuminousFluxUnit.Kilolumen);

        /// <summary>
        /// <see cref="LuminousFluxUnit.Megalumen"/>
        /// </summary>
        public static readonly LuminousFluxValue Megalumen = new(1.0, LuminousFluxUnit.Megalumen);

        /// <summary>
        /// <see cref="LuminousFluxUnit.Gigalumen"/>
        /// </summary>
        public static readonly LuminousFluxValue Gigalumen = new(1.0, LuminousFluxUnit.Gigalumen);

        /// <summary>
        /// <see cref="LuminousFluxUnit.Teralumen"/>
        /// </summary>
        public static readonly LuminousFluxValue Teralumen = new(1.0, LuminousFluxUnit.Teralumen);
    }
}
