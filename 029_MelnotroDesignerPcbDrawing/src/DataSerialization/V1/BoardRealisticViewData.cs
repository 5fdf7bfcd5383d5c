/*
 * Converts a board realistic view to its V1 stored form and back: its size, its aspect-ratio flag
 * and its realistic bitmap settings. Base view fields pass through FillData and FillObject.
 */
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    class BoardRealisticViewData: BoardViewBaseData
    {
        [DataMember]
        public double Width { get; set; }

        [DataMember]
        public double Height { get; set; }

        [DataMember]
        public bool MaintainAspectRatio { get; set; }

        [DataMember]
        public RealisticBitmapData Settings { get; set; }

        public static BoardRealisticViewData FromObject(BoardRealisticView obj, IFillDataEnvironment environment)
        {
            var data = new BoardRealisticViewData
            {
                Width = obj.Width,
                Height = obj.Height,
                MaintainAspectRatio = obj.MaintainAspectRatio,
            };

            FillData(data, obj, environment);
            // A null bitmap is passed, so only the settings are stored for this view and no image
            // bytes are written. GetBitmap on this data would return null.
            data.Settings = RealisticBitmapData.ToData(obj.Settings, null);
            return data;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            var view = new BoardRealisticView(Id)
            {
                Width = Width,
                Height = Height,
                MaintainAspectRatio = MaintainAspectRatio,
            };
            FillObject(view, environment);
            // Settings is used with no null check, so the stored data must contain it; FromObject
            // always writes it.
            view.Settings = this.Settings.ToObj();
            return view;
        }
    }
}
