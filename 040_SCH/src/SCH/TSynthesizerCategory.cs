namespace SCH {

    // ---------------------------------------------------------------------------
    // TSynthesizerCategory
    // ---------------------------------------------------------------------------
    // This type is used in the ISynthesizer interface to specify the category of
    // synthesizer. It is an enumeration type.

    public enum TSynthesizerCategory
    {
        /// <summary>
        /// Unknown is value 0 and is the default category.
        /// </summary>
        eSynthesizerCategory_Unknown,
        eSynthesizerCategory_Melnotro,
        /// <summary>
        /// XST also appears in TVendorCategory but with a different numeric value there.
        /// </summary>
        eSynthesizerCategory_XST,
        eSynthesizerCategory_Quartus,
        eSynthesizerCategory_Synplify
    }
}
