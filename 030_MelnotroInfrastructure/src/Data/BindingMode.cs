namespace Melnotro.Infrastructure.Data
{
    /// <summary>
    /// Direction in which a <see cref="Binding"/> copies values.
    /// </summary>
    public enum BindingMode
    {
        /// <summary>Source to target.</summary>
        OneWay,

        /// <summary>Both directions.</summary>
        TwoWay,

        /// <summary>Target to source.</summary>
        OneWayToSource,
    }
}
