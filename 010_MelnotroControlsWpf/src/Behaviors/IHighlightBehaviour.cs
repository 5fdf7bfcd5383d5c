/*
 * Internal contract for highlighting settings: the text to highlight, background and foreground
 * brushes, and a flag for the first text entry only.
 */
using System.Windows.Media;


namespace Melnotro.Controls.Wpf.Behaviors;

internal interface IHighlightBehaviour
{
	string Text { get; set; }
	Brush Background { get; set; }
	Brush Foreground { get; set; }
	bool IsFirstTextEntryOnly { get; set; }
}
