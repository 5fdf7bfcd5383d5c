/*
 * Lets COM clients read and change a harness component view's designator, rotation and view side.
 * Rotation and side travel as ints: getters map the view's enum to the EDP enum with ConvertEnum
 * and then to an int with ToDataV2, and setters rebuild the view's enum from the int with
 * ToObject. Only the designator setter then calls UpdateBoardInformation.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
  using System.Runtime.InteropServices;
  using System.ComponentModel;

  using Melnotro.Designer.PcbDrawing.Contracts;
  using Melnotro.Designer.PcbDrawing.DataSerialization.V1;

  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDispatch)]
  public class HarnessComponentViewAdapter : DrawingDocumentItemAdapter,
    EDP.IDraftsman_ComponentView
  {
    private HarnessComponentView view;

    public HarnessComponentViewAdapter(HarnessComponentView view, IComponentCompositionService compositionService)
      : base(view, compositionService)
    {
      this.view = view;
    }

    /// <inheritdoc />
    protected override bool SupportsServiceImpl(string argServiceName)
    {
      return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_ComponentView";
    }

    [DispId(527162)]
    public string GetState_Component()
    {
      // The component is identified by its designator string, returned as stored.
      return this.view.Designator;
    }

    [DispId(527167)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Internal_GetState_Rotation()
    {
      return this.view.Rotation.ConvertEnum<OrthogonalRotation, EDP.TOrthogonalRotation>().ToDataV2();
    }

    [DispId(527127)]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public int Internal_GetState_ViewSide()
    {
      return this.view.ViewSide.ConvertEnum<BoardAssemblyViewSide, EDP.TBoardViewSide>().ToDataV2();
    }

    [DispId(527140)]
    public void SetState_Component(string argValue)
    {
      view.Designator = argValue;
      // Runs after the new designator is stored; the rotation and view-side setters below do not
      // call it.
      UpdateBoardInformation();
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(527195)]
    public void SetState_Rotation(int argValue)
    {
      view.Rotation = argValue.ToObject<OrthogonalRotation>();
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(527249)]
    public void SetState_ViewSide(int argSide)
    {
      view.ViewSide = argSide.ToObject<BoardAssemblyViewSide>();
    }
  }
}
