/*
 * Lets COM clients read and set a picture item's width and height, passed through without unit
 * conversion, and load or save its bitmap through files.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
  using System.Runtime.InteropServices;
  using System.Drawing;

  using Melnotro.Designer.PcbDrawing.Contracts;

  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDispatch)]
  public class PictureItemAdapter : DrawingDocumentItemAdapter,
    EDP.IDraftsman_PictureItem
  {
    private PictureDocumentItem item;

    public PictureItemAdapter(PictureDocumentItem item, IComponentCompositionService compositionService)
      : base(item, compositionService)
    {
      this.item = item;
    }

    /// <inheritdoc />
    protected override bool SupportsServiceImpl(string argServiceName)
    {
      return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_PictureItem";
    }

    [DispId(527244)]
    public double GetState_Height()
    {
      return item.Height;
    }

    [DispId(527166)]
    public double GetState_Width()
    {
      return item.Width;
    }

    [DispId(527193)]
    public void LoadFromFile(string argFileName)
    {
      // The old bitmap is kept until the new one is assigned, so if reading the file throws, the
      // item keeps its current picture; only after the swap is the old one disposed.
      var oldBitmap = item.Bitmap;
      item.Bitmap = new Bitmap(argFileName);
      oldBitmap?.Dispose();
    }

    [DispId(527154)]
    public void SaveToFile(string argFileName)
    {
      item.Bitmap.Save(argFileName);
    }

    [DispId(527125)]
    public void SetState_Size(double argWidth, double argHeight)
    {
      // Each dimension is set separately, width first.
      item.Width = argWidth;
      item.Height = argHeight;
    }
  }
}
