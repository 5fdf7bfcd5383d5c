/*
 * Maps between WPF TextAlignment and the contracts' HorizontalAlignment in both directions,
 * covering Left, Right and Center.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
	public static class HorizontalAlignmentHelper
	{
		/// <summary>
		/// Any other value, including Justify, becomes Left.
		/// </summary>
		public static HorizontalAlignment ToHorizontalAlignment(this System.Windows.TextAlignment source)
		{
			switch (source)
			{
				case System.Windows.TextAlignment.Left:
					return HorizontalAlignment.Left;
				case System.Windows.TextAlignment.Right:
					return HorizontalAlignment.Right;
				case System.Windows.TextAlignment.Center:
					return HorizontalAlignment.Center;
				default:
					return HorizontalAlignment.Left;
			}
		}

		/// <summary>
		/// Any value other than Left, Right or Center falls back to Left.
		/// </summary>
		public static System.Windows.TextAlignment ToHorizontalAlignment(this HorizontalAlignment source)
		{
			switch (source)
			{
				case HorizontalAlignment.Left:
					return System.Windows.TextAlignment.Left;
				case HorizontalAlignment.Right:
					return System.Windows.TextAlignment.Right;
				case HorizontalAlignment.Center:
					return System.Windows.TextAlignment.Center;
				default:
					return System.Windows.TextAlignment.Left;
			}
		}
	}
}
