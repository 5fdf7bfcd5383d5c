/*
 * Stores dash-pattern and thickness presets for drawn lines and answers id lookups from
 * dictionaries that each property setter rebuilds from the assigned sequence. The constructor sets
 * the backing fields directly, so both lookups stay empty until a setter runs. Clone assigns
 * copied presets through the setters, which refills the copy's dictionaries.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
  public class LineStyleSettings : System.ICloneable
  {
    private System.Collections.Generic.IEnumerable<LineDashPatternPreset> dashPatternPresets;
    private System.Collections.Generic.IEnumerable<LineThicknessPreset> thicknessPresets;

    public LineStyleSettings()
    {
      dashPatternPresets = new List<LineDashPatternPreset>();
      thicknessPresets = new List<LineThicknessPreset>();
    }

    public IEnumerable<LineDashPatternPreset> DashPatternPresets
    {
      get { return dashPatternPresets; }
      set
      {
        // When Helper.SequenceEqual reports the new sequence matches the current one, the field
        // and lookup are left untouched.
        if (Helper.SequenceEqual(this.dashPatternPresets, value))
          return;

        this.dashPatternPresets = value;

        this.dashPatternsCache.Clear();
        // Preset Ids must be unique, because Dictionary.Add throws ArgumentException on a repeated
        // Id.
        foreach (var dashPatternPreset in value)
          this.dashPatternsCache.Add(dashPatternPreset.Id, dashPatternPreset.DashPattern);
      }
    }
    private readonly Dictionary<int, double[]> dashPatternsCache = new Dictionary<int, double[]>();
    public double[] GetDashPatternById(int id)
    {
      double[] result;
      // An unknown id returns null rather than throwing.
      return this.dashPatternsCache.TryGetValue(id, out result) ? result : null;
    }

    public int MaxDashPatternPresetId { get; set; }

    public IEnumerable<LineThicknessPreset> ThicknessPresets
    {
      get { return thicknessPresets; }
      set
      {
        this.thicknessPresets = value;

        this.thicknessesCache.Clear();
        foreach (var thicknessPreset in value)
          this.thicknessesCache.Add(thicknessPreset.Id, thicknessPreset.Thickness);
      }
    }

    private readonly Dictionary<int, double> thicknessesCache = new Dictionary<int, double>();
    public double GetThicknessById(int id)
    {
      double result;
      // An id with no preset falls back to 3; for example, GetThicknessById(99) with no preset 99
      // returns 3.
      return this.thicknessesCache.TryGetValue(id, out result) ? result : 3d;
    }

    public int MaxThicknessPresetId { get; set; }

    public LineStyleSettings Clone()
    {
      // Each preset goes through its own Clone, and ToArray fixes the copies before the setters
      // rebuild the new instance's lookups.
      return new LineStyleSettings
      {
        DashPatternPresets = DashPatternPresets.Select(p => p.Clone()).ToArray(),
        MaxDashPatternPresetId = MaxDashPatternPresetId,
        ThicknessPresets = ThicknessPresets.Select(p => p.Clone()).ToArray(),
        MaxThicknessPresetId = MaxThicknessPresetId
      };
    }

    object ICloneable.Clone() => Clone();
  }
}
