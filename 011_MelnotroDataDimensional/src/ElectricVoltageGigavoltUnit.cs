using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Unité de tension électrique en Gigavolt.
    /// </summary>
    internal class ElectricVoltageGigavoltUnit : DimUnit
    {
        /// <summary>
        /// Instance unique de l'unité Gigavolt.
        /// </summary>
        public static readonly ElectricVoltageGigavoltUnit Instance = new ElectricVoltageGigavoltUnit();

        /// <summary>
        /// Constructeur privé pour garantir l'unicité.
        /// </summary>
        private ElectricVoltageGigavoltUnit() { }

        /// <summary>
        /// Nom de l'unité.
        /// </summary>
        public override string Name => "Gigavolt";

        /// <summary>
        /// Identifiant de l'unité.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.ElectricVoltage,
            UnitId = 9
        };

        /// <summary>
        /// Type de la valeur associée.
        /// </summary>
        public override Type ValueType => typeof(ElectricVoltageGigavoltValue);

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
        /// Désignation standard de l'unité.
        /// </summary>
        public override string Designator => "GV";

        /// <summary>
        /// Patterns pour l'input de la désignation.
        /// </summary>
        public override string[] DesPatterns => new[] { "||GV" };

        /// <summary>
        /// Unité de base associée.
        /// </summary>
        public override IDimUnit BaseUnit => ElectricVoltageVoltUnit.Instance;

        /// <summary>
        /// Facteur de conversion depuis l'unité de base.
        /// </summary>
        public override decimal Scale => 1000000000m;

        /// <summary>
        /// Offset de conversion.
        /// </summary>
        public override decimal Offset => 0.0m;

        /// <summary>
        /// Indique si l'unité ne doit pas être suggérée.
        /// </summary>
        public override bool DoNotSuggest => true;

        /// <summary>
        /// Indique si l'unité n'est pas sélectionnée automatiquement.
        /// </summary>
        public override bool DoNotAutoselect => true;

        /// <summary>
        /// Ordre d'affichage par défaut.
        /// </summary>
        public override int DefaultOrdering => 109;

        /// <summary>
        /// Retourne la désignation affichée selon la culture.
        /// </summary>
        /// <param name="cultureInfo">Culture utilisée.</param>
        /// <returns>Désignation affichée.</returns>
        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            // The check uses reference identity with CultureInfo.InvariantCulture, so only that
            // exact instance returns the raw Designator "GV". Every other culture, and null, goes
            // through the localized resource lookup. This keeps invariant text fixed for
            // round-tripping with the "||GV" pattern.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                // This returned value must match the DesPatterns entry so that invariant output
                // parses back to this unit.
                return Designator;
            }

            // A null culture resolves to DimPreferences.ActualCurrentCulture. The resource key
            // names this unit, and renaming either side breaks localized display. Scale 1000000000
            // against the volt means 3 GV is 3 000 000 000 V.
            return ResourceManager.GetString(
                "DimensionalUnits_Dimensions_ElectricVoltage_Units_Gigavolt_DisplayDesignator",
                cultureInfo ?? DimPreferences.ActualCurrentCulture
            );
        }
    }
}
