/*
 * Describes one wire for display: its colours, a part ID or comment, and named parameters. Brushes
 * are built once from the colours, and the tooltip lists the parameters in sorted order. Missing
 * secondary and tertiary colours fall back to earlier ones, and IsSelected is a plain mutable flag
 * a wire-choosing dialog reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf.Dialogs
{
    public record HarnessPartialWireInfo(object? Owner, string? Comment, string PartId, bool HasPart,
        bool DetailedTooltip, Color PrimaryColor, Color? SecondaryColor, Color? TertiaryColor, Color? BorderColor,
        Dictionary<string, string?> Parameters)
    {
        private bool isSelected;
        
        /// <summary>
        /// These brushes are created from the constructor values, so a colour later set through an
        /// init accessor does not change them.
        /// </summary>
        private readonly Brush primaryColorBrush = new SolidColorBrush(PrimaryColor);
        private readonly Brush secondaryColorBrush = new SolidColorBrush(SecondaryColor ?? PrimaryColor);
        /// <summary>
        /// Falls back through secondary to primary, so with both tertiary and secondary null the
        /// brush uses PrimaryColor.
        /// </summary>
        private readonly Brush tertiaryColorBrush = new SolidColorBrush(TertiaryColor ?? SecondaryColor ?? PrimaryColor);
        /// <summary>
        /// Without a border colour the brush is transparent, and HasBorderColor reports whether one
        /// was given.
        /// </summary>
        private readonly Brush borderColorBrush = new SolidColorBrush(BorderColor ?? Colors.Transparent);


        /// <summary>
        /// Holds the context of the wire info for instance. 
        /// For example the Schematic WireInformation has Schematic as the owner and binds the fields back to it
        /// </summary>
        public object? Owner { get; init; } = Owner;
        public string? Comment { get; init; } = Comment;
        public string PartId { get; init; } = PartId;
        public bool HasPart { get; init; } = HasPart;
        public bool DetailedTooltip { get; init; } = DetailedTooltip;
        public Color PrimaryColor { get; init; } = PrimaryColor;
        public Color? SecondaryColor { get; init; } = SecondaryColor;
        public Color? TertiaryColor { get; init; } = TertiaryColor;
        public Color? BorderColor { get; init; } = BorderColor;
        public Dictionary<string, string?> Parameters { get; init; } = Parameters;
        public bool IsSelected { get => isSelected; set => isSelected = value; }
        public bool HasBorderColor => BorderColor.HasValue;

        public Brush PrimaryColorBrush => primaryColorBrush;
        public Brush SecondaryColorBrush => secondaryColorBrush;
        public Brush TertiaryColorBrush => tertiaryColorBrush;
        public Brush BorderColorBrush => borderColorBrush;

        public string Tooltip
        {
            get
            {
                // Keys are sorted ignoring case and a null value shows as <missing>, so {b: 2, A:
                // null} gives "A: <missing>" then "b: 2".
                var lines = Parameters.OrderBy(kvp => kvp.Key, StringComparer.OrdinalIgnoreCase)
                    .Select(kvp => kvp.Value is null ? kvp.Key + ": <missing>" : kvp.Key + ": " + kvp.Value);

                return string.Join("\n", lines);
            }
        }

        public string? PartName
        {
            get
            {
                // Without a part the comment, which may be null, is the name.
                if (HasPart == false)
                    return Comment;

                return PartId;
            }
        }
    }
}
