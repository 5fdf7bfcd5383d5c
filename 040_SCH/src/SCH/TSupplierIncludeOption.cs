namespace SCH {

    // ---------------------------------------------------------------------------
    // TSupplierIncludeOption
    // ---------------------------------------------------------------------------
    // Set supplier search options for searching the Melnotro supplier portal.

    public enum TSupplierIncludeOption
    {
        /// <summary>
        /// Values run 0 to 4 by declaration order and do not coincide with TSkipOption, which has a
        /// different order.
        /// </summary>
        eInclude_Pricing,
        eInclude_Attributes,
        eInclude_Datasheets,
        eInclude_Aliases,
        eInclude_PartsWithoutSuppliers
    }
}
