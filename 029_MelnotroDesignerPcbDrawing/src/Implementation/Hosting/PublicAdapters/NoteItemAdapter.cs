/*
 * Lets COM clients count a note's elements and read or change the text of one element by
 * zero-based index. An index outside the list is caught here: the getter returns null and the
 * setter does nothing.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
  using System.Runtime.InteropServices;

  using Melnotro.Designer.PcbDrawing.Contracts;

  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDispatch)]
  public class NoteItemAdapter : DrawingDocumentItemAdapter,
    EDP.IDraftsman_NoteItem
  {
    private NoteDocumentItem item;

    public NoteItemAdapter(NoteDocumentItem item, IComponentCompositionService compositionService)
      : base(item, compositionService)
    {
      this.item = item;
    }

    /// <inheritdoc />
    protected override bool SupportsServiceImpl(string argServiceName)
    {
      return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_NoteItem";
    }

    [DispId(527133)]
    public int GetState_ElementCount()
    {
      return item.Elements.Count;
    }

    [DispId(527232)]
    public string GetState_ElementText(int argIndex)
    {
      // Valid indexes run from 0 to Count - 1; with three elements, -1 or 3 returns null.
      if (argIndex < 0 || argIndex >= item.Elements.Count)
      {
        return null;
      }
      return item.Elements[argIndex].Text;
    }

    [DispId(527189)]
    public void SetState_ElementText(int argIndex, string argValue)
    {
      if (argIndex < 0 || argIndex >= item.Elements.Count)
      {
        // Skipped silently; the caller gets no sign that the write did not happen.
        return;
      }
      item.Elements[argIndex].Text = argValue;
    }
  }
}
