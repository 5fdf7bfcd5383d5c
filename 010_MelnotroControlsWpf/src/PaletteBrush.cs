/*
 * Pairs a display name with a brush, both fixed at construction; the static list holds ten such
 * pairs in a fixed order and is built once, when the type is first used.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// A named brush of the ColorPicker's palette. Palettes is the default palette every picker
    /// shows.
    /// </summary>
    public class PaletteBrush
    {
        /// <summary>
        /// The entries reuse the shared, frozen Brushes instances, so they cannot be modified and
        /// can be used from any thread.
        /// </summary>
        public static readonly IEnumerable<PaletteBrush> Palettes = new List<PaletteBrush>
        {
            new PaletteBrush("Black", Brushes.Black),
            new PaletteBrush("White", Brushes.White),
            new PaletteBrush("Gray", Brushes.Gray),
            new PaletteBrush("Red", Brushes.Red),
            new PaletteBrush("Orange", Brushes.Orange),
            new PaletteBrush("Yellow", Brushes.Yellow),
            new PaletteBrush("Green", Brushes.Green),
            new PaletteBrush("Cyan", Brushes.Cyan),
            new PaletteBrush("Blue", Brushes.Blue),
            new PaletteBrush("Magenta", Brushes.Magenta),
        };

        public PaletteBrush(string name, Brush brush)
        {
            Name = name;
            Brush = brush;
        }

        public string Name { get; }

        public Brush Brush { get; }
    }
}
