namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Represents a command that modifies the document.
/// </summary>
public interface ICommand
{
	/// <summary>
	/// Gets or sets the document on which the command works.
	/// </summary>
	DrawingDocument Document { get; set; }

	/// <summary>
	/// Executes the command on the document.
	/// </summary>
	void Execute();

	/// <summary>
	/// Undoes the effect of the command on the document.
	/// </summary>
	void Rollback();
}
