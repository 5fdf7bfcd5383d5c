using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Unité Teravolt pour la dimension tension électrique.
    /// </summary>
    internal class ElectricVoltageTeravoltUnit : DimUnit
    {
        /// <summary>
        /// Instance unique de l'unité Teravolt.
        /// </summary>
        public static readonly ElectricVoltageTeravoltUnit Instance = new ElectricVoltageTeravoltUnit();

        /// <summary>
        /// Le constructeur est privé pour imposer le singleton.
        /// </summary>
        private ElectricVoltageTeravoltUnit() { }

        /// <summary>
        /// Nom de l'unité.
        /// </summary>
        public override string Name => "Teravolt";

        /// <summary>
        /// Identifiant unique de l'unité.
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricVoltage, UnitId = 12 };

        /// <summary>
        /// Type de la valeur associée.
        /// </summary>
        public override Type ValueType => typeof(ElectricVoltageTeravoltValue);

        /// <summary>
        /// Système d'unités (SI pour Teravolt).
        /// </summary>
        public override UnitSystem System => UnitSystem.SI;

        /// <summary>
        /// Dimension à laquelle appartient l'unité.
        /// </summary>
        public override Dimension Dimension => Dimension.ElectricVoltage;

        /// <summary>
        /// Indique si l'unité est standard.
        /// </summary>
        public override bool IsStandard => false;

        /// <summary>
        /// Désignation de l'unité.
        /// </summary>
        public override string Designator => "TV";

        /// <summary>
        /// Patterns acceptés pour l'input de la désignation.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||TV" };

        /// <summary>
        /// Unité de base associée.
        /// </summary>
        public override IDimUnit BaseUnit => ElectricVoltageVoltUnit.Instance;

        /// <summary>
        /// Conversion depuis l'unité de base.
        /// </summary>
        public override decimal Scale => 1000000000000m;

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
        public override int DefaultOrdering => 112;

        /// <summary>
        /// Retourne la désignation affichée selon la culture.
        /// </summary>
        /// <param name="cultureInfo">Culture utilisée.</param>
        /// <returns>Désignation affichée.</returns>
        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            // Reference identity is tested here, not equality, so only the InvariantCulture
            // singleton returns the raw Designator "TV". This keeps culture-neutral output
            // identical to the "||TV" input pattern.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                // Changing Designator without also changing DesPatterns would make invariant
                // output unreadable as this unit.
                return Designator;
            }

            // Null means DimPreferences.ActualCurrentCulture. Scale 1000000000000 against the volt
            // means 1.5 TV is 1 500 000 000 000 V. That still fits within decimal range, whose
            // limit is about 7.9e28.
            return ResourceManager.GetString(
                "DimensionalUnits_Dimensions_ElectricVoltage_Units_Teravolt_DisplayDesignator",
                cultureInfo ?? DimPreferences.ActualCurrentCulture
            );
        }
    }
}
