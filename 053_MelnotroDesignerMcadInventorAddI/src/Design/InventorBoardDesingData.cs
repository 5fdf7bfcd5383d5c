/*
 * Board design data for Inventor: it passes the component types, holes, cutouts, areas and error
 * service to BoardDesignData with true as the fifth argument, and also keeps the TransformService.
 */
using System.Collections.Generic;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mcad.InventorAddIn.Design;

public class InventorBoardDesingData : BoardDesignData
{
  public InventorBoardDesingData(
    TransformService transformService,
    IEnumerable<BoardComponentType> componentTypes,
    IEnumerable<BoardHole> holes,
    IEnumerable<BoardCutout> cutouts,
    IEnumerable<BoardArea> boardareas,
    IErrorHandlingService errorHandlingService)
    : base(
      componentTypes,
      holes,
      cutouts,
      boardareas,
      true,
      errorHandlingService)
  {
    TransformService = transformService;
  }

  /// <summary>
  /// Set once in the constructor and never replaced.
  /// </summary>
  public TransformService TransformService { get; }
}
