/*
 * Base record for every serialized drawing item, holding the fields all items share and both
 * halves of the round trip. Each subclass's save path builds its own record and then calls the
 * static FillData, which fills the base object fields first and then template origin and anchor.
 * The load path runs through the abstract ToObject, whose overrides build the item and finish with
 * FillObject. The KnownType list lets the data contract serializer accept any of these subclasses
 * wherever a member is declared with this base type, so a new item record must be listed there to
 * be read back.
 */
using System.Runtime.Serialization;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "Item")]
    [KnownType(typeof(UnknownItemData))]
    [KnownType(typeof(ArcDocumentItemData))]
    [KnownType(typeof(RegionDocumentItemData))]
    [KnownType(typeof(LineDocumentItemData))]
    [KnownType(typeof(RectangleDocumentItemData))]
    [KnownType(typeof(PictureDocumentItemData))]
    [KnownType(typeof(CircleDocumentItemData))]
    [KnownType(typeof(BoardAssemblyViewData))]
    [KnownType(typeof(ComponentViewData))]
    [KnownType(typeof(BoardFabricationViewData))]
    [KnownType(typeof(BoardSectionViewData))]
    [KnownType(typeof(NoteDocumentItemData))]
    [KnownType(typeof(TextDocumentItemData))]
    [KnownType(typeof(CalloutDocumentItemData))]
    [KnownType(typeof(DrillTableBoardViewData))]
    [KnownType(typeof(DrillViewViewData))]
    [KnownType(typeof(BoardDetailViewData))]
    [KnownType(typeof(LayerStackLegendViewData))]
    [KnownType(typeof(BillOfMaterialsViewData))]
    [KnownType(typeof(LinearDimensionDocumentItemData))]
    [KnownType(typeof(RadialDimensionDocumentItemData))]
    [KnownType(typeof(DiametralDimensionDocumentItemData))]
    [KnownType(typeof(AngularDimensionDocumentItemData))]
    [KnownType(typeof(OrdinateDimensionsItemData))]
    [KnownType(typeof(AxisScaleDocumentItemData))]
    [KnownType(typeof(TableItemData))]
    [KnownType(typeof(SurfaceFinishDocumentItemData))]
    [KnownType(typeof(DatumFeatureItemData))]
    [KnownType(typeof(FeatureControlFrameItemData))]
    [KnownType(typeof(BoardProjectionViewData))]
    [KnownType(typeof(CenterMarkItemData))]
    [KnownType(typeof(BoardRegionViewData))]
    [KnownType(typeof(BoardRealisticViewData))]
    [KnownType(typeof(TransmissionLineTableData))]
    [KnownType(typeof(CounterHoleViewData))]
    [KnownType(typeof(ViaTypeViewData))]
    [KnownType(typeof(ConnectionTableData))]
    [KnownType(typeof(WiringDiagramViewData))]
    [KnownType(typeof(LayoutDrawingViewData))]
    [KnownType(typeof(WiringListData))]
    [KnownType(typeof(HarnessComponentViewData))]
    [KnownType(typeof(MbaViewData))]
    [KnownType(typeof(MbaSectionViewData))]
    internal abstract class DrawingDocumentItemData : DrawingDocumentObjectBaseData
    {
        // Items that came from a page template are restored as not selectable, see FillObject.
        [DataMember] public bool OriginatedFromTemplate { get; set; }

        // Windows Forms anchor flags, copied unchanged in both directions.
        [DataMember] public AnchorStyles Anchor { get; set; }

        public static void FillData(
            DrawingDocumentItemData data,
            DrawingDocumentItem obj,
            IFillDataEnvironment environment)
        {
            DrawingDocumentObjectBaseData.FillData(data, obj, environment);
            data.OriginatedFromTemplate = obj.OriginatedFromTemplate;
            data.Anchor = obj.Anchor;
        }

        protected virtual void FillObject(DrawingDocumentItem obj, IFillObjectEnvironment environment)
        {
            base.FillObject(obj, environment);
            obj.OriginatedFromTemplate = OriginatedFromTemplate;
            // Selectability is not stored but derived from template origin, so a template item
            // loads with Selectable false and any other item loads with true.
            obj.Selectable = !OriginatedFromTemplate;
            obj.Anchor = Anchor;
        }

        // The page argument is passed to every override; the arc, circle and line records here do
        // not use it.
        public abstract DrawingDocumentItem ToObject(
            DrawingDocumentPage page,
            IFillObjectEnvironment environment);
    }
}
