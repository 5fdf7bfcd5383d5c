using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Implémente l'unité de tension électrique Picovolt pour le dimension ElectricVoltage.
    /// </summary>
    internal class ElectricVoltagePicovoltUnit : DimUnit
    {
        /// <summary>
        /// L'instance unique de l'unité Picovolt.
        /// </summary>
        public static readonly ElectricVoltagePicovoltUnit Instance = new ElectricVoltagePicovoltUnit();

        /// <summary>
        /// Le constructeur est privé pour imposer l'utilisation via l'instance statique.
        /// </summary>
        private ElectricVoltagePicovoltUnit() { }

        /// <summary>
        /// Retourne le nom de l'unité.
        /// </summary>
        public override string Name => "Picovolt";

        /// <summary>
        /// Retourne l'identifiant de l'unité.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricVoltage, UnitId = -12 };

        /// <summary>
        /// Retourne le type de valeur associée à l'unité.
        /// </summary>
        public override Type ValueType => typeof(ElectricVoltagePicovoltValue);

        /// <summary>
        /// Retourne le système d'unités (SI pour l'unité Picovolt).
        /// </summary>
        public override UnitSystem System => UnitSystem.SI;

        /// <summary>
        /// Retourne la dimension associée (ElectricVoltage).
        /// </summary>
        public override Dimension Dimension => Dimension.ElectricVoltage;

        /// <summary>
        /// Indique si l'unité est standard (Picovolt n'est pas standard).
        /// </summary>
        public override bool IsStandard => false;

        /// <summary>
        /// Retourne la désignation de l'unité.
        /// </summary>
        public override string Designator => "pV";

        /// <summary>
        /// Retourne les patterns d'input pour la désignation.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||pV" };

        /// <summary>
        /// Retourne l'unité de base (Volt).
        /// </summary>
        public override IDimUnit BaseUnit => ElectricVoltageVoltUnit.Instance;

        /// <summary>
        /// Retourne l'échelle de conversion.
        /// </summary>
        public override decimal Scale => 1e-12m;

        /// <summary>
        /// Retourne l'offset de conversion.
        /// </summary>
        public override decimal Offset => 0.0m;

        /// <summary>
        /// Retourne l'ordre d'affichage par défaut.
        /// </summary>
        public override int DefaultOrdering => 88;

        /// <summary>
        /// Retourne la désignation affichée en fonction de la culture.
        /// </summary>
        /// <param name="cultureInfo">La culture à utiliser (optionnel).</param>
        /// <returns>La désignation affichée.</returns>
        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            // Reference identity with the invariant singleton selects the raw "pV". Any other
            // culture object, including null, uses the resource text.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                // This must stay in step with "||pV" so that invariant output is accepted as input
                // for this unit.
                return Designator;
            }

            // Null culture means DimPreferences.ActualCurrentCulture. Scale 1e-12 means 4 pV is
            // 0.000000000004 V. DefaultOrdering 88 places small prefixes between the everyday
            // units and the large ones.
            return ResourceManager.GetString(
                "DimensionalUnits_Dimensions_ElectricVoltage_Units_Picovolt_DisplayDesignator",
                cultureInfo ?? DimPreferences.ActualCurrentCulture
            );
        }
    }
}
