using System.Collections.Generic;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Interface for comment freehand drawing.
/// </summary>
public interface ICommentFreehandDrawing
{
	/// <summary>
	/// Lines.
	/// </summary>
	public IEnumerable<IEnumerable<Point>> Lines { get; }

	/// <summary>
	/// Active line.
	/// </summary>
	public IEnumerable<Point> ActiveLine { get; }
}
