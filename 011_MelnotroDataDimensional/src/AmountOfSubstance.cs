using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class AmountOfSubstance
    {
        /// <summary>
        /// <see cref="AmountOfSubstanceUnit.Mol"/>
        /// </summary>
        public static readonly AmountOfSubstanceValue Mol = new(1.0, AmountOfSubstanceUnit.Mol);

        /// <summary>
        /// <see cref="AmountOfSubstanceUnit.Millimol"/>
        /// </summary>
        public static readonly AmountOfSubstanceValue Millimol = new(1.0, AmountOfSubstanceUnit.Millimol);

        /// <summary>
        /// <see cref="AmountOfSubstanceUnit.Micromol"/>
        /// </summary>
        public static readonly AmountOfSubstanceValue Micromol = new(1.0, AmountOfSubstanceUnit.Micromol);

        /// <summary>
        /// <see cref="AmountOfSubstanceUnit.Nanomol"/>
        /// </summary>
        public static readonly AmountOfSubstanceValue Nanomol = new(1.0, AmountOfSubstanceUnit.Nanomol);

        /// <summary>
        /// <see cref="AmountOfSubstanceUnit.Picomol"/>
        /// </summary>
        public static readonly AmountOfSubstanceValue Picomol = new(1.0, AmountOfSubstanceUnit.Picomol);

        /// <summary>
        /// <see cref="AmountOfSubstanceUnit.Femtomol"/>
        /// </summary>
        public static readonly AmountOfSubstanceValue Femtomol = new(1.0, AmountOfSubstanceUnit.Femtomol);

        /// <summary>
        /// <see cref="AmountOfSubstanceUnit.Kilomol"/>
        /// </summary>
        public static readonly AmountOfSubstanceValue Kilomol = new(1.0, AmountOfSubstanceUnit.Kilomol);

        /// <summary>
        /// <see cref="AmountOfSubstanceUnit.Megamol"/>
        /// </summary>
        public static readonly AmountOfSubstanceValue Megamol = new(1.0, AmountOfSubstanceUnit.Megamol);

        /// <summary>
        /// <see cref="AmountOfSubstanceUnit.Gigamol"/>
        /// </summary>
        public static readonly AmountOfSubstanceValue Gigamol = new(1.0, AmountOfSubstanceUnit.Gigamol);

        /// <summary>
        /// <see cref="AmountOfSubstanceUnit.Teramol"/>
        /// </summary>
        public static readonly AmountOfSubstanceValue Teramol = new(1.0, AmountOfSubstanceUnit.Teramol);
    }
}
