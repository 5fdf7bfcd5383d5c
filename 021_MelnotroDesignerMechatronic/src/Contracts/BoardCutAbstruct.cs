namespace Melnotro.Designer.Mechatronic.Contracts
{
    public abstract class BoardCutAbstruct : BoardObject
    {
        public string AssociatedComponentDesignator { get; set; }
        public abstract string OriginalDesignator { get; set; }
        public abstract string UniqueID { get; set; }

        /// <summary>
        /// The key the object is kept under on the MCAD side: its unique id when it has one, else its designator
        /// (the original one when it has none), as BoardObjectUnique.UniqueKey.
        /// </summary>
        public string UniqueKey => !string.IsNullOrEmpty(UniqueID) ? UniqueID : string.IsNullOrEmpty(Designator) ? OriginalDesignator : Designator;
    }
}
