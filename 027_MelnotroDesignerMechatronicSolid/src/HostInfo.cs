/*
 * Host product and version constants; ProductInfo builds its versioned names from Version.
 */
using System;
using System.Runtime.InteropServices;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
	[ComVisible(false)]
	public class HostInfo
	{
		public const string Product = "Solidworks";
		public const string Version = "2020";
	}
}
