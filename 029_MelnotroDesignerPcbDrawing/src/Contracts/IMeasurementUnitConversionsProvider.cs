/*
 * Declares the geometric tolerance Modifier values and a provider that parses and formats lengths
 * and angles in measurement systems.
 */
using PCB;
using System.Windows;
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public enum Modifier
    {
        /// <summary>
        /// None has an empty Description; every other member carries a one-letter Description and a
        /// Y14Symbol character attribute.
        /// </summary>
        [Description("")]
        None,
        [Description("M"), Y14Symbol('Ì')]
        AtMaximumMaterialCondition,
        [Description("L"), Y14Symbol('Ë')]
        AtLeastMaterialCondition,
        [Description("P"), Y14Symbol('Î')]
        ProjectedToleranceZone,
        [Description("F"), Y14Symbol('Å')]
        FreeState,
        [Description("T"), Y14Symbol('Ò')]
        TangentPlane,
        [Description("I"), Y14Symbol('È')]
        Independency,
    }

    /// <summary>
    /// Also exposes the current measurement system and a component composition service.
    /// </summary>
    public interface IMeasurementUnitConversionsProvider
    {
        MeasurementSystem CurrentMeasurementSystem { get; }

        double ParseAngle(string str);

        double ParseLength(string str, MeasurementSystem defaultSystem);
        bool TryParseLength(string str, MeasurementSystem defaultSystem, out double value);

        string ToLengthString(double value, MeasurementSystem system, bool trimTrailingZeros = false);
        string ToAngleString(double value);
        IComponentCompositionService ComponentCompositionService { get; }
    }
}
