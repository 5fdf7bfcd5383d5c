namespace Melnotro.Designer.Mechatronic.Contracts
{
    public abstract class BoardCutAbstruct : BoardObject
    {
        public string AssociatedComponentDesignator { get; set; }
        public abstract string OriginalDesignator { get; set; }
        public abstract string UniqueID { get; set; }
    }
}
