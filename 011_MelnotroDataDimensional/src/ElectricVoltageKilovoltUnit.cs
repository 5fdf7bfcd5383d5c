using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Unité de tension électrique en Kilovolt.
    /// </summary>
    internal class ElectricVoltageKilovoltUnit : DimUnit
    {
        /// <summary>
        /// Instance unique de l'unité Kilovolt.
        /// </summary>
        public static readonly ElectricVoltageKilovoltUnit Instance = new ElectricVoltageKilovoltUnit();

        /// <summary>
        /// Le constructeur est privé pour imposer l'unicité.
        /// </summary>
        private ElectricVoltageKilovoltUnit() { }

        /// <summary>
        /// Nom de l'unité.
        /// </summary>
        public override string Name => "Kilovolt";

        /// <summary>
        /// Identifiant de l'unité.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.ElectricVoltage,
            UnitId = 3
        };

        /// <summary>
        /// Type de la valeur.
        /// </summary>
        public override Type ValueType => typeof(ElectricVoltageKilovoltValue);

        /// <summary>
        /// Système d'unités.
        /// </summary>
        public override UnitSystem System => UnitSystem.SI;

        /// <summary>
        /// Dimension.
        /// </summary>
        public override Dimension Dimension => Dimension.ElectricVoltage;

        /// <summary>
        /// Indique si l'unité est standard.
        /// </summary>
        public override bool IsStandard => false;

        /// <summary>
        /// Désignation de l'unité.
        /// </summary>
        public override string Designator => "kV";

        /// <summary>
        /// Patterns pour l'input de la désignation.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||kV" };

        /// <summary>
        /// Unité de base associée.
        /// </summary>
        public override IDimUnit BaseUnit => ElectricVoltageVoltUnit.Instance;

        /// <summary>
        /// Conversion depuis l'unité de base.
        /// </summary>
        public override decimal Scale => 1000m;

        /// <summary>
        /// Offset de conversion.
        /// </summary>
        public override decimal Offset => 0.0m;

        /// <summary>
        /// Position de l'unité dans l'ordre par défaut.
        /// </summary>
        public override int DefaultOrdering => 4;

        /// <summary>
        /// Retourne la désignation affichée selon la culture.
        /// </summary>
        /// <param name="cultureInfo">Culture utilisée.</param>
        /// <returns>La désignation affichée.</returns>
        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            // Only the InvariantCulture singleton, compared by reference, returns the raw "kV".
            // This keeps neutral output identical to the "||kV" input pattern.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                // The lower-case "k" must stay in step with the DesPatterns entry so that
                // invariant text parses back to kilovolt.
                return Designator;
            }

            // A null culture uses DimPreferences.ActualCurrentCulture. Scale 1000 means 11 kV is
            // 11 000 V. DefaultOrdering 4 keeps it with the common voltage units.
            return ResourceManager.GetString(
                "DimensionalUnits_Dimensions_ElectricVoltage_Units_Kilovolt_DisplayDesignator",
                cultureInfo ?? DimPreferences.ActualCurrentCulture
            );
        }
    }
}
