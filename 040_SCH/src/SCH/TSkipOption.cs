/*
 * Names five kinds of part search data that can be left out; values follow declaration order, 0
 * through 4.
 */
namespace SCH {

    // ---------------------------------------------------------------------------
    // TSkipOption
    // ---------------------------------------------------------------------------
    // Set searching options when searching parts

    public enum TSkipOption
    {
        eSkipProducts,
        eSkipPricing,
        eSkipInventory,
        eSkipDatasheets,
        eSkipAttributes
    }
}
