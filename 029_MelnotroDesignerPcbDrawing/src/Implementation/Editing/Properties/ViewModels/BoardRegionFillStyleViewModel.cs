/*
 * Represents one layer-stack row in a region's fill-style list. It holds only an Id and a display
 * Name, and reads and writes its FillStyle through the owning region view model.
 */
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.DrawingPage;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class BoardRegionFillStyleViewModel : ViewModelBase
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public FillStyle FillStyle
        {
            get { return Owner.GetRegionStyle(Id); }
            set { Owner.SetRegionStyle(Id, value); }
        }

        public BoardRegionPropertiesViewModel Owner { get; set; }

        /// <summary>
        /// Only the owner reference is released.
        /// </summary>
        public override void Dispose()
        {
            Owner = null;
        }
    }
}
