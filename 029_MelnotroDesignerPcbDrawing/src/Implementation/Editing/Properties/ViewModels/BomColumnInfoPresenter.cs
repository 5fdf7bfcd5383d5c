using EDP;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Row of the bill-of-materials column list: one possible column (its name, where its values come
    /// from) with the table settings the panel edits (shown, alias, alignment, width, sort order).
    /// </summary>
    public class BomColumnInfoPresenter : GridColumnItemPresenter
    {
        private string alias;

        public BomColumnInfoPresenter(BillOfMaterialsPropertiesViewModel owner, BomColumnInfo info, bool aliasIsReadOnly)
            : base(info.GetHashCode(), owner.UnitConversionsProvider)
        {
            Owner = owner;
            Info = info;
            AliasIsReadOnly = aliasIsReadOnly;
            Name = info.Name;
            SortOrder = info.Order;
        }

        public BillOfMaterialsPropertiesViewModel Owner { get; }

        public BomColumnInfo Info { get; }

        public BomColumnSource Source => GetColumnSource(Info.ParameterSource);

        public bool AliasIsReadOnly { get; }

        public string AliasToolTip => Owner.AliasToolTip;

        public string Alias
        {
            get => alias;
            set
            {
                alias = value;
                OnModelPropertyChanged();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The column as the table stores it, with the edited width, alignment and sort order.
        /// </summary>
        public BomColumnInfo ConvertToBomColumnInfo()
        {
            return new BomColumnInfo(Info.SourcePattern, Info.Name, Width, HAlign, SortOrder, Info.DataType);
        }

        /// <summary>
        /// Where a parameter column's values come from; columns without a parameter source are Unknown.
        /// </summary>
        public static BomColumnSource GetColumnSource(TBomParameterSource? source)
        {
            switch (source)
            {
                case TBomParameterSource.psSCH:
                    return BomColumnSource.Schematic;
                case TBomParameterSource.psPCB:
                    return BomColumnSource.PCB;
                case TBomParameterSource.psDB:
                    return BomColumnSource.Database;
                case TBomParameterSource.psVault:
                    return BomColumnSource.Server;
                case TBomParameterSource.psManual:
                    return BomColumnSource.Custom;
                case TBomParameterSource.psDocument:
                    return BomColumnSource.Document;
                case TBomParameterSource.psCloud:
                    return BomColumnSource.Cloud;
                case TBomParameterSource.psBOM:
                    return BomColumnSource.BOM;
                default:
                    return BomColumnSource.Unknown;
            }
        }
    }
}
