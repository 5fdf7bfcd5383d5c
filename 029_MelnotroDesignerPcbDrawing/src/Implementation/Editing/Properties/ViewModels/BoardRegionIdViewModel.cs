/*
 * Holds a board region's Id and Name as two settable strings.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

public class BoardRegionIdViewModel
{
  public string Id { get; set; }

  public string Name { get; set; }
}
