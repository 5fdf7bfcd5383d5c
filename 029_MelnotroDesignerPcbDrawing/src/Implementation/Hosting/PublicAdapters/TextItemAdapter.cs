/*
 * Lets COM clients read and replace a text item's whole text, copied straight through, and answers
 * for "Draftsman_TextItem" as well as the base's service names.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters
{
  using System.Runtime.InteropServices;

  using Melnotro.Designer.PcbDrawing.Contracts;

  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDispatch)]
  public class TextItemAdapter : DrawingDocumentItemAdapter,
    EDP.IDraftsman_TextItem
  {
    private TextDocumentItem item;

    public TextItemAdapter(TextDocumentItem item, IComponentCompositionService compositionService)
      : base(item, compositionService)
    {
      this.item = item;
    }

    /// <inheritdoc />
    protected override bool SupportsServiceImpl(string argServiceName)
    {
      return base.SupportsServiceImpl(argServiceName) || argServiceName == "Draftsman_TextItem";
    }
    
    [DispId(527187)]
    public string GetState_Text()
    {
      return item.Text;
    }

    [DispId(527208)]
    public void SetState_Text(string argValue)
    {
      // Replaces the entire text; null or empty is stored as given, with no refresh of board
      // information.
      item.Text = argValue;
    }
  }
}
