/*
 * Stores named string parameters as an ordered list of name/value tuples. The string indexer
 * matches names by exact, case-sensitive equality and returns null when no name matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts.Harness
{
	/// <summary>
	/// Parameters
	/// </summary>
	public class Parameters : List<Tuple<string, string>>
	{
		/// <summary>
		/// Parameter indexer
		/// </summary>
		public string this[string idx]
		{
			get => this.FirstOrDefault(i => i.Item1 == idx)?.Item2;
			set
			{
				// Tuples are immutable, so the setter replaces the first matching entry at its
				// position or appends a new one. Any later duplicate entries are left unchanged.
				var parm = Find(i => i.Item1 == idx);
				if (parm != null)
					this[IndexOf(parm)] = new Tuple<string, string>(idx, value);
				else
					Add(new Tuple<string, string>(idx, value));
			}
		}
	}
}
