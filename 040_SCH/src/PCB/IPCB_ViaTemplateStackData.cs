/*
 * Declares one stack entry of a via template: an int diameter, a layer as IV7_Layer and thermal
 * relief data as IPadViaThermalReliefData, each with a getter and setter bound by DispId. Unlike
 * the object-typed stack data calls on IPCB_ViaTemplate, every member here is strongly typed.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	/// <summary>
	/// The Guid is the standard IDispatch interface ID, shared by every interface here, so it does
	/// not tell this interface apart from the others.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_ViaTemplateStackData
	{
		[DispId(527370)]
		int GetState_Diameter();

		[DispId(527304)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IV7_Layer Internal_GetState_Layer();

		[DispId(527340)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IPadViaThermalReliefData Internal_GetState_ThermalRelief();

		[DispId(527322)]
		void SetState_Diameter(int argValue);

		[DispId(527368)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_Layer(IV7_Layer argValue);

		[DispId(527326)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_ThermalRelief(IPadViaThermalReliefData argValue);
	}
}
