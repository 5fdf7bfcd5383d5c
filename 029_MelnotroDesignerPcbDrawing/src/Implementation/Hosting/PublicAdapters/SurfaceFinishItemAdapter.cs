/*
 * Lets COM clients read and write four text fields of a surface finish item: the first and second
 * requirement, the machining allowance and the manufacturing method. Each getter and setter copies
 * the string straight through, with no conversion or check, and no setter triggers any refresh of
 * board information.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
  using System.Runtime.InteropServices;

  using Melnotro.Designer.PcbDrawing.Contracts;

  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDispatch)]
  public class SurfaceFinishItemAdapter : DrawingDocumentItemAdapter,
    EDP.IDraftsman_SurfaceFinishItem
  {
    /// <summary>
    /// Typed reference to the same object handed to the base constructor, used for the four fields.
    /// </summary>
    private SurfaceFinishDocumentItem item;

    public SurfaceFinishItemAdapter(SurfaceFinishDocumentItem item, IComponentCompositionService compositionService)
      : base(item,compositionService)
    {
      this.item = item;
    }

    /// <inheritdoc />
    protected override bool SupportsServiceImpl(string argServiceName)
    {
      // Exact, case-sensitive match added to whatever names the base accepts.
      return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_SurfaceFinishItem";
    }

    [DispId(527217)]
    public string GetState_FirstRequirement()
    {
      return item.FirstRequirement;
    }

    [DispId(527210)]
    public string GetState_MachiningAllowance()
    {
      return item.MachiningAllowance;
    }

    [DispId(527148)]
    public string GetState_ManufacturingMethod()
    {
      return item.ManufacturingMethod;
    }

    [DispId(527157)]
    public string GetState_SecondRequirement()
    {
      return item.SecondRequirement;
    }

    [DispId(527251)]
    public void SetState_FirstRequirement(string argValue)
    {
      // Null or empty strings are stored as given.
      item.FirstRequirement = argValue;
    }

    [DispId(527194)]
    public void SetState_MachiningAllowance(string argValue)
    {
      item.MachiningAllowance = argValue;
    }

    [DispId(527220)]
    public void SetState_ManufacturingMethod(string argValue)
    {
      item.ManufacturingMethod = argValue;
    }

    [DispId(527202)]
    public void SetState_SecondRequirement(string argValue)
    {
      item.SecondRequirement = argValue;
    }
  }
}
