using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Implémente l'unité de tension électrique Nanovolt.
    /// </summary>
    internal class ElectricVoltageNanovoltUnit : DimUnit
    {
        /// <summary>
        /// Instance unique de l'unité Nanovolt.
        /// </summary>
        public static readonly ElectricVoltageNanovoltUnit Instance = new ElectricVoltageNanovoltUnit();

        /// <summary>
        /// Le constructeur est privé pour imposer le singleton.
        /// </summary>
        private ElectricVoltageNanovoltUnit() { }

        /// <summary>
        /// Nom de l'unité.
        /// </summary>
        public override string Name => "Nanovolt";

        /// <summary>
        /// Identifiant de l'unité.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.ElectricVoltage,
            UnitId = -9
        };

        /// <summary>
        /// Type de la valeur associée.
        /// </summary>
        public override Type ValueType => typeof(ElectricVoltageNanovoltValue);

        /// <summary>
        /// Système d'unités (SI).
        /// </summary>
        public override UnitSystem System => UnitSystem.SI;

        /// <summary>
        /// Dimension de l'unité.
        /// </summary>
        public override Dimension Dimension => Dimension.ElectricVoltage;

        /// <summary>
        /// Indique si cette unité est standard.
        /// </summary>
        public override bool IsStandard => false;

        /// <summary>
        /// Désignation de l'unité.
        /// </summary>
        public override string Designator => "nV";

        /// <summary>
        /// Patterns pour l'input de la désignation.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||nV" };

        /// <summary>
        /// Unité de base associée.
        /// </summary>
        public override IDimUnit BaseUnit => ElectricVoltageVoltUnit.Instance;

        /// <summary>
        /// Conversion depuis l'unité de base.
        /// </summary>
        public override decimal Scale => 1e-9m;

        /// <summary>
        /// Conversion depuis l'unité de base.
        /// </summary>
        public override decimal Offset => 0.0m;

        /// <summary>
        /// Ordre d'affichage par défaut.
        /// </summary>
        public override int DefaultOrdering => 3;

        /// <summary>
        /// Retourne la désignation affichée selon la culture courante.
        /// </summary>
        /// <param name="cultureInfo">Culture utilisée.</param>
        /// <returns>La désignation affichée.</returns>
        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            // Only the exact InvariantCulture instance yields the raw "nV", which keeps
            // culture-neutral output equal to the "||nV" pattern. Every other culture goes through
            // resources.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                // Designator and the DesPatterns text must change together so that invariant
                // output still parses to this unit.
                return Designator;
            }

            // Null falls back to DimPreferences.ActualCurrentCulture. Scale 1e-9 means 7 nV is
            // 0.000000007 V. Decimal holds this exactly, with no binary rounding.
            return ResourceManager.GetString(
                "DimensionalUnits_Dimensions_ElectricVoltage_Units_Nanovolt_DisplayDesignator",
                cultureInfo ?? DimPreferences.ActualCurrentCulture);
        }
    }
}
