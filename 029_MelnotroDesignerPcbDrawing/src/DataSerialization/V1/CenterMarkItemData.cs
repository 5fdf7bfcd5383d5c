/*
 * Maps a center-mark drawing item to a data-contract form for saving, and back again on load.
 * FromObject copies the target anchor, free point and rotation, and replaces the line style with
 * an integer id from the fill environment. ToObject reverses this and resolves the id through the
 * environment's line style provider. Both directions end with the base class's FillData or
 * FillObject step for the members every drawing item shares.
 */
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    using System.Runtime;
    using System.Runtime.Serialization;
    using Melnotro.Designer.PcbDrawing.Contracts;

    [DataContract(Name = "CenterMark")]
    class CenterMarkItemData : DrawingDocumentItemData
    {
        #region Serialized Properties

        [DataMember]
        public SnapAnchorData TargetAnchor { get; set; }

        [DataMember]
        public PointData FreePoint { get; set; }

        [DataMember]
        public int LineStyleId { get; set; }

        [DataMember]
        public double Rotation { get; set; }

        #endregion

        public static DrawingDocumentItemData FromObject(CenterMarkDocumentItem item, IFillDataEnvironment environment)
        {
            var result = new CenterMarkItemData
                         {
                             TargetAnchor = SnapAnchorData.FromObject(item.TargetAnchor),
                             FreePoint = PointData.FromObject(item.FreePoint),
                             LineStyleId = environment.GetResourceId(item.LineStyle),
                             Rotation = item.Rotation
                         };

            // The base fill step for the shared members runs last, on the data object that is
            // already built.
            FillData(result, item, environment);

            return result;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            var result = new CenterMarkDocumentItem(Id)
                         {
                             TargetAnchor = SnapAnchorData.ToObject(TargetAnchor),
                             FreePoint = FreePoint.ToObject(),
                             LineStyle = environment.LineStyleProvider.GetResource(LineStyleId),
                             Rotation = Rotation
                         };

            FillObject(result, environment);

            return result;
        }
    }
}
