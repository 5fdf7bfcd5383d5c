using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    // Inherits IPCB_Dimension
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LinearDimension : IPCB_Dimension
    {
        /// <summary>
        ///  The angle to which the linear dimension is measuring. Only used when X1 Y1 and X2 Y2 are coincident. 
        ///  When dimension value is mearused with X1 Y1 and X2 Y2 this value returns a dummy parameter.
        /// </summary>
        [DispId(504938)]
        double GetState_Angle();

        /// <summary>
        ///  The angle to which the linear dimension is measuring. Only used when X1 Y1 and X2 Y2 are coincident.
        /// </summary>
        [DispId(504939)]
        void SetState_Angle(
            double argValue);

        /// <summary>
        ///  Returns TIPCB_Text.
        /// </summary>
        [DispId(504940)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Text();

        /// <summary>
        ///  Returns TIPCB_Track.
        /// </summary>
        [DispId(504941)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arrow1_Track1();

        /// <summary>
        ///  Returns TIPCB_Track.
        /// </summary>
        [DispId(504942)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arrow1_Track2();

        /// <summary>
        ///  Returns TIPCB_Track.
        /// </summary>
        [DispId(504943)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arrow2_Track1();

        /// <summary>
        ///  Returns TIPCB_Track.
        /// </summary>
        [DispId(504944)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arrow2_Track2();

        /// <summary>
        ///  Returns TIPCB_Track.
        /// </summary>
        [DispId(504945)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Line_Track1();

        /// <summary>
        ///  Returns TIPCB_Track.
        /// </summary>
        [DispId(504946)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Line_Track2();

        /// <summary>
        ///  Returns TIPCB_Track.
        /// </summary>
        [DispId(504947)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Extension1_Track();

        /// <summary>
        ///  Returns TIPCB_Track.
        /// </summary>
        [DispId(504948)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Extension2_Track();
    }
}
