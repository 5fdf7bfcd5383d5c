using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    // Inherits IPCB_Dimension
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LeaderDimension : IPCB_Dimension
    {
        /// <summary>
        ///  the shape of the leader for the leader dimension can be either eLeaderArcShape or eLeaderNormalShape
        /// </summary>
        [DispId(506937)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Shape();

        /// <summary>
        ///  Specify if a ball at the end of the leaders
        /// </summary>
        [DispId(506938)]
        bool GetState_Dot();

        /// <summary>
        ///  Speficy the dot size
        /// </summary>
        [DispId(506939)]
        int GetState_DotSize();

        /// <summary>
        ///  set the leader shape
        /// </summary>
        [DispId(506940)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Shape(
            int argValue);

        /// <summary>
        ///  set the ball
        /// </summary>
        [DispId(506941)]
        void SetState_Dot(
            bool argValue);

        /// <summary>
        ///  set the dot size
        /// </summary>
        [DispId(506942)]
        void SetState_DotSize(
            int argValue);

        /// <summary>
        ///  the dimension value string. If information is missing, return global text settings.
        ///  Returns TIPCB_Text.
        /// </summary>
        [DispId(506943)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Text();

        /// <summary>
        /// The remaining getters return the individual primitives that make up the drawn leader, as
        /// untyped objects. Which of them exist depends on the Shape and Dot settings above.
        /// </summary>
        [DispId(506944)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Dot_Arc();

        /// <summary>
        /// Returns the arc primitive drawn as the circle part of the leader.
        /// </summary>
        [DispId(506945)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Circle_Arc();

        /// <summary>
        /// Returns the first and second tracks of the arrow head.
        /// </summary>
        [DispId(506946)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arrow_Track1();

        [DispId(506947)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arrow_Track2();

        /// <summary>
        /// Returns the four tracks that make up a square leader, numbered 1 to 4.
        /// </summary>
        [DispId(506948)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Square_Track1();

        [DispId(506949)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Square_Track2();

        [DispId(506950)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Square_Track3();

        [DispId(506951)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Square_Track4();

        /// <summary>
        /// Returns a leader line track chosen by index argI.
        /// </summary>
        [DispId(506952)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Line_Track(
            int argI);
    }
}
