using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class ElectricCharge
    {
        /// <summary>
        /// <see cref="ElectricChargeUnit.Coulomb"/>
        /// </summary>
        public static readonly ElectricChargeValue Coulomb = new(1.0, ElectricChargeUnit.Coulomb);

        /// <summary>
        /// <see cref="ElectricChargeUnit.Millicoulomb"/>
        /// </summary>
        public static readonly ElectricChargeValue Millicoulomb = new(1.0, ElectricChargeUnit.Millicoulomb);

        /// <summary>
        /// <see cref="ElectricChargeUnit.Microcoulomb"/>
        /// </summary>
        public static readonly ElectricChargeValue Microcoulomb = new(1.0, ElectricChargeUnit.Microcoulomb);

        /// <summary>
        /// <see cref="ElectricChargeUnit.Nanocoulomb"/>
        /// </summary>
        public static readonly ElectricChargeValue Nanocoulomb = new(1.0, ElectricChargeUnit.Nanocoulomb);

        /// <summary>
        /// <see cref="ElectricChargeUnit.Picocoulomb"/>
        /// </summary>
        public static readonly ElectricChargeValue Picocoulomb = new(1.0, ElectricChargeUnit.Picocoulomb);

        /// <summary>
        /// <see cref="ElectricChargeUnit.Femtocoulomb"/>
        /// </summary>
        public static readonly ElectricChargeValue Femtocoulomb = new(1.0, ElectricChargeUnit.Femtocoulomb);

        /// <summary>
        /// <see cref="ElectricChargeUnit.Kilocoulomb"/>
        /// </summary>
        public static readonly ElectricChargeValue Kilocoulomb = new(1.0, ElectricChargeUnit.Kilocoulomb);

        /// <summary>
        /// <see cref="ElectricChargeUnit.Megacoulomb"/>
        /// </summary>
        public static readonly ElectricChargeValue Megacoulomb = new(1.0, ElectricChargeUnit.Megacoulomb);

        /// <summary>
        /// <see cref="ElectricChargeUnit.Gigacoulomb"/>
        /// </summary>
        public static readonly ElectricChargeValue Gigacoulomb = new(1.0, ElectricChargeUnit.Gigacoulomb);

        /// <summary>
        /// <see cref="ElectricChargeUnit.Teracoulomb"/>
        /// </summary>
        public static readonly ElectricChargeValue Teracoulomb = new(1.0, ElectricChargeUnit.Teracoulomb);
    }
}
