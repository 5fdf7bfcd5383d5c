using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
	/// <summary>
	/// Generic interface for layer stacks.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_LayerStackBase
	{
		/// <summary>
		/// Generic layer stack get function
		/// Get the name of this layer stack.
		/// </summary>
		[DispId(508412)]
		string GetState_Name();
		/// <summary>
		/// Generic layer stack set function
		/// Set the name of this layer stack.
		/// </summary>
		[DispId(508413)]
		void SetState_Name(string argName);
		/// <summary>
		/// PCB Primitive Query: Unique identification object.
		/// </summary>
		[DispId(508414)]
		string ID();
		/// <summary>
		/// PCB Primitive Query: State of this primitive.
		/// </summary>
		[DispId(508415)]
		int StateID();
		/// <summary>
		/// PCB Primitive Query: Number of elements.
		/// </summary>
		[DispId(508416)]
		int Count();
		/// <summary>
		/// PCB Primitive Query: Number of elements of optional type.
		/// </summary>
		[DispId(508417)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Count_1(int argT);
		/// <summary>
		/// PCB Primitive Query: Number of elements of optional type.
		/// </summary>
		[DispId(508418)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Count_2(int argT, object argStart, object argStop);
		/// <summary>
		/// PCB Primitive Iterator Queries: Generic iterator.
		/// </summary>
		[DispId(508419)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Iterator();
		/// <summary>
		/// PCB Primitive Iterator Queries: Generic iterator with optional type.
		/// </summary>
		[DispId(508420)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Iterator_1(int argT);
		/// <summary>
		/// PCB Primitive Iterator Queries: Specialised iterator and optional begining and ending layers and types.
		/// </summary>
		[DispId(508421)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Iterator_2(int argT, object argStart, object argStop);
		/// <summary>
		/// PCB Primitive Query: First element of optional type.
		/// </summary>
		[DispId(508422)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_First(int argT);
		/// <summary>
		/// PCB Primitive Query: Last element of optional type.
		/// </summary>
		[DispId(508423)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Last(int argT);
		/// <summary>
		/// PCB Primitive Query: Next element of optional type.
		/// </summary>
		[DispId(508424)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Next(int argT, object argRefLayer);
		/// <summary>
		/// PCB Primitive Query: Previous element of optional type.
		/// </summary>
		[DispId(508425)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Previous(int argT, object argRefLayer);
		/// <summary>
		/// Set 'IsFlex' to True if this LayerStack describes a FlexRigid layer stack.
		/// </summary>
		[DispId(508839)]
		void SetState_IsFlex(bool argValue);
		/// <summary>
		/// Get a FlexRigid stackup zone
		/// </summary>
		[DispId(508840)]
		bool GetState_IsFlex();
	}
}
