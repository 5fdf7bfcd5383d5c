/*
 * Holds up to three help identifiers, given directly or taken from a HelpKey. ApplyTo copies each
 * non-empty one onto a DependencyObject through the Help attached setters. Other objects are
 * ignored, and a null or empty identifier leaves that attached value as it was.
 */
using Melnotro.Controls.Wpf.Core;
using Melnotro.Controls.Wpf.Documentation;
using System.Windows;

namespace Melnotro.Controls.Wpf.Extensions;

public class HelpWindowDecorator : IDecorator
{
	private string ServerName { get; }

	private string SubName { get; }

	private string Name { get; }

	public HelpWindowDecorator(string serverName, string subName = null, string name = null)
	{
		ServerName = serverName;
		SubName = subName;
		Name = name;
	}

	public HelpWindowDecorator(HelpKey key)
	{
		// The key's ModuleName fills the ServerName slot.
		ServerName = key.ModuleName;
		SubName = key.SubName;
		Name = key.Name;
	}

	public void ApplyTo(object obj)
	{
		if (obj is not DependencyObject dependencyObject)
		{
			return;
		}

		if (!string.IsNullOrEmpty(ServerName))
		{
			Help.SetServerName(dependencyObject, ServerName);
		}

		if (!string.IsNullOrEmpty(SubName))
		{
			Help.SetSubName(dependencyObject, SubName);
		}

		if (!string.IsNullOrEmpty(Name))
		{
			Help.SetName(dependencyObject, Name);
		}
	}
}
