/*
 * Lets COM clients read and change a realistic board view's variant, rotation and view side, with
 * rotation and side carried as ints. The Custom side cannot cross the interface: the getter
 * reports it as Top and the setter stores Top in its place. Changing the variant or side then
 * calls UpdateBoardInformation; changing rotation does not.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
  using System.Runtime.InteropServices;
  using System.ComponentModel;

  using PcbDrawing.Contracts;
  using PcbDrawing.DataSerialization.V1;

  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDispatch)]
  public class RealisticViewAdapter : DrawingDocumentItemAdapter,
    EDP.IDraftsman_RealisticView
  {
    private BoardRealisticView view;

    public RealisticViewAdapter(BoardRealisticView view, IComponentCompositionService compositionService)
      : base(view, compositionService)
    {
      this.view = view;
    }

    /// <inheritdoc />
    protected override bool SupportsServiceImpl(string argServiceName)
    {
      return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_RealisticView";
    }
    
    [DispId(527199)]
    public string GetState_Variant()
    {
      return view.Variant;
    }
    
    [DispId(527191)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Internal_GetState_Rotation()
    {
      return view.Rotation.ConvertEnum<OrthogonalRotation, EDP.TOrthogonalRotation>().ToDataV2();
    }

    [DispId(527212)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Internal_GetState_ViewSide()
    {
      var side = view.ViewSide;
      // A view with a custom side still reads as Top, so a client that writes back what it read
      // replaces Custom with Top.
      if (side == BoardRealisticViewSide.Custom)
      {
        side = BoardRealisticViewSide.Top;
      }

      return side.ConvertEnum<BoardRealisticViewSide, EDP.TBoardViewSide>().ToDataV2();
    }

    [DispId(527231)]
    public void SetState_Variant(string argValue)
    {
      // CheckVarianName decides whether the value is accepted and supplies the name to store; a
      // rejected name leaves the variant unchanged and reports nothing.
      if (!CheckVarianName(argValue, out var name))
      {
        return;
      }
      view.Variant = name;
      UpdateBoardInformation();
    }

    [DispId(527185)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void SetState_Rotation(int argValue)
    {
      view.Rotation = argValue.ToObject<OrthogonalRotation>();
    }

    [DispId(527132)]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public void SetState_ViewSide(int argSide)
    {
      var side = argSide.ToObject<BoardRealisticViewSide>();
      if (side == BoardRealisticViewSide.Custom)
      {
        side = BoardRealisticViewSide.Top;
      }

      view.ViewSide = side;
      UpdateBoardInformation();
    }
  }
}
