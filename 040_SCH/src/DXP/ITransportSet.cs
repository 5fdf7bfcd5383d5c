/*
 * An IUnknown-based interface with its own GUID that moves eight integers out and in, one call for
 * each direction.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("0130C08B-40A4-4EF1-8BF3-C605D284AE16")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITransportSet
		{

		#region COM Interface Wrapper Methods

		/// <summary>
		/// There are no DispIds here, so calls bind by vtable slot and GetData must stay declared
		/// before SetData.
		/// </summary>
		void GetData(out int d0, out int d1, out int d2, out int d3, out int d4, out int d5, out int d6, out int d7);

		void SetData(int d0, int d1, int d2, int d3, int d4, int d5, int d6, int d7);

		#endregion

	}
}
