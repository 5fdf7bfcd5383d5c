/*
 * Lists the grid scalings for a simulation view; explicit values 0 to 2 fix each scaling's integer
 * value.
 */
namespace SCH {

    // ---------------------------------------------------------------------------
    // TSimViewGridType
    // ---------------------------------------------------------------------------

    public enum TSimViewGridType
    {
        eSimViewGridType_Linear = 0,
        eSimViewGridType_Logarithmic = 1,
        eSimViewGridType_Octave = 2
    }
}
