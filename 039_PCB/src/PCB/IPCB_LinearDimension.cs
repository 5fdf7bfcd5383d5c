using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
	/// <summary>
	/// A linear dimension object. This is actually a composite object made up of sub-objects.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_LinearDimension : IPCB_Dimension, IPCB_Group, IPCB_Primitive
	{
		/// <summary>
		/// Get the angle of rotation for the Linear Dimension. For example if the dimension goes from (0, 0) - (100, 0) and the angle is set to 90deg, the dimension will change to be from (0, 0) - (0, 100).
		/// </summary>
		[DispId(504938)]
		double GetState_Angle();
		/// <summary>
		/// Set the angle of rotation for the Linear Dimension. For example if the dimension goes from (0, 0) - (100, 0) and the angle is set to 90deg, the dimension will change to be from (0, 0) - (0, 100).
		/// </summary>
		[DispId(504939)]
		void SetState_Angle(double argValue);
		/// <summary>
		/// PCB Dimension Inters: Retrieve the Text inside the dimension.
		/// </summary>
		[DispId(504940)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Text();
		/// <summary>
		/// Obsolete.
		/// </summary>
		[DispId(504941)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Arrow1_Track1();
		/// <summary>
		/// Return the second track primitive of the first arrow. Internal_Arrow1_Track1 and
		/// Internal_Arrow1_Track2 together draw the first arrow head.
		/// </summary>
		[DispId(504942)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Arrow1_Track2();
		/// <summary>
		/// Return the first track primitive of the second arrow, which sits at the other end of the
		/// dimension from the first arrow.
		/// </summary>
		[DispId(504943)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Arrow2_Track1();
		/// <summary>
		/// Return the second track primitive of the second arrow. Together with
		/// Internal_Arrow2_Track1 it draws the second arrow head.
		/// </summary>
		[DispId(504944)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Arrow2_Track2();
		/// <summary>
		/// Return the first track primitive of the dimension line.
		/// </summary>
		[DispId(504945)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Line_Track1();
		/// <summary>
		/// Return the second track primitive of the dimension line. The line is split into two
		/// tracks, so both must be read to get its full extent.
		/// </summary>
		[DispId(504946)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Line_Track2();
		/// <summary>
		/// Return the extension track at the first end of the dimension.
		/// </summary>
		[DispId(504947)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Extension1_Track();
		/// <summary>
		/// Return the extension track at the second end of the dimension.
		/// </summary>
		[DispId(504948)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Extension2_Track();
	}
}
