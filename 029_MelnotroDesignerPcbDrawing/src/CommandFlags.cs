/*
 * Declares bit flags for commands; ReadOnlyList is the only flag besides None.
 */
using System;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document;

namespace Melnotro.Designer.PcbDrawing
{
	[Flags]
	public enum CommandFlags
	{
		None = 0,
		ReadOnlyList = 1
	}
}
