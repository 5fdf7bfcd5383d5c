using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class MagneticInduction
    {
        /// <summary>
        /// <see cref="MagneticInductionUnit.Tesla"/>
        /// </summary>
        public static readonly MagneticInductionValue Tesla = new(1.0, MagneticInductionUnit.Tesla);

        /// <summary>
        /// <see cref="MagneticInductionUnit.Millitesla"/>
        /// </summary>
        public static readonly MagneticInductionValue Millitesla = new(1.0, MagneticInductionUnit.Millitesla);

        /// <summary>
        /// <see cref="MagneticInductionUnit.Microtesla"/>
        /// </summary>
        public static readonly MagneticInductionValue Microtesla = new(1.0, MagneticInductionUnit.Microtesla);

        /// <summary>
        /// <see cref="MagneticInductionUnit.Nanotesla"/>
        /// </summary>
        public static readonly MagneticInductionValue Nanotesla = new(1.0, MagneticInductionUnit.Nanotesla);

        /// <summary>
        /// <see cref="MagneticInductionUnit.Picotesla"/>
        /// </summary>
        public static readonly MagneticInductionValue Picotesla = new(1.0, MagneticInductionUnit.Picotesla);

        /// <summary>
        /// <see cref="MagneticInductionUnit.Femtotesla"/>
        /// </summary>
        public static readonly MagneticInductionValue Femtotesla = new(1.0, MagneticInductionUnit.Femtotesla);

        /// <summary>
        /// <see cref="MagneticInductionUnit.Kilotesla"/>
        /// </summary>
        public static readonly MagneticInductionValue Kilotesla = new(1.0, MagneticInductionUnit.Kilotesla);

        /// <summary>
        /// <see cref="MagneticInductionUnit.Megatesla"/>
        /// </summary>
        public static readonly MagneticInductionValue Megatesla = new(1.0, MagneticInductionUnit.Megatesla);

        /// <summary>
        /// <see cref="MagneticInductionUnit.Gigatesla"/>
        /// </summary>
        public static readonly MagneticInductionValue Gigatesla = new(1.0, MagneticInductionUnit.Gigatesla);

        /// <summary>
        /// <see cref="MagneticInductionUnit.Teratesla"/>
        /// </summary>
        public static readonly MagneticInductionValue Teratesla = new(1.0, MagneticInductionUnit.Teratesla);
    }
}
