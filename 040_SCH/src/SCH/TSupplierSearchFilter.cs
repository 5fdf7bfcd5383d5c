namespace SCH {

    // ---------------------------------------------------------------------------
    // TSupplierSearchFilter
    // ---------------------------------------------------------------------------
    // Set supplier search filters for searching the Melnotro supplier portal.

    public enum TSupplierSearchFilter
    {
        /// <summary>
        /// Values run 0 to 6 by declaration order; append new filters at the end.
        /// </summary>
        eFilter_InStock,
        eFilter_RoHSCompliant,
        eFilter_LeadFree,
        eFilter_PrototypeQuantities,
        eFilter_CutTape,
        eFilter_TopSellers,
        eFilter_NoSpecialOrderItems
    }
}
