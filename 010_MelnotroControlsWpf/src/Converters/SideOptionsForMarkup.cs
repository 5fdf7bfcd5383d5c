/*
 * Flag enums for box sides and corners; each member is a distinct bit, so Top | Left gives 3.
 */
using System;

namespace Melnotro.Controls.Wpf.Converters;

[Flags]
public enum SideThickness
{
	Top = 1,
	Left = 2,
	Right = 4,
	Bottom = 8
}

[Flags]
public enum SideCornerRadius
{
	TopLeft = 1,
    TopRight = 2,
    BottomRight = 4,
    BottomLeft = 8
}
