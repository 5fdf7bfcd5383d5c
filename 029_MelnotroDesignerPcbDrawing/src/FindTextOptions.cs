using Melnotro.Common;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// The constructor calls Reset, so a new instance and a reset one always start from the same
    /// defaults, and a default changed in Reset applies to both.
    /// </summary>
    public class FindTextOptions
    {
        /// <summary>
        /// The text to find.
        /// </summary>
        public string TextToFind
        { get; set; }

        /// <summary>
        /// The scope to find text in.
        /// </summary>
        public FindTextScope Scope
        { get; set; }

        /// <summary>
        /// If Scope is [FindTextScope.SelectedObjects], then this property acts 
        /// as a sub scope so when doing a find next, you can iterate through the 
        /// selected objects. 
        /// </summary>
        public FindTextSelectionScope SelectionScope
        { get; set; }

        /// <summary>
        /// Scope to find text within (All identifiers, current sheet, current component, ect..)
        /// </summary>
        public FindTextIdentifierScope IdentifierScope
        { get; set; }

        /// <summary>
        /// indicates the text scope to search (normal or calculated)
        /// </summary>
        public FindTextToSearchScope TextScope
        { get; set; }

        /// <summary>
        /// True to find text that is case sensitive
        /// </summary>
        public bool CaseSensitive
        { get; set; }

        /// <summary>
        /// True to find complete words and not partial words
        /// </summary>
        public bool WholeWordsOnly
        { get; set; }

        /// <summary>
        /// True to jump to the next found matching text
        /// </summary>
        public bool JumpToResult
        { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public FindTextOptions()
        {
            // Reset the options to defaults.
            Reset();
        }

        /// <summary>
        /// Set options to defaults.
        /// </summary>
        public void Reset()
        {
            TextToFind = "";
            Scope       = FindTextScope.EntireDocument;
            // Also reset to AllObjects, so a later selected-objects search does not keep an
            // earlier sub scope.
            SelectionScope = FindTextSelectionScope.AllObjects;
            IdentifierScope = FindTextIdentifierScope.AllIdentifiers;
            // By default the search covers calculated text rather than the plain text.
            TextScope = FindTextToSearchScope.CalculatedText;
            CaseSensitive = false;
            WholeWordsOnly = false;
            // Jumping is on by default; callers must turn it off explicitly.
            JumpToResult   = true;
        }
    }
}
