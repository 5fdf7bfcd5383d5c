using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class ElectricConductance
    {
        /// <summary>
        /// <see cref="ElectricConductanceUnit.Siemens"/>
        /// </summary>
        public static readonly ElectricConductanceValue Siemens = new(1.0, ElectricConductanceUnit.Siemens);

        /// <summary>
        /// <see cref="ElectricConductanceUnit.Millisiemens"/>
        /// </summary>
        public static readonly ElectricConductanceValue Millisiemens = new(1.0, ElectricConductanceUnit.Millisiemens);

        /// <summary>
        /// <see cref="ElectricConductanceUnit.Microsiemens"/>
        /// </summary>
        public static readonly ElectricConductanceValue Microsiemens = new(1.0, ElectricConductanceUnit.Microsiemens);

        /// <summary>
        /// <see cref="ElectricConductanceUnit.Nanosiemens"/>
        /// </summary>
        public static readonly ElectricConductanceValue Nanosiemens = new(1.0, ElectricConductanceUnit.Nanosiemens);

        /// <summary>
        /// <see cref="ElectricConductanceUnit.Picosiemens"/>
        /// </summary>
        public static readonly ElectricConductanceValue Picosiemens = new(1.0, ElectricConductanceUnit.Picosiemens);

        /// <summary>
        /// <see cref="ElectricConductanceUnit.Femtosiemens"/>
        /// </summary>
        public static readonly ElectricConductanceValue Femtosiemens = new(1.0, ElectricConductanceUnit.Femtosiemens);

        /// <summary>
        /// <see cref="ElectricConductanceUnit.Kilosiemens"/>
        /// </summary>
        public static readonly ElectricConductanceValue Kilosiemens = new(1.0, ElectricConductanceUnit.Kilosiemens);

        /// <summary>
        /// <see cref="ElectricConductanceUnit.Megasiemens"/>
        /// </summary>
        public static readonly ElectricConductanceValue Megasiemens = new(1.0, ElectricConductanceUnit.Megasiemens);

        /// <summary>
        /// <see cref="ElectricConductanceUnit.Gigasiemens"/>
        /// </summary>
        public static readonly ElectricConductanceValue Gigasiemens = new(1.0, ElectricConductanceUnit.Gigasiemens);

        /// <summary>
        /// <see cref="ElectricConductanceUnit.Terasiemens"/>
        /// </summary>
        public static readonly ElectricConductanceValue Terasiemens = new(1.0, ElectricConductanceUnit.Terasiemens);
    }
}
