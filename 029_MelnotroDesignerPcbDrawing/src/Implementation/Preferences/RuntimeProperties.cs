/*
 * Stores named values of any type in one in-memory dictionary; a missing name reads as the type's
 * default, while a stored value of another type makes the cast throw.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using DXP;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Preferences
{
	[Export(typeof(IRuntimeProperties))]
	public class RuntimeProperties : IRuntimeProperties
	{
		private readonly Dictionary<string, object> properties = new();

		public T Get<T>(string name)
		{
			if (!properties.TryGetValue(name, out var result))
			{
				return default;
			}

			return (T)result;
		}

		public void Set<T>(string name, T value)
		{
			properties[name] = value;
		}
	}
}
