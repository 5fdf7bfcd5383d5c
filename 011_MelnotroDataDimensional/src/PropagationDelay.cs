using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class PropagationDelay
    {
        /// <summary>
        /// <see cref="PropagationDelayUnit.SecondPerMetre"/>
        /// </summary>
        public static readonly PropagationDelayValue SecondPerMetre = new(1.0, PropagationDelayUnit.SecondPerMetre);

        /// <summary>
        /// <see cref="PropagationDelayUnit.SecondPerInch"/>
        /// </summary>
        public static readonly PropagationDelayValue SecondPerInch = new(1.0, PropagationDelayUnit.SecondPerInch);
        
        /// <summary>
        /// <see cref="PropagationDelayUnit.MillisecondPerMetre"/>
        /// </summary>
        public static readonly PropagationDelayValue MillisecondPerMetre = new(1.0, PropagationDelayUnit.MillisecondPerMetre);

        /// <summary>
        /// <see cref="PropagationDelayUnit.MicrosecondPerMetre"/>
        /// </summary>
        public static readonly PropagationDelayValue MicrosecondPerMetre = new(1.0, PropagationDelayUnit.MicrosecondPerMetre);

        /// <summary>
        /// <see cref="PropagationDelayUnit.NanosecondPerMetre"/>
        /// </summary>
        public static readonly PropagationDelayValue NanosecondPerMetre = new(1.0, PropagationDelayUnit.NanosecondPerMetre);

        /// <summary>
        /// <see cref="PropagationDelayUnit.PicosecondPerMetre"/>
        /// </summary>
        public static readonly PropagationDelayValue PicosecondPerMetre = new(1.0, PropagationDelayUnit.PicosecondPerMetre);

        /// <summary>
        /// <see cref="PropagationDelayUnit.MillisecondPerInch"/>
        /// </summary>
        public static readonly PropagationDelayValue MillisecondPerInch = new(1.0, PropagationDelayUnit.MillisecondPerInch);

        /// <summary>
        /// <see cref="PropagationDelayUnit.MicrosecondPerInch"/>
        /// </summary>
        public static readonly PropagationDelayValue MicrosecondPerInch = new(1.0, PropagationDelayUnit.MicrosecondPerInch);

        /// <summary>
        /// <see cref="PropagationDelayUnit.NanosecondPerInch"/>
        /// </summary>
        public static readonly PropagationDelayValue NanosecondPerInch = new(1.0, PropagationDelayUnit.NanosecondPerInch);

        /// <summary>
        /// <see cref="PropagationDelayUnit.PicosecondPerInch"/>
        /// </summary>
        public static readonly PropagationDelayValue PicosecondPerInch = new(1.0, PropagationDelayUnit.PicosecondPerInch);
    }
}
