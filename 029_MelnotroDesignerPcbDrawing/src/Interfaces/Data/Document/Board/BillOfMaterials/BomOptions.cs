/*
 * Immutable, value-compared settings for one BOM view: variant, view mode, not-fitted filter and
 * data source. DefaultViewsFor builds the standard set. Modified derives changed copies through
 * the full constructor, so its Consolidated rule holds for those copies as well.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

public sealed class BomOptions
{
    /// <summary>
    /// Adds the no-variant entry "" to the variants, drops duplicates with Union and pairs each
    /// variant with Project and then Board. For ["A"] this gives (A, Project), (A, Board), ("",
    /// Project), ("", Board).
    /// </summary>
    public static IEnumerable<BomOptions> DefaultViewsFor(IEnumerable<string> variants)
    {
        return variants.ToList()
            .Union(new[] { "" })
            .SelectMany(variant => new[] { BomDataSource.Project, BomDataSource.Board },
                (variant, source) => new BomOptions(source, variant));
    }

    public string Variant { get; }
    public BomViewMode ViewMode { get; }
    public IncludeNotFittedState ShowNotFitted { get; }
    public BomDataSource DataSource { get; }

    public BomOptions(BomDataSource dataSource, string variant) : this(dataSource, variant, BomViewMode.Base, IncludeNotFittedState.Fitted)
    {
        Variant = variant ?? "";
    }

    public BomOptions(BomDataSource dataSource, string variant, BomViewMode viewMode, IncludeNotFittedState showNotFitted)
    {
        ViewMode = viewMode;
        DataSource = dataSource;

        // A Consolidated view ignores the variant and not-fitted arguments and forces "" and
        // Fitted.
        if (viewMode == BomViewMode.Consolidated)
        {
            Variant        = "";
            ShowNotFitted  = IncludeNotFittedState.Fitted;
        }
        else
        {
            Variant        = variant ?? "";
            ShowNotFitted  = showNotFitted;
        }
    }

    /// <summary>
    /// A null argument keeps the current value, and ShowNotFitted is always carried over. A
    /// Consolidated view switched back to Base therefore keeps the "" variant and the Fitted filter
    /// that were forced earlier.
    /// </summary>
    public BomOptions Modified(string variant = null, BomViewMode? viewMode = null, BomDataSource? dataSource = null)
    {
        return new BomOptions(dataSource ?? DataSource, variant ?? Variant, viewMode ?? ViewMode, ShowNotFitted);
    }

    /// <summary>
    /// Equals and GetHashCode use the same four properties, so equal options hash alike in
    /// dictionaries and sets.
    /// </summary>
    private bool Equals(BomOptions other)
    {
        return other != null
               && string.Equals(Variant, other.Variant)
               && ViewMode == other.ViewMode
               && ShowNotFitted == other.ShowNotFitted
               && DataSource == other.DataSource;
    }

    public override bool Equals(object obj)
    {
        if (obj is null)
        {
            return false;
        }

        if (ReferenceEquals(this, obj))
        {
            return true;
        }

        return obj is BomOptions && Equals((BomOptions) obj);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            int hashCode = Variant != null ? Variant.GetHashCode() : 0;
            hashCode = (hashCode * 397) ^ (int) ViewMode;
            hashCode = (hashCode * 397) ^ ShowNotFitted.GetHashCode();
            hashCode = (hashCode * 397) ^ (int) DataSource;

            return hashCode;
        }
    }
}
