using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Implémente l'unité de tension électrique Megavolt.
    /// </summary>
    internal class ElectricVoltageMegavoltUnit : DimUnit
    {
        /// <summary>
        /// Retourne l'instance de l'unité Megavolt.
        /// </summary>
        public static readonly ElectricVoltageMegavoltUnit Instance = new ElectricVoltageMegavoltUnit();

        /// <summary>
        /// Le constructeur est privé pour imposer le singleton.
        /// </summary>
        private ElectricVoltageMegavoltUnit() { }

        /// <summary>
        /// Nom de l'unité.
        /// </summary>
        public override string Name => "Megavolt";

        /// <summary>
        /// Identifiant de l'unité.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricVoltage, UnitId = 6 };

        /// <summary>
        /// Type de la valeur associée.
        /// </summary>
        public override Type ValueType => typeof(ElectricVoltageMegavoltValue);

        /// <summary>
        /// Système d'unités (SI pour Megavolt).
        /// </summary>
        public override UnitSystem System => UnitSystem.SI;

        /// <summary>
        /// Dimension à laquelle appartient l'unité.
        /// </summary>
        public override Dimension Dimension => Dimension.ElectricVoltage;

        /// <summary>
        /// Indique si l'unité est une unité standard.
        /// </summary>
        public override bool IsStandard => false;

        /// <summary>
        /// Désignation de l'unité.
        /// </summary>
        public override string Designator => "MV";

        /// <summary>
        /// Patterns d'input pour la désignation.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||MV" };

        /// <summary>
        /// Unité de base associée.
        /// </summary>
        public override IDimUnit BaseUnit => ElectricVoltageVoltUnit.Instance;

        /// <summary>
        /// Conversion depuis l'unité de base.
        /// </summary>
        public override decimal Scale => 1000000m;

        /// <summary>
        /// Conversion depuis l'unité de base.
        /// </summary>
        public override decimal Offset => 0.0m;

        /// <summary>
        /// Indique si l'unité ne doit pas être suggérée.
        /// </summary>
        public override bool DoNotSuggest => true;

        /// <summary>
        /// Indique si l'unité n'est pas sélectionnable automatiquement.
        /// </summary>
        public override bool DoNotAutoselect => true;

        /// <summary>
        /// Position de l'unité dans l'ordre par défaut.
        /// </summary>
        public override int DefaultOrdering => 106;

        /// <summary>
        /// Retourne la désignation affichée selon la culture.
        /// </summary>
        /// <param name="cultureInfo">Culture utilisée (null = culture actuelle).</param>
        /// <returns>Désignation affichée.</returns>
        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            // Only the exact InvariantCulture instance takes this branch. ReferenceEquals compares
            // identity, so a separately created culture with an empty name still goes to the
            // resource lookup below. Keeping the invariant output on the fixed Designator "MV"
            // gives stable text for storage and parsing that no translation can change.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                // Designator must stay equal to the text after "||" in DesPatterns, or invariant
                // output could not be read back as this unit.
                return Designator;
            }

            // A null culture falls back to DimPreferences.ActualCurrentCulture rather than the
            // thread culture. The key must match the resource entry exactly. Scale 1000000 means 2
            // MV is 2 000 000 V in the base unit.
            return ResourceManager.GetString(
                "DimensionalUnits_Dimensions_ElectricVoltage_Units_Megavolt_DisplayDesignator",
                cultureInfo ?? DimPreferences.ActualCurrentCulture
            );
        }
    }
}
