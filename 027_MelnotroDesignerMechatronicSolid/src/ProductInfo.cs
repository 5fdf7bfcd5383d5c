/*
 * Fixed identity strings for the add-in: names, company, two GUID strings, title and description.
 */
using System;
using System.Runtime.InteropServices;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
	[ComVisible(false)]
	public class ProductInfo
	{
		public const string FullName = "Melnotro.Mechatronic.Solidworks.AddIn";
		/// <summary>
		/// This and Title both embed HostInfo.Version, so they change together with it.
		/// </summary>
		public const string FullNameVer = "Melnotro.Mechatronic.Solidworks.AddIn." + HostInfo.Version;

		public const string Company = "Melnotro";
		public const string Name = "Mechatronic";
		public const string Feature = "AddIn";

		public const string GUID = "EF1500F5-8730-46D5-AE56-6E00C2EEE23F";
		public const string GUID_Panel = "48FD8D6C-E8B5-4D38-B666-E796D95C1536";

		public const string Title = "SOLIDWORKS PCB " + HostInfo.Version;
		public const string Description = "SOLIDWORKS PCB Add-in";

		private const string _dot = ".";
	}
}
