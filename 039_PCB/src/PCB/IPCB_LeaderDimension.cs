using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
	/// <summary>
	/// Leader dimension object. This is actually a composite object made up of sub-objects.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_LeaderDimension : IPCB_Dimension, IPCB_Group, IPCB_Primitive
	{
		/// <summary>
		/// Get the value indicating how the start of the leader is to be drawn.
		/// </summary>
		[DispId(506937)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_Shape();
		/// <summary>
		/// Get True if the leader shape is a Square.
		/// </summary>
		[DispId(506938)]
		bool GetState_Dot();
		/// <summary>
		/// Get the leader shape.
		/// </summary>
		[DispId(506939)]
		int GetState_DotSize();
		/// <summary>
		/// Set the leader shape to SQUARE or not.
		/// </summary>
		[DispId(506940)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_Shape(int argValue);
		/// <summary>
		/// Set the leader shape to square == true.
		/// </summary>
		[DispId(506941)]
		void SetState_Dot(bool argValue);
		/// <summary>
		/// Set the leader shape.
		/// </summary>
		[DispId(506942)]
		void SetState_DotSize(int argValue);
		/// <summary>
		/// PCB Dimension Inters: Retrieve the Text inside the dimension.
		/// </summary>
		[DispId(506943)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Text();
		/// <summary>
		/// Obsolete.
		/// </summary>
		[DispId(506944)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Dot_Arc();
		/// <summary>
		/// Return a specific arc primitive for the flexible leader.
		/// </summary>
		[DispId(506945)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Circle_Arc();
		/// <summary>
		/// Return the specific track primitive used in the flexible leader arrow head.
		/// </summary>
		[DispId(506946)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Arrow_Track1();
		/// <summary>
		/// Return the second track primitive of the flexible leader arrow head. It pairs with
		/// Internal_Arrow_Track1, and both are needed to read or adjust the whole arrow head.
		/// </summary>
		[DispId(506947)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Arrow_Track2();
		/// <summary>
		/// Return a specific track primitive forming a side for the leader square end.
		/// </summary>
		[DispId(506948)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Square_Track1();
		/// <summary>
		/// Return the second track primitive forming a side of the leader square end.
		/// Internal_Square_Track1 through Internal_Square_Track4 each return one of the four sides.
		/// </summary>
		[DispId(506949)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Square_Track2();
		/// <summary>
		/// Return the third track primitive forming a side of the leader square end. Editing one
		/// side alone leaves it out of step with the other three.
		/// </summary>
		[DispId(506950)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Square_Track3();
		/// <summary>
		/// Return the fourth track primitive forming a side of the leader square end, completing
		/// the set started by Internal_Square_Track1.
		/// </summary>
		[DispId(506951)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Square_Track4();
		/// <summary>
		/// obsolete.
		/// </summary>
		[DispId(506952)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Line_Track(int argI);
	}
}
