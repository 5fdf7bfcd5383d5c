/*
 * Identifies a help topic by module name, name and optional sub-name, all fixed at construction.
 */
namespace Melnotro.Controls.Wpf.Documentation
{
	public class HelpKey
	{
		public HelpKey(string moduleName, string name, string? subName = null)
		{
			ModuleName = moduleName;
			Name = name;
			SubName = subName;
		}

		public string ModuleName { get; }
		public string Name { get; }
		public string? SubName { get; }
	}
}
