using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class Pressure
    {
        /// <summary>
        /// <see cref="PressureUnit.Pascal"/>
        /// </summary>
        public static readonly PressureValue Pascal = new(1.0, PressureUnit.Pascal);

        /// <summary>
        /// <see cref="PressureUnit.PoundPerSquareInch"/>
        /// </summary>
        public static readonly PressureValue PoundPerSquareInch = new(1.0, PressureUnit.PoundPerSquareInch);

        /// <summary>
        /// <see cref="PressureUnit.KilopoundPerSquareInch"/>
        /// </summary>
        public static readonly PressureValue KilopoundPerSquareInch = new(1.0, PressureUnit.KilopoundPerSquareInch);

        /// <summary>
        /// <see cref="PressureUnit.MegapoundPerSquareInch"/>
        /// </summary>
        public static readonly PressureValue MegapoundPerSquareInch = new(1.0, PressureUnit.MegapoundPerSquareInch);

        /// <summary>
        /// <see cref="PressureUnit.Bar"/>
        /// </summary>
        public static readonly PressureValue Bar = new(1.0, PressureUnit.Bar);

        /// <summary>
        /// <see cref="PressureUnit.Millipascal"/>
        /// </summary>
        public static readonly PressureValue Millipascal = new(1.0, PressureUnit.Millipascal);

        /// <summary>
        /// <see cref="PressureUnit.Micropascal"/>
        /// </summary>
        public static readonly PressureValue Micropascal = new(1.0, PressureUnit.Micropascal);

        /// <summary>
        /// <see cref="PressureUnit.Nanopascal"/>
        /// </summary>
        public static readonly PressureValue Nanopascal = new(1.0, PressureUnit.Nanopascal);

        /// <summary>
        /// <see cref="PressureUnit.Picopascal"/>
        /// </summary>
        public static readonly PressureValue Picopascal = new(1.0, PressureUnit.Picopascal);

        /// <summary>
        /// <see cref="PressureUnit.Femtopascal"/>
        /// </summary>
        public static readonly PressureValue Femtopascal = new(1.0, PressureUnit.Femtopascal);

        /// <summary>
        /// <see cref="PressureUnit.Kilopascal"/>
        /// </summary>
        public static readonly PressureValue Kilopascal = new(1.0, PressureUnit.Kilopascal);

        /// <summary>
        /// <see cref="PressureUnit.Megapascal"/>
        /// </summary>
        public static readonly PressureValue Megapascal = new(1.0, PressureUnit.Megapascal);

        /// <summary>
        /// <see cref="PressureUnit.Gigapascal"/>
        /// </summary>
        public static readonly PressureValue Gigapascal = new(1.0, PressureUnit.Gigapascal);

        /// <summary>
        /// <see cref="PressureUnit.Terapascal"/>
        /// </summary>
        public static readonly PressureValue Terapascal = new(1.0, PressureUnit.Terapascal);

        /// <summary>
        /// <see cref="PressureUnit.Millibar"/>
        /// </summary>
        public static readonly PressureValue Millibar = new(1.0, PressureUnit.Millibar);

        /// <summary>
        /// <see cref="PressureUnit.Microbar"/>
        /// </summary>
        public static readonly PressureValue Microbar = new(1.0, PressureUnit.Microbar);

        /// <summary>
        /// <see cref="PressureUnit.Nanobar"/>
        /// </summary>
        public static readonly PressureValue Nanobar = new(1.0, PressureUnit.Nanobar);

        /// <summary>
        /// <see cref="PressureUnit.Picobar"/>
        /// </summary>
        public static readonly PressureValue Picobar = new(1.0, PressureUnit.Picobar);

        /// <summary>
        /// <see cref="PressureUnit.Femtobar"/>
        /// </summary>
        public static readonly PressureValue Femtobar = new(1.0, PressureUnit.Femtobar);

        /// <summary>
        /// <see cref="PressureUnit.Kilobar"/>
        /// </summary>
        public static readonly PressureValue Kilobar = new(1.0, PressureUnit.Kilobar);

        /// <summary>
        /// <see cref="PressureUnit.Megabar"/>
        /// </summary>
        public static readonly PressureValue Megabar = new(1.0, PressureUnit.Megabar);

        /// <summary>
        /// <see cref="PressureUnit.Gigabar"/>
        /// </summary>
        public static readonly PressureValue Gigabar = new(1.0, PressureUnit.Gigabar);

        /// <summary>
        /// <see cref="PressureUnit.Terabar"/>
        /// </summary>
        public static readonly PressureValue Terabar = new(1.0, PressureUnit.Terabar);
    }
}
