/*
 * Adds a read-only warning text to the paging settings for view models.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;

public interface IItemPageViewModel : IItemPage
{
    string WarningText { get; }
}
