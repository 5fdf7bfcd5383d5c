using System.ComponentModel;
using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataSource;          // We work with Data Sources or Providers for Entities.
    using DataContracts;       // The Entities are always defined relative to a Data Contract

    // A DataSource.EnumSource is a static list of literal values that don't change.

    [EnumType("02e28494-1f5b-3817-53e3-8a4128f8ac9f")]
    public static class EFoilLayerMaterialWeight
    {
        /// <summary>
        /// The descriptions are the fraction labels shown to users, while the parsed values are
        /// decimals. 1/3oz is stored as 0.33oz, so it will not round-trip exactly against a
        /// computed third.
        /// </summary>
        [Description( "1/8oz")]      public static readonly MassOunceValue EnumValue0 = MassOunceValue.Parse( "0.125oz");
        [Description( "1/4oz")]      public static readonly MassOunceValue EnumValue1 = MassOunceValue.Parse(  "0.25oz");
        [Description( "1/3oz")]      public static readonly MassOunceValue EnumValue2 = MassOunceValue.Parse(  "0.33oz");
        [Description( "1/2oz")]      public static readonly MassOunceValue EnumValue3 = MassOunceValue.Parse(   "0.5oz");
        /// <summary>
        /// The values run in ascending order from EnumValue0 to EnumValue6. Callers may rely on the
        /// index order, so insert a new weight in place rather than appending it out of order.
        /// </summary>
        [Description(   "1oz")]      public static readonly MassOunceValue EnumValue4 = MassOunceValue.Parse(     "1oz");
        [Description(   "2oz")]      public static readonly MassOunceValue EnumValue5 = MassOunceValue.Parse(     "2oz");
        [Description(   "3oz")]      public static readonly MassOunceValue EnumValue6 = MassOunceValue.Parse(     "3oz");
    }
}
