/*
 * Abstract base for one BOM line. It keeps a read-only snapshot of the components given at
 * construction, or an empty list for null, while subclasses supply the group's description and any
 * formatted column values.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

public abstract class BomGroup
{
    public abstract string GroupDescription { get; }

    public abstract bool SupportsFormattedValueFor(BomColumn column);
    public abstract string GetFormattedValue(BomColumn column);

    protected BomGroup(IEnumerable<BoardComponent> components)
    {
        Components = (components ?? Enumerable.Empty<BoardComponent>()).ToList().AsReadOnly();
    }

    public IReadOnlyCollection<BoardComponent> Components { get; }

    public BomGroup FilteredWhere(System.Func<BoardComponent, bool> acceptingPredicate)
        => new FilteredGroup(this, acceptingPredicate);

    /// <summary>
    /// Compares designators with ordinal string equality.
    /// </summary>
    public bool ContainsComponent(string componentDesignator)
        => Components.Any(c => c.Designator == componentDesignator);
}
