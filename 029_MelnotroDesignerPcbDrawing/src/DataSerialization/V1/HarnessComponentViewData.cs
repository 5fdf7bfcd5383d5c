/*
 * Serializes a harness component view: its view side, its designator and its component line style,
 * which is stored as a resource id. ToData sets these and then calls the base FillData. ToObject
 * builds the view from the id and designator and resolves the line style unless the id is -1. It
 * finishes with the base FillObject.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item.Board;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class HarnessComponentViewData : BoardViewBaseData
    {
        [DataMember]
        public int ViewSide { get; set; }

        [DataMember]
        public string Designator { get; set; }
        
        /// <summary>
        /// ToObject skips the line style lookup when this is -1.
        /// </summary>
        [DataMember]
        public int ComponentLineStyleId { get; set; }
        
        public static HarnessComponentViewData ToData(HarnessComponentView obj, IFillDataEnvironment environment)
        {
            var data = new HarnessComponentViewData()
            {
                Designator = obj.Designator,
                ViewSide = obj.ViewSide.ToDataV2(),
                ComponentLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.ComponentLineStyle)
            };

            FillData(data, obj, environment);

            return data;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            // The designator is passed to the constructor and also assigned again in the
            // initializer.
            var obj = new HarnessComponentView(Id, Designator)
            {
                Designator = Designator,
                ViewSide = ViewSide.ToObject<BoardAssemblyViewSide>()
            };
            
            // Any other id, including 0, is looked up in the line style provider.
            if (ComponentLineStyleId != -1)
            {
                obj.ComponentLineStyle = environment.LineStyleProvider.GetResource(ComponentLineStyleId);
            }

            FillObject(obj, environment);

            return obj;
        }
    }
}
