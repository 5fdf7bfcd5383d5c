using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

// Moved from Interfaces.2.cs, whose other interfaces repeat 040 and are left out of the build.
namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISWLicenseManager
	{
        /// <summary>
        /// The method name is used exactly as spelled. Binding goes through DispId 4309, so
        /// renaming the method would not change what gets called.
        /// </summary>
        [DispId(4309)]
        void Initialaize(
			int argProductId, 
			int argItemId);

        [DispId(4310)]
		string GetSWSecWrapFileName();

        [DispId(4311)]
		bool CheckOut();

		/// <summary>
		/// There is a gap between 4311 and 4362, so these two DispIds are not sequential with the
		/// ones above.
		/// </summary>
		[DispId(4362)]
		string GetSerialNumber();

		[DispId(4363)]
		bool IsLicenseValid();
	}
}
