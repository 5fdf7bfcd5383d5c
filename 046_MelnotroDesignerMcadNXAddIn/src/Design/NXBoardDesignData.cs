/*
 * Holds board design data for the NX add-in. It keeps a TransformService alongside the component
 * types, holes, cutouts and board areas that are handed to the base class.
 */
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Issues;
using LinearAlgebra.Matricies;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.Positioning;
using System.Collections.Generic;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
  public class NXBoardDesignData : Mechatronic.BoardDesignData
  {
    /// <summary>
    /// Passes the collections and the error service to the base constructor along with two fixed
    /// flags, true and false. The transform service is kept only on this class.
    /// </summary>
    public NXBoardDesignData(TransformService transformService, IEnumerable<BoardComponentType> componentTypes, IEnumerable<BoardHole> holes, IEnumerable<BoardCutout> cutouts, IEnumerable<BoardArea> boardareas, IErrorHandlingService errorHandlingService) 
      : base(componentTypes, holes, cutouts, boardareas, true, errorHandlingService, false)
    {
      TransformService = transformService;
    }

    public TransformService TransformService { get; }
  }
}
