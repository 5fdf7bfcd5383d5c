using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Implémente l'unité de tension électrique Millivolt.
    /// </summary>
    internal class ElectricVoltageMillivoltUnit : DimUnit
    {
        /// <summary>
        /// Instance unique de l'unité Millivolt.
        /// </summary>
        public static readonly ElectricVoltageMillivoltUnit Instance = new ElectricVoltageMillivoltUnit();

        /// <summary>
        /// Le constructeur est privé pour garantir l'unicité.
        /// </summary>
        private ElectricVoltageMillivoltUnit() { }

        /// <summary>
        /// Nom de l'unité.
        /// </summary>
        public override string Name => "Millivolt";

        /// <summary>
        /// Identifiant de l'unité.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.ElectricVoltage,
            UnitId = -3
        };

        /// <summary>
        /// Type de la valeur associée.
        /// </summary>
        public override Type ValueType => typeof(ElectricVoltageMillivoltValue);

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
        public override string Designator => "mV";

        /// <summary>
        /// Patterns pour les désignations acceptées.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||mV" };

        /// <summary>
        /// Unité de base associée.
        /// </summary>
        public override IDimUnit BaseUnit => ElectricVoltageVoltUnit.Instance;

        /// <summary>
        /// Facteur de conversion vers l'unité de base.
        /// </summary>
        public override decimal Scale => 0.001m;

        /// <summary>
        /// Offset de conversion.
        /// </summary>
        public override decimal Offset => 0.0m;

        /// <summary>
        /// Ordre d'affichage par défaut.
        /// </summary>
        public override int DefaultOrdering => 1;

        /// <summary>
        /// Retourne la désignation affichée selon la culture.
        /// </summary>
        /// <param name="cultureInfo">Culture utilisée.</param>
        /// <returns>Désignation affichée.</returns>
        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            // Here == is used, but CultureInfo does not overload ==, so this is still a reference
            // comparison and behaves the same as ReferenceEquals in the sibling units. Only the
            // invariant singleton gets the raw "mV".
            if (cultureInfo == CultureInfo.InvariantCulture)
            {
                // The lower-case "m" is significant: "MV" is the megavolt Designator, so invariant
                // text depends on case to tell the two units apart.
                return Designator;
            }

            // A null culture uses DimPreferences.ActualCurrentCulture. Scale 0.001 means 250 mV is
            // 0.25 V. DefaultOrdering is 1 here, while the large prefixes sit above 100.
            return ResourceManager.GetString(
                "DimensionalUnits_Dimensions_ElectricVoltage_Units_Millivolt_DisplayDesignator",
                cultureInfo ?? DimPreferences.ActualCurrentCulture
            );
        }
    }
}
