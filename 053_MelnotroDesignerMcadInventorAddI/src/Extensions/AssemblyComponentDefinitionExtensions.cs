/*
 * Lookup helpers over assembly and part definitions. Work points and reference planes are fetched
 * by fixed 1-based positions, nested components by a chain of occurrence names, and child
 * documents from each occurrence's definition.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Inventor;

namespace Melnotro.Designer.Mcad.InventorAddIn.Extensions
{
  public static class AssemblyComponentDefinitionExtensions
  {
    /// <summary>
    /// Inventor collections are 1-based, so these positions are the first three work planes.
    /// </summary>
    private const int TopPlaneIndex = 1;
    private const int RightPlaneIndex = 2;
    private const int FrontPlaneIndex = 3;

    private const int CenterPointIndex = 1;

    public static WorkPoint FindCenterPoint(this AssemblyComponentDefinition definition)
    {
      if (definition.WorkPoints.Count < 1)
      {
        return null;
      }

      return definition.WorkPoints[CenterPointIndex];
    }

    /// <summary>
    /// Only the first occurrence whose name equals path[0] is followed, and the search continues
    /// inside it with the remaining names. For example, ["A","B"] finds A here and then looks for B
    /// inside A. A null definition, an empty path or an unmatched name gives null.
    /// </summary>
    public static ComponentOccurrence FindComponentByPath(this AssemblyComponentDefinition definition, List<string> path)
    {
      if (definition is null || !path.Any())
      {
        return null;
      }

      foreach (ComponentOccurrence occurrence in definition.Occurrences)
      {
        if (occurrence.Name.Equals(path.First()))
        {
          if (path.Count != 1)
          {
            return occurrence.FindComponentByPath(path.Skip(1).ToList());
          }

          return occurrence;
        }
      }

      return null;
    }

    /// <summary>
    /// Distinct keeps one entry per document, so several occurrences of the same part yield it
    /// once.
    /// </summary>
    public static IEnumerable<Document> GetAllChildren(this AssemblyComponentDefinition definition) =>
      definition.Occurrences
        .Cast<ComponentOccurrence>()
        .Select(o => o.Definition.Document)
        .Cast<Document>()
        .Distinct();

    public static WorkPlane FindRefPlane(this AssemblyComponentDefinition definition, RefPlaneType type)
    {
      // Fewer than three planes gives null for every type, because all three fixed positions must
      // exist.
      if (definition.WorkPlanes.Count < 3)
      {
        return null;
      }

      switch (type)
      {
        case RefPlaneType.FrontPlane:
          return definition.WorkPlanes[FrontPlaneIndex];
        case RefPlaneType.TopPlane:
          return definition.WorkPlanes[TopPlaneIndex];
        case RefPlaneType.RightPlane:
          return definition.WorkPlanes[RightPlaneIndex];
        default:
          return null;
      }
    }

    /// <summary>
    /// Returns the first plane whose name is exactly equal, or null.
    /// </summary>
    public static WorkPlane FindPlaneByName(this AssemblyComponentDefinition definition, string name)
    {
      var refPlane = definition.WorkPlanes.Cast<WorkPlane>().FirstOrDefault(workPlane => workPlane.Name == name);

      return refPlane;
    }

    public static WorkPlane FindPlaneByName(this PartComponentDefinition definition, string name)
    {
      var refPlane = definition.WorkPlanes.Cast<WorkPlane>().FirstOrDefault(workPlane => workPlane.Name == name);

      return refPlane;
    }
  }
}
