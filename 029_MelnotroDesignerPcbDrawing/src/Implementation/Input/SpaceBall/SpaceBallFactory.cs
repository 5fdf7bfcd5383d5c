/*
 * Loads the space-navigator library from the host's system folder and asks its GetSpaceBall export
 * for the device object.
 */
#nullable enable 
using System;
using System.ComponentModel.Composition;
using System.Runtime.InteropServices;



namespace Melnotro.Designer.PcbDrawing.Implementation.Input.SpaceBall
{
	[Export(typeof(SpaceBallFactory))]
	public sealed class SpaceBallFactory
	{
		/// <summary>
		/// Loaded once and then cached. It stays zero while the library file is missing, so every
		/// call checks for the file again.
		/// </summary>
		private IntPtr spaceNavigatorHandle = IntPtr.Zero;
		internal delegate EDP.ISpaceBall InterfaceEntry(out IntPtr ptr);

		public EDP.ISpaceBall GetSpaceBall()
		{
			EDP.ISpaceBall? result = null;
			if (this.spaceNavigatorHandle == IntPtr.Zero)
			{
				var spaceNavigatorPath = GetSpaceNavigatorPath();

				if (System.IO.File.Exists(spaceNavigatorPath))
				{
					this.spaceNavigatorHandle = DXP.WindowsAPI.LoadLibrary(spaceNavigatorPath);
				}
			}

			if (this.spaceNavigatorHandle != IntPtr.Zero)
			{
				const String getSpaceBallName = "GetSpaceBall";
				// The export is looked up again on each call and invoked through the
				// InterfaceEntry signature to obtain an IUnknown pointer.
				var delegateInstance = (InterfaceEntry)DXP.WindowsAPI.GetFunctionAddress(this.spaceNavigatorHandle, getSpaceBallName, typeof(InterfaceEntry));

				if (delegateInstance != null)
				{
					delegateInstance(out var objectPointer);
					if (Marshal.GetObjectForIUnknown(objectPointer) is EDP.ISpaceBall spaceBall)
					{
						result = spaceBall;
					}
				}
			}

			// Returns null when the library, the export or a matching object is unavailable,
			// despite the non-nullable return type; the listener uses ?. for this.
			return result!;
		}

		private static string GetSpaceNavigatorPath()
		{
			var clientAPI = DXP.IClientHelper.GetClientAPI(DXP.GlobalVars.Client!);
			const string spaceNavigatorDllName = "SpaceNavigator.dll";
			return System.IO.Path.Combine(clientAPI.SpecialFolder_MelnotroSystem(), spaceNavigatorDllName);
		}
	}
}
