using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.UI2.ViewModels
{
    /// <summary>
    /// One entry of a variant choice: a design variant, the design without variant (Variant null), or the
    /// "no variant chosen" entry (IsNoVariant).
    /// </summary>
    public class VariantVM : ViewModelBase
    {
        public VariantVM(BoardVariant variant)
        {
            Variant = variant;
        }

        public BoardVariant Variant { get; }

        public bool IsNoVariant { get; set; }

        public string Name => Variant?.Description ?? Variant?.Name;
    }
}
