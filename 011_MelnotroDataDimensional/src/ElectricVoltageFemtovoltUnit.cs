using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Unité de tension électrique en Femtovolt (fV).
    /// </summary>
    internal class ElectricVoltageFemtovoltUnit : DimUnit
    {
        /// <summary>
        /// Instance unique de l'unité Femtovolt.
        /// </summary>
        public static readonly ElectricVoltageFemtovoltUnit Instance = new ElectricVoltageFemtovoltUnit();

        /// <summary>
        /// Le constructeur est privé pour garantir l'unicité.
        /// </summary>
        private ElectricVoltageFemtovoltUnit() { }

        /// <summary>
        /// Nom de l'unité.
        /// </summary>
        public override string Name => "Femtovolt";

        /// <summary>
        /// Identifiant unique de l'unité.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.ElectricVoltage,
            UnitId = -15
        };

        /// <summary>
        /// Type de la valeur associée.
        /// </summary>
        public override Type ValueType => typeof(ElectricVoltageFemtovoltValue);

        /// <summary>
        /// Système d'unités (SI).
        /// </summary>
        public override UnitSystem System => UnitSystem.SI;

        /// <summary>
        /// Dimension de l'unité.
        /// </summary>
        public override Dimension Dimension => Dimension.ElectricVoltage;

        /// <summary>
        /// Indique si l'unité est standard.
        /// </summary>
        public override bool IsStandard => false;

        /// <summary>
        /// Désignation de l'unité.
        /// </summary>
        public override string Designator => "fV";

        /// <summary>
        /// Patterns acceptés pour l'input de la désignation.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||fV" };

        /// <summary>
        /// Unité de base associée.
        /// </summary>
        public override IDimUnit BaseUnit => ElectricVoltageVoltUnit.Instance;

        /// <summary>
        /// Facteur de conversion vers l'unité de base.
        /// </summary>
        public override decimal Scale => 1e-15m;

        /// <summary>
        /// Offset de conversion.
        /// </summary>
        public override decimal Offset => 0.0m;

        /// <summary>
        /// Ordre d'affichage par défaut.
        /// </summary>
        public override int DefaultOrdering => 85;

        /// <summary>
        /// Retourne la désignation affichée selon la culture.
        /// </summary>
        /// <param name="cultureInfo">Culture utilisée.</param>
        /// <returns>Désignation affichée.</returns>
        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            // The == comparison here is reference identity, since CultureInfo does not overload
            // it. So only InvariantCulture returns the raw "fV" that matches "||fV".
            if (cultureInfo == CultureInfo.InvariantCulture)
            {
                // Changing Designator alone would break the round trip between invariant output
                // and DesPatterns.
                return Designator;
            }

            // Null uses DimPreferences.ActualCurrentCulture. Scale 1e-15 means 2 fV is
            // 0.000000000000002 V. That is still well within decimal's 28 to 29 significant
            // digits.
            return ResourceManager.GetString(
                "DimensionalUnits_Dimensions_ElectricVoltage_Units_Femtovolt_DisplayDesignator",
                cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
