using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using PCB;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Entry of the via view's type list: the via structure type and its display name.
    /// </summary>
    public class ViaTypeListViewModel
    {
        public ViaTypeListViewModel(TViaStructureType viaType)
        {
            ViaType = viaType;
        }

        public TViaStructureType ViaType { get; }

        public string Caption => ViaType.GetName();

        public override string ToString() => Caption;
    }

    /// <summary>
    /// Entry of the via view's side list (top, bottom or both).
    /// </summary>
    public class ViaSideListViewModel
    {
        public ViaSideListViewModel(ViaTypeViewSide side)
        {
            Side = side;
        }

        public ViaTypeViewSide Side { get; }

        public string Caption => Side.ToString();

        public override string ToString() => Caption;
    }
}
