/*
 * Provides an editor for a line's colour, thickness and dash pattern, and keeps its three
 * selections in step with a single LineData value in both directions. Changing the brush,
 * thickness or pattern builds a new LineData. Setting LineData, from outside or from that rebuild,
 * re-selects the matching thickness and pattern from the editor's local collections while a shared
 * flag suppresses the change callbacks, so the two directions do not trigger each other. The
 * public thickness and pattern sources are merged into those local ObservableCollections by Id, so
 * an existing selection survives when a source is replaced.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Melnotro.Controls.Wpf
{
  public class LineEditor : UserControl
  {
    #region Public and internal properies
    /// <summary>
    /// Defaults to silver, and any change rebuilds LineData through LineEditorChanged.
    /// </summary>
    public static readonly DependencyProperty LineBrushProperty =
      DependencyProperty.Register("LineBrush", typeof(Brush), typeof(LineEditor),
                                  new PropertyMetadata(Brushes.Silver, LineEditorChanged));

    /// <summary>
    /// Starts as null, so no LineData is built until both a thickness and a dash pattern have been
    /// chosen.
    /// </summary>
    public static readonly DependencyProperty LineThicknessProperty =
      DependencyProperty.Register("LineThickness", typeof(LineThickness), typeof(LineEditor),
                                  new PropertyMetadata(null, LineEditorChanged));

    /// <summary>
    /// Defaults to the shared LineThickness.Thicknesses list. Assigning a new source merges it into
    /// LineThicknessSourceLocal instead of replacing that collection.
    /// </summary>
    public static readonly DependencyProperty LineThicknessSourceProperty =
      DependencyProperty.Register("LineThicknessSource", typeof(IEnumerable<LineThickness>), typeof(LineEditor),
                                   new PropertyMetadata(LineThickness.Thicknesses, LineThicknessSourceChanged));

    /// <summary>
    /// Holds the collection the editor actually works with. It is created from LineThicknessSource
    /// and afterwards only edited in place by the merge.
    /// </summary>
    public static readonly DependencyProperty LineThicknessSourceLocalProperty =
      DependencyProperty.Register("LineThicknessSourceLocal", typeof(ObservableCollection<LineThickness>), typeof(LineEditor),
                                  new PropertyMetadata(null));

    public static readonly DependencyProperty LineDashPatternProperty =
      DependencyProperty.Register("LineDashPattern", typeof(LineDashPattern), typeof(LineEditor),
                                  new PropertyMetadata(null, LineEditorChanged));

    public static readonly DependencyProperty LineDashPatternSourceProperty =
      DependencyProperty.Register("LineDashPatternSource", typeof(IEnumerable<LineDashPattern>), typeof(LineEditor),
                                  new PropertyMetadata(LineDashPattern.Patterns, LineDashPatternSourceChanged));

    internal static readonly DependencyProperty LineDashPatternSourceLocalProperty =
      DependencyProperty.Register("LineDashPatternSourceLocal", typeof(ObservableCollection<LineDashPattern>), typeof(LineEditor),
                                  new PropertyMetadata(null));

    /// <summary>
    /// When LineData is set from outside, LineDataChanged re-selects the brush, thickness and
    /// pattern to match it.
    /// </summary>
    public static readonly DependencyProperty LineDataProperty =
      DependencyProperty.Register("LineData", typeof(LineData), typeof(LineEditor),
                                  new PropertyMetadata(null, LineDataChanged));

    #endregion

    #region Construtors
    /// <summary>
    /// Overrides the default style key so WPF looks up the style keyed by LineEditor instead of the
    /// UserControl one.
    /// </summary>
    static LineEditor()
    {
      DefaultStyleKeyProperty.OverrideMetadata(typeof(LineEditor), new FrameworkPropertyMetadata(typeof(LineEditor)));
    }

    public LineEditor()
    {
      // A source left at its default value never runs its changed callback, so the local copies
      // are created here when still missing.
      Loaded += (sender, e) => {
        // Each collection that is created here also triggers a refresh, so a LineData assigned
        // before loading gets its matching entries selected.
        if (LineThicknessSourceLocal == null && LineThicknessSource != null) {
          LineThicknessSourceLocal = new ObservableCollection<LineThickness>(LineThicknessSource);
          RefreshCotrolsByLineData();
        }
        if (LineDashPatternSourceLocal == null && LineDashPatternSource != null) {
          LineDashPatternSourceLocal = new ObservableCollection<LineDashPattern>(LineDashPatternSource);
          RefreshCotrolsByLineData();
        }
      };
    }
    #endregion

    #region Private fields
    /// <summary>
    /// The flag is static, so while any editor is refreshing, the change callbacks of every
    /// LineEditor return early. Only the try/finally in RefreshCotrolsByLineData sets it.
    /// </summary>
    private static bool supressLineDataChanged = false;
    #endregion

    #region Public properties
    public LineData LineData
    {
      get { return (LineData)GetValue(LineDataProperty); }
      set { SetValue(LineDataProperty, value); }
    }
    #endregion

    #region Private mehtods
    /// <summary>
    /// Handles changes to LineBrush, LineThickness and LineDashPattern.
    /// </summary>
    private static void LineEditorChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
      if (supressLineDataChanged) return;

      LineEditor lineEditor = (LineEditor)dependencyObject;
      // A partial selection produces no LineData, which also covers the refresh leaving a
      // selection null when nothing matches.
      if (lineEditor.LineThickness == null || lineEditor.LineDashPattern == null) return;

      // Assigning LineData fires LineDataChanged, and the flag is clear at that point. The
      // controls are therefore immediately re-selected from the data just built, with the
      // callbacks suppressed during that refresh.
      lineEditor.LineData = lineEditor.BuildLineData();
    }

    private static void LineDataChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
      if (supressLineDataChanged) return;

      LineEditor lineEditor = (LineEditor)dependencyObject;
      lineEditor.RefreshCotrolsByLineData();
    }

    /// <summary>
    /// Keeps LineDashPatternSourceLocal in step with a new source by Id. Entries whose Id has gone
    /// are removed, entries with a new Id are appended at the end, and entries with a known Id have
    /// their Name and DashPattern copied onto the existing object. Updating objects in place means
    /// references held elsewhere, such as the current LineDashPattern selection, see the new
    /// values.
    /// </summary>
    private static void LineDashPatternSourceChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
      LineEditor lineEditor = (LineEditor)dependencyObject;
      IEnumerable<LineDashPattern> newSource = (IEnumerable<LineDashPattern>)dependencyPropertyChangedEventArgs.NewValue;
      // A null source clears the local collection, and the current selection is not touched.
      if (newSource == null) {
        lineEditor.LineDashPatternSourceLocal = null;
        return;
      }

      // A first source is copied and followed by a refresh. The merge path below does not refresh.
      if (lineEditor.LineDashPatternSourceLocal == null) {
        lineEditor.LineDashPatternSourceLocal = new ObservableCollection<LineDashPattern>(newSource);
        lineEditor.RefreshCotrolsByLineData();
        return;
      }

      // The source is materialised once so the Any lookups and the loop enumerate it only once.
      List<LineDashPattern> newSourceList = newSource.ToList();

      // First remove unused defs
      lineEditor.LineDashPatternSourceLocal.Where(d => !newSourceList.Any(dd => dd.Id == d.Id)).ToList().ForEach(d => lineEditor.LineDashPatternSourceLocal.Remove(d));

      // from new Source (Add new to old source or Change to old source)
      newSourceList.ForEach(d => {
        // The lookup is by Id, so a source that repeats an Id adds the first entry and then
        // overwrites it with the later one's values.
        LineDashPattern oldDef = lineEditor.LineDashPatternSourceLocal.FirstOrDefault(dd => d.Id == dd.Id);
        if(oldDef == null) {
          lineEditor.LineDashPatternSourceLocal.Add(d);
        }
        else {
          if(!oldDef.Name.Equals(d.Name)) oldDef.Name = d.Name;
          // Patterns are compared element by element when both are present. If either side is
          // null, the new value is assigned directly, so a solid line (null pattern) can become
          // dashed and the reverse.
          if(oldDef.DashPattern != null && d.DashPattern != null) {
            if(!oldDef.DashPattern.SequenceEqual(d.DashPattern)) {
              oldDef.DashPattern = d.DashPattern;
            }
          }
          else {
            oldDef.DashPattern = d.DashPattern;
          }
        }
      });
    }

    /// <summary>
    /// Does the same Id-based merge as LineDashPatternSourceChanged, this time for thickness
    /// entries.
    /// </summary>
    private static void LineThicknessSourceChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
      LineEditor lineEditor = (LineEditor)dependencyObject;
      IEnumerable<LineThickness> newSource = (IEnumerable<LineThickness>)dependencyPropertyChangedEventArgs.NewValue;
      if (newSource == null) {
        lineEditor.LineThicknessSourceLocal = null;
        return;
      }

      if (lineEditor.LineThicknessSourceLocal == null) {
        lineEditor.LineThicknessSourceLocal = new ObservableCollection<LineThickness>(newSource);
        lineEditor.RefreshCotrolsByLineData();
        return;
      }

      List<LineThickness> newSourceList = newSource.ToList();

      // First remove unused defs
      lineEditor.LineThicknessSourceLocal.Where(d => !newSourceList.Any(dd => dd.Id == d.Id)).ToList().ForEach(d => lineEditor.LineThicknessSourceLocal.Remove(d));

      // from new Source (Add new to old source or Change to old source)
      newSourceList.ForEach(d => {
        LineThickness oldDef = lineEditor.LineThicknessSourceLocal.FirstOrDefault(dd => d.Id == dd.Id);
        if(oldDef == null) {
          lineEditor.LineThicknessSourceLocal.Add(d);
        }
        else {
          if(!oldDef.Name.Equals(d.Name)) oldDef.Name = d.Name;
          // Each assignment raises PropertyChanged even for an equal value, so the values are
          // compared before assigning.
          if(oldDef.Thickness != d.Thickness) oldDef.Thickness = d.Thickness;
        }
      });
    }

    /// <summary>
    /// Selects the entries that match the current LineData. The suppression flag keeps the property
    /// setters below from rebuilding LineData while this runs.
    /// </summary>
    private void RefreshCotrolsByLineData()
    {
      if (LineData == null) return;

      try {
        supressLineDataChanged = true;

        LineBrush = LineData.Color;

        if (LineThicknessSourceLocal != null) {
          // The first entry matching either the Id or the numeric value wins, in collection order.
          // With the default list, LineData { ThicknessId = 2, Thickness = 0.75 } selects Id 1
          // ("Normal", 0.75) because it comes before Id 2.
          LineThickness = LineThicknessSourceLocal.FirstOrDefault(t => (t.Id == LineData.ThicknessId) || (t.Thickness == LineData.Thickness));
        }

        if (LineDashPatternSourceLocal != null) {
          // A solid line is matched to the first entry whose pattern is null. Patterns are matched
          // by content, and LineData.DashPatternId is not consulted.
          if(LineData.DashPattern == null) {
            LineDashPattern = LineDashPatternSourceLocal.FirstOrDefault(d => d.DashPattern == null);
          }
          else {
            LineDashPattern = LineDashPatternSourceLocal.FirstOrDefault(d => (d.DashPattern != null && d.DashPattern.SequenceEqual(LineData.DashPattern)));
          }
        }
      }
      finally {
        // Clearing the flag in finally keeps every editor's callbacks from staying disabled if a
        // lookup throws.
        supressLineDataChanged = false;
      }
    }

    /// <summary>
    /// The fallbacks of 0 and null apply only to a missing selection, and its caller here only
    /// calls it when both selections are set.
    /// </summary>
    private LineData BuildLineData()
    {
      return new LineData() {
        Color = LineBrush,

        Thickness = LineThickness != null ? LineThickness.Thickness : 0.0d,
        ThicknessId = LineThickness != null ? LineThickness.Id : 0,

        DashPattern = LineDashPattern != null ? LineDashPattern.DashPattern : null,
        DashPatternId = LineDashPattern != null ? LineDashPattern.Id : 0
      };
    }
    #endregion

    #region Public and internal properties
    public IEnumerable<LineDashPattern> LineDashPatternSource
    {
      get { return (IEnumerable<LineDashPattern>)GetValue(LineDashPatternSourceProperty); }
      set { SetValue(LineDashPatternSourceProperty, value); }
    }

    public LineDashPattern LineDashPattern
    {
      get { return (LineDashPattern)GetValue(LineDashPatternProperty); }
      set { SetValue(LineDashPatternProperty, value); }
    }

    /// <summary>
    /// Holds the entries the editor exposes for the pattern choice, and is kept in sync by
    /// LineDashPatternSourceChanged and the Loaded handler.
    /// </summary>
    internal ObservableCollection<LineDashPattern> LineDashPatternSourceLocal {
      get { return (ObservableCollection<LineDashPattern>)GetValue(LineDashPatternSourceLocalProperty); }
      set { SetValue(LineDashPatternSourceLocalProperty, value); }
    }

    internal ObservableCollection<LineThickness> LineThicknessSourceLocal {
      get { return (ObservableCollection<LineThickness>)GetValue(LineThicknessSourceLocalProperty); }
      set { SetValue(LineThicknessSourceLocalProperty, value); }
    }

    public IEnumerable<LineThickness> LineThicknessSource
    {
      get { return (IEnumerable<LineThickness>)GetValue(LineThicknessSourceProperty); }
      set { SetValue(LineThicknessSourceProperty, value); }
    }

    public LineThickness LineThickness
    {
      get { return (LineThickness)GetValue(LineThicknessProperty); }
      set { SetValue(LineThicknessProperty, value); }
    }

    public Brush LineBrush
    {
      get { return (Brush)GetValue(LineBrushProperty); }
      set { SetValue(LineBrushProperty, value); }
    }
    #endregion
  }
}
