using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class MagneticFlux
    {
        /// <summary>
        /// <see cref="MagneticFluxUnit.Weber"/>
        /// </summary>
        public static readonly MagneticFluxValue Weber = new(1.0, MagneticFluxUnit.Weber);

        /// <summary>
        /// <see cref="MagneticFluxUnit.Milliweber"/>
        /// </summary>
        public static readonly MagneticFluxValue Milliweber = new(1.0, MagneticFluxUnit.Milliweber);

        /// <summary>
        /// <see cref="MagneticFluxUnit.Microweber"/>
        /// </summary>
        public static readonly MagneticFluxValue Microweber = new(1.0, MagneticFluxUnit.Microweber);

        /// <summary>
        /// <see cref="MagneticFluxUnit.Nanoweber"/>
        /// </summary>
        public static readonly MagneticFluxValue Nanoweber = new(1.0, MagneticFluxUnit.Nanoweber);

        /// <summary>
        /// <see cref="MagneticFluxUnit.Picoweber"/>
        /// </summary>
        public static readonly MagneticFluxValue Picoweber = new(1.0, MagneticFluxUnit.Picoweber);

        /// <summary>
        /// <see cref="MagneticFluxUnit.Femtoweber"/>
        /// </summary>
        public static readonly MagneticFluxValue Femtoweber = new(1.0, MagneticFluxUnit.Femtoweber);

        /// <summary>
        /// <see cref="MagneticFluxUnit.Kiloweber"/>
        /// </summary>
        public static readonly MagneticFluxValue Kiloweber = new(1.0, MagneticFluxUnit.Kiloweber);

        /// <summary>
        /// <see cref="MagneticFluxUnit.Megaweber"/>
        /// </summary>
        public static readonly MagneticFluxValue Megaweber = new(1.0, MagneticFluxUnit.Megaweber);

        /// <summary>
        /// <see cref="MagneticFluxUnit.Gigaweber"/>
        /// </summary>
        public static readonly MagneticFluxValue Gigaweber = new(1.0, MagneticFluxUnit.Gigaweber);

        /// <summary>
        /// <see cref="MagneticFluxUnit.Teraweber"/>
        /// </summary>
        public static readonly MagneticFluxValue Teraweber = new(1.0, MagneticFluxUnit.Teraweber);
    }
}
