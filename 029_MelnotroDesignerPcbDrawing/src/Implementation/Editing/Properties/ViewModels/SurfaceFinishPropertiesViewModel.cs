/*
 * Exposes the properties of a surface-finish drawing item, held as the base class's Model, as
 * bindable view-model properties. Each getter reads straight from Model. Each setter first
 * compares the incoming value with the model's current one and, only if they differ, passes the
 * property name and value to ExecutePropertyChangeCommand and then raises OnPropertyChanged. The
 * TargetAnchor setter also announces AllowDifferentRequirementsEnabled and SupportLeader, because
 * both are computed from whether an anchor is set. Two lazily built arrays supply the value lists
 * for the enum-typed Symbol and LayAndOrientationSymbol properties.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.SpecialSigns.SurfaceFinish;
using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
  /// <summary>
  /// Closing the generic base over SurfaceFinishDocumentItem makes Model strongly typed, so every
  /// accessor below reads the item's members directly, without casts.
  /// </summary>
  public class SurfaceFinishPropertiesViewModel : PropertiesViewModelBase<SurfaceFinishDocumentItem>
  {
    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.ItemType"/>
    /// </summary>
    public DrawingDocumentItemType ItemType
    {
      // The getter reads Model on every call rather than caching, so a read always returns the
      // model's value at that moment.
      get => Model.ItemType;
      set
      {
        // This guard means assigning the value already held issues no command and raises no
        // notification, for example when a binding writes back an unchanged value.
        if (Model.ItemType != value)
        {
          // The name passed is this view-model property's own name, which here matches the
          // reflected model member; renaming one side alone changes the name the command receives.
          ExecutePropertyChangeCommand(nameof(ItemType), value);
          // Raised after the command call, so a binding that re-reads the getter sees whatever
          // Model holds once that call has returned.
          OnPropertyChanged(nameof(ItemType));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.Symbol"/>
    /// </summary>
    public SurfaceFinishSymbol Symbol
    {
      get => Model.Symbol;
      set
      {
        if (Model.Symbol != value)
        {
          ExecutePropertyChangeCommand(nameof(Symbol), value);
          OnPropertyChanged(nameof(Symbol));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.LayAndOrientationSymbol"/>
    /// </summary>
    public LayAndOrientationSymbol LayAndOrientationSymbol
    {
      get => Model.LayAndOrientationSymbol;
      set
      {
        if (Model.LayAndOrientationSymbol != value)
        {
          ExecutePropertyChangeCommand(nameof(LayAndOrientationSymbol), value);
          OnPropertyChanged(nameof(LayAndOrientationSymbol));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.WithLeader"/>
    /// </summary>
    public bool WithLeader
    {
      get => Model.WithLeader;
      set
      {
        if (Model.WithLeader != value)
        {
          ExecutePropertyChangeCommand(nameof(WithLeader), value);
          OnPropertyChanged(nameof(WithLeader));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.FreePoint"/>
    /// </summary>
    public Point FreePoint
    {
      get => Model.FreePoint;
      set
      {
        if (Model.FreePoint != value)
        {
          // Point inequality compares X and Y as exact doubles, so even a tiny coordinate
          // difference counts as a change and issues a command.
          ExecutePropertyChangeCommand(nameof(FreePoint), value);
          OnPropertyChanged(nameof(FreePoint));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.TargetAnchor"/>
    /// </summary>
    public SnapAnchor TargetAnchor
    {
      get => Model.TargetAnchor;
      set
      {
        if (Model.TargetAnchor != value)
        {
          // The old anchor is not read or passed here; only the new value goes to the command.
          ExecutePropertyChangeCommand(nameof(TargetAnchor), value);
          // AllowDifferentRequirementsEnabled and SupportLeader are computed from TargetAnchor, so
          // they are announced together with it.
          OnPropertyChanged(nameof(TargetAnchor));
          // With an anchor set, AllowDifferentRequirementsEnabled becomes false and SupportLeader
          // true; with null it is the reverse, so the two helpers always hold opposite values.
          OnPropertyChanged(nameof(AllowDifferentRequirementsEnabled));
          OnPropertyChanged(nameof(SupportLeader));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.FrameShift"/>
    /// </summary>
    public Vector FrameShift
    {
      get => Model.FrameShift;
      set
      {
        if (Model.FrameShift != value)
        {
          // Vector inequality compares both components exactly, like Point above, so any nonzero
          // difference in X or Y triggers the command.
          ExecutePropertyChangeCommand(nameof(FrameShift), value);
          OnPropertyChanged(nameof(FrameShift));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.SymbolLineStyle"/>
    /// </summary>
    public LineStyle SymbolLineStyle
    {
      get => Model.SymbolLineStyle;
      set
      {
        if (Model.SymbolLineStyle != value)
        {
          ExecutePropertyChangeCommand(nameof(SymbolLineStyle), value);
          OnPropertyChanged(nameof(SymbolLineStyle));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.ExtensionLineStyle"/>
    /// </summary>
    public LineStyle ExtensionLineStyle
    {
      get => Model.ExtensionLineStyle;
      set
      {
        if (Model.ExtensionLineStyle != value)
        {
          ExecutePropertyChangeCommand(nameof(ExtensionLineStyle), value);
          OnPropertyChanged(nameof(ExtensionLineStyle));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.ExtensionLinesGap"/>
    /// </summary>
    public double ExtensionLinesGap
    {
      get => Model.ExtensionLinesGap;
      set
      {
        // Double comparison is exact; because NaN != NaN is true, assigning NaN while the model
        // already holds NaN still passes this guard.
        if (Model.ExtensionLinesGap != value)
        {
          ExecutePropertyChangeCommand(nameof(ExtensionLinesGap), value);
          OnPropertyChanged(nameof(ExtensionLinesGap));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.ExtensionLinesOffset"/>
    /// </summary>
    public double ExtensionLinesOffset
    {
      get => Model.ExtensionLinesOffset;
      set
      {
        // Same exact double comparison as ExtensionLinesGap, including the NaN case.
        if (Model.ExtensionLinesOffset != value)
        {
          ExecutePropertyChangeCommand(nameof(ExtensionLinesOffset), value);
          OnPropertyChanged(nameof(ExtensionLinesOffset));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.UseDocumentFontForText"/>
    /// </summary>
    public bool UseDocumentFontForText
    {
      get => Model.UseDocumentFontForText;
      set
      {
        if (Model.UseDocumentFontForText != value)
        {
          ExecutePropertyChangeCommand(nameof(UseDocumentFontForText), value);
          OnPropertyChanged(nameof(UseDocumentFontForText));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.TextColor"/>
    /// </summary>
    public System.Windows.Media.Color TextColor
    {
      get => Model.TextColor;
      set
      {
        // Color values are compared by value, so assigning an equal color built separately is
        // treated as no change.
        if (Model.TextColor != value)
        {
          ExecutePropertyChangeCommand(nameof(TextColor), value);
          OnPropertyChanged(nameof(TextColor));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.Font"/>
    /// </summary>
    public Contracts.FontStyle Font
    {
      get => Model.Font;
      set
      {
        if (Model.Font != value)
        {
          ExecutePropertyChangeCommand(nameof(Font), value);
          OnPropertyChanged(nameof(Font));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.ArrowStyle"/>
    /// </summary>
    public ArrowStyle ArrowStyle
    {
      get => Model.ArrowStyle;
      set
      {
        if (Model.ArrowStyle != value)
        {
          ExecutePropertyChangeCommand(nameof(ArrowStyle), value);
          OnPropertyChanged(nameof(ArrowStyle));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.FirstRequirement"/>
    /// </summary>
    public string FirstRequirement
    {
      get => Model.FirstRequirement;
      set
      {
        // String inequality compares content ordinally, so null and "" count as different, and
        // switching between them issues a command.
        if (Model.FirstRequirement != value)
        {
          ExecutePropertyChangeCommand(nameof(FirstRequirement), value);
          OnPropertyChanged(nameof(FirstRequirement));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.SecondRequirement"/>
    /// </summary>
    public string SecondRequirement
    {
      get => Model.SecondRequirement;
      set
      {
        if (Model.SecondRequirement != value)
        {
          ExecutePropertyChangeCommand(nameof(SecondRequirement), value);
          OnPropertyChanged(nameof(SecondRequirement));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.ManufacturingMethod"/>
    /// </summary>
    public string ManufacturingMethod
    {
      get => Model.ManufacturingMethod;
      set
      {
        // The same content comparison applies here: a change only in letter case or trailing
        // spaces still counts as a change.
        if (Model.ManufacturingMethod != value)
        {
          ExecutePropertyChangeCommand(nameof(ManufacturingMethod), value);
          OnPropertyChanged(nameof(ManufacturingMethod));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.MachiningAllowance"/>
    /// </summary>
    public string MachiningAllowance
    {
      get => Model.MachiningAllowance;
      set
      {
        if (Model.MachiningAllowance != value)
        {
          ExecutePropertyChangeCommand(nameof(MachiningAllowance), value);
          OnPropertyChanged(nameof(MachiningAllowance));
        }
      }
    }

    /// <summary>
    /// Reflects <see cref="SurfaceFinishDocumentItem.AllowDifferentRequirements"/>
    /// </summary>
    public bool AllowDifferentRequirements
    {
      get => Model.AllowDifferentRequirements;
      set
      {
        // This setter does not consult AllowDifferentRequirementsEnabled; any gating by that flag
        // happens outside this setter.
        if (Model.AllowDifferentRequirements != value)
        {
          ExecutePropertyChangeCommand(nameof(AllowDifferentRequirements), value);
          OnPropertyChanged(nameof(AllowDifferentRequirements));
        }
      }
    }

    /// <summary>
    /// Reflects the abstract <see cref="DrawingDocumentItem.Page"/>
    /// </summary>
    public DrawingDocumentPage Page
    {
      // From here on, the members come from the common drawing-item base type but are forwarded
      // through the same compare, command and notify path.
      get => Model.Page;
      set
      {
        if (Model.Page != value)
        {
          ExecutePropertyChangeCommand(nameof(Page), value);
          OnPropertyChanged(nameof(Page));
        }
      }
    }

    /// <summary>
    /// Reflects the abstract <see cref="DrawingDocumentItem.Selectable"/>
    /// </summary>
    public bool Selectable
    {
      get => Model.Selectable;
      set
      {
        if (Model.Selectable != value)
        {
          ExecutePropertyChangeCommand(nameof(Selectable), value);
          OnPropertyChanged(nameof(Selectable));
        }
      }
    }

    /// <summary>
    /// Reflects the abstract <see cref="DrawingDocumentItem.OriginatedFromTemplate"/>
    /// </summary>
    public bool OriginatedFromTemplate
    {
      get => Model.OriginatedFromTemplate;
      set
      {
        if (Model.OriginatedFromTemplate != value)
        {
          ExecutePropertyChangeCommand(nameof(OriginatedFromTemplate), value);
          OnPropertyChanged(nameof(OriginatedFromTemplate));
        }
      }
    }

    /// <summary>
    /// Reflects the abstract <see cref="DrawingDocumentItem.Anchor"/>
    /// </summary>
    public System.Windows.Forms.AnchorStyles Anchor
    {
      get => Model.Anchor;
      set
      {
        if (Model.Anchor != value)
        {
          // AnchorStyles is a flags enum, so a value that differs in any single flag bit, for
          // example Top versus Top|Left, counts as a change.
          ExecutePropertyChangeCommand(nameof(Anchor), value);
          OnPropertyChanged(nameof(Anchor));
        }
      }
    }

    /// <summary>
    /// Reflects the abstract <see cref="DrawingDocumentItem.Id"/>
    /// </summary>
    public int Id
    {
      get => Model.Id;
      set
      {
        // Id goes through the same command path as any visual property, so a change of Id is
        // treated here as an ordinary edit.
        if (Model.Id != value)
        {
          ExecutePropertyChangeCommand(nameof(Id), value);
          OnPropertyChanged(nameof(Id));
        }
      }
    }

    /// <summary>
    /// Reflects the abstract <see cref="DrawingDocumentItem.Document"/>
    /// </summary>
    public DrawingDocument Document
    {
      get => Model.Document;
      set
      {
        // The comparison uses whatever equality DrawingDocument defines; this setter adds no
        // further check on the new document.
        if (Model.Document != value)
        {
          ExecutePropertyChangeCommand(nameof(Document), value);
          OnPropertyChanged(nameof(Document));
        }
      }
    }

    /// <summary>
    /// Lazy defers building the array until first read and then returns the same array instance on
    /// every later read of this view-model, so a caller that changes its elements affects every
    /// later read. The default Lazy mode runs the factory at most once, even under concurrent first
    /// reads.
    /// </summary>
    private readonly Lazy<SurfaceFinishSymbol[]> surfaceFinishSymbols = new(() => Extensions.Helper.GetEnumValuesArray<SurfaceFinishSymbol>());
    /// <summary>
    /// Provides the list of values for the <see cref="Symbol"/>
    /// </summary>
    public SurfaceFinishSymbol[] SurfaceFinishSymbols => surfaceFinishSymbols.Value;

    /// <summary>
    /// Same one-time lazy build as the surface finish symbol list, here over the
    /// LayAndOrientationSymbol enum values.
    /// </summary>
    private readonly Lazy<LayAndOrientationSymbol[]> layAndOrientationSymbols = new(() => Extensions.Helper.GetEnumValuesArray<LayAndOrientationSymbol>());
    /// <summary>
    /// Provides the list of values for the <see cref="LayAndOrientationSymbol"/>
    /// </summary>
    public LayAndOrientationSymbol[] LayAndOrientationSymbols => layAndOrientationSymbols.Value;

    /// <summary>
    /// Helper property used to enable/disable the <see cref="AllowDifferentRequirements"/> property
    /// </summary>
    public bool AllowDifferentRequirementsEnabled => TargetAnchor == null;

    /// <summary>
    /// Helper property used to enable/disable the <see cref="LayAndOrientationSymbol"/> property
    /// </summary>
    public bool SupportLeader => Model.TargetAnchor != null;

    /// <summary>
    /// All four arguments are handed to the base class unchanged; when the caller omits uiMode, the
    /// view-model runs in ObjectProperties mode.
    /// </summary>
    public SurfaceFinishPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
      : base(unitsConversionsProvider, componentCompositionService, ui, uiMode) { }
  }
}
