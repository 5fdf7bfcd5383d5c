/*
 * Selects when superscript is applied; declaration order gives Never 0, Always 1 and Smart 2.
 */
namespace SCH {

    // ---------------------------------------------------------------------------
    // TSuperscriptMode
    // ---------------------------------------------------------------------------

    public enum TSuperscriptMode
    {
        eSuperScript_Never,
        eSuperScript_Always,
        eSuperScript_Smart
    }
}
