using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Unité Microvolt pour la dimension tension électrique.
    /// </summary>
    internal class ElectricVoltageMicrovoltUnit : DimUnit
    {
        /// <summary>
        /// Instance unique de l'unité Microvolt.
        /// </summary>
        public static readonly ElectricVoltageMicrovoltUnit Instance = new ElectricVoltageMicrovoltUnit();

        /// <summary>
        /// Le constructeur est privé pour imposer l'unicité.
        /// </summary>
        private ElectricVoltageMicrovoltUnit() { }

        /// <summary>
        /// Nom de l'unité.
        /// </summary>
        public override string Name => "Microvolt";

        /// <summary>
        /// Identifiant de l'unité.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.ElectricVoltage,
            UnitId = -6
        };

        /// <summary>
        /// Type de la valeur associée.
        /// </summary>
        public override Type ValueType => typeof(ElectricVoltageMicrovoltValue);

        /// <summary>
        /// Système d'unités SI.
        /// </summary>
        public override UnitSystem System => UnitSystem.SI;

        /// <summary>
        /// Dimension tension électrique.
        /// </summary>
        public override Dimension Dimension => Dimension.ElectricVoltage;

        /// <summary>
        /// Unité non standard.
        /// </summary>
        public override bool IsStandard => false;

        /// <summary>
        /// Désignation standard.
        /// </summary>
        public override string Designator => "uV";

        /// <summary>
        /// Patterns pour l'input de désignation.
        /// </summary>
        public override string[] DesPatterns => new string[] { "||uV" };

        /// <summary>
        /// Unité de base.
        /// </summary>
        public override IDimUnit BaseUnit => ElectricVoltageVoltUnit.Instance;

        /// <summary>
        /// Facteur de conversion.
        /// </summary>
        public override decimal Scale => 0.000001m;

        /// <summary>
        /// Offset de conversion.
        /// </summary>
        public override decimal Offset => 0.0m;

        /// <summary>
        /// Ordre de tri par défaut.
        /// </summary>
        public override int DefaultOrdering => 2;

        /// <summary>
        /// Retourne la désignation affichée selon la culture.
        /// </summary>
        /// <param name="cultureInfo">Culture utilisée.</param>
        /// <returns>Désignation affichée.</returns>
        public override string GetDisplayDesignator(CultureInfo? cultureInfo = null)
        {
            // This is a reference comparison, because CultureInfo has no == overload. The
            // invariant singleton alone returns the ASCII "uV", with no micro sign, which matches
            // the "||uV" input pattern.
            if (cultureInfo == CultureInfo.InvariantCulture)
            {
                // Using plain ASCII "u" keeps invariant text typeable and consistent with the
                // pattern. A localized form may differ.
                return Designator;
            }

            // The null-forgiving operator only silences the nullable warning; it does not change
            // the value returned. Null culture means DimPreferences.ActualCurrentCulture. Scale
            // 0.000001 means 5 uV is 0.000005 V.
            return ResourceManager.GetString(
                "DimensionalUnits_Dimensions_ElectricVoltage_Units_Microvolt_DisplayDesignator",
                cultureInfo ?? DimPreferences.ActualCurrentCulture)!;
        }
    }
}
