/*
 * Holds one component of the board's bill of materials as a property bag. Only the identifier and
 * the named-parameter dictionary are fixed in the constructor; every other field is a settable
 * property that is filled in after construction and keeps its type's default until then.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

/// <summary>
/// One component of the board's bill of materials: its fields (the BOM columns) and its named parameter values.
/// </summary>
public class BoardComponent
{
    public BoardComponent(string id, BomItemParametersDictionary namedParameters)
    {
        Id = id;
        // A null dictionary is replaced by the shared Empty instance, so NamedParameters is never
        // null, and readers such as ComponentGroupingKey and GetTableValue use it without a null
        // check.
        NamedParameters = namedParameters ?? BomItemParametersDictionary.Empty;
    }

    public string Id { get; }

    public BomItemParametersDictionary NamedParameters { get; }

    public string Pattern { get; set; }
    public string Designator { get; set; }
    public string Comment { get; set; }
    public string LineNumber { get; set; }
    public string Description { get; set; }
    public string SourceDesignator { get; set; }
    public string FootprintDescription { get; set; }
    /// <summary>
    /// Nullable: null means no side was set, whereas unset value fields such as GroupNum or Height
    /// simply read 0.
    /// </summary>
    public BoardSide? Side { get; set; }
    public ComponentKind ComponentKind { get; set; }
    public bool IsBga { get; set; }
    public int GroupNum { get; set; }
    public int Pins { get; set; }
    public FpgaDisplayMode FpgaDisplayMode { get; set; }
    public string SourceUniqueId { get; set; }
    public string SourceHierarchicalPath { get; set; }
    public string SourceComponentLibrary { get; set; }
    public string SourceFootprintLibrary { get; set; }
    public string SourceLibReference { get; set; }
    public string DefaultPcb3DModel { get; set; }
    public string ItemGuid { get; set; }
    public string VaultGuid { get; set; }
    public string RevisionGuid { get; set; }
    public string DesignItemId { get; set; }
    public bool IsConfigurableFootPrint { get; set; }
    public string FootprintConfiguration { get; set; }
    public double Height { get; set; }
    public Vector Location { get; set; }
    public double Rotation { get; set; }
    public bool Flipped { get; set; }
}
