namespace EDP
{
    /// <summary>
    /// A record defining the side of the board being viewed in the 3D environment.
    /// </summary>
    public enum TBoardViewSide
    {
        /// <summary>
        /// Looking at the top side of the board.
        /// </summary>
        bvsTop,

        /// <summary>
        /// Looking at the bottom side of the board.
        /// </summary>
        bvsBottom,

        /// <summary>
        /// Board rotated 180 degrees about the Y axis from default view (board up and facing).
        /// </summary>
        bvsLeft,

        /// <summary>
        /// Board is viewed from unrotated position.
        /// </summary>
        bvsRight,

        /// <summary>
        /// Board rotated 90 degrees about the Y axis from default view (board up and facing).
        /// </summary>
        bvsFront,

        /// <summary>
        /// Board is viewed from rotated 90 degrees about the X axis from default view (board up and facing).
        /// </summary>
        bvsBack,
    }
}
