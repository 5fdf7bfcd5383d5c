/*
 * Converts a board assembly view to and from a serializable data-contract form. ToData copies the
 * view's settings, turns line styles into integer resource ids through the environment's
 * providers, and writes the view side in both a legacy and a V2 form. ToObject reverses this: it
 * resolves the ids back, rebuilds the per-component settings dictionary and patches values read
 * from older documents. Both methods run the shared FillData or FillObject step after setting
 * their own fields. A projection is stored only when it differs from the board's own, and on load
 * it falls back to the document board's projection.
 */
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Assembly;
using Melnotro.Designer.PcbDrawing.Implementation.Data;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Document.Board;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract]
internal class BoardAssemblyViewData : BoardViewBaseData
{
    #region Public properties

    /// <summary>
    /// Legacy form of the view side, still written next to ViewSideV2; ToObject passes it to
    /// Extensions.ToObject as the second argument after ViewSideV2.
    /// </summary>
    [DataMember, ObsoleteV19]
    public BoardAssemblyViewSideData ViewSide {get;set;}

    /// <summary>
    /// Nullable integer form of the view side, produced by ToDataV2.
    /// </summary>
    [DataMember]
    public int? ViewSideV2  { get; set; }

    /// <summary>
    /// Resource id from LineStyleIdProvider; on read, -1 leaves the view's own line style in place.
    /// </summary>
    [DataMember]
    public int BoardShapeLineStyleId { get; set; }

    [DataMember]
    public int ComponentLineStyleId { get; set; }

    [DataMember]
    public HoleDisplayMode HoleDisplayMode { get; set; }

    [DataMember]
    public double MinimumHoleDiameter { get; set; }

    [DataMember]
    public ComponentDisplaySettingsData[] ComponentDisplaySettings { get; set; }

    [DataMember]
    public ViewComponentDisplaySettingsData ViewComponentDisplaySettingsData { get; set; }

    /// <summary>
    /// Written as true for any mode other than None; on read, a true flag combined with mode None
    /// becomes WithoutComponents.
    /// </summary>
    [DataMember, ObsoleteV20]
    public bool ShowSilkScreen { get; set; }

    [DataMember]
    public SilkScreenDisplayMode SilkScreenDisplayMode { get; set; }

    [DataMember]
    public Color SilkScreenColor { get; set; }

    [DataMember]
    public bool UseProjection { get; set; }

    /// <summary>
    /// Null when the view used the board's projection; ToObject then takes the document board's
    /// projection.
    /// </summary>
    [DataMember]
    public BoardProjectionInformationData ProjectionInformation { get; set; }

    [DataMember]
    public BoardLayerDisplayData[] ShowedLayers { get; set; }

    [DataMember]
    public bool ShowNoBom { get; set; }

    /// <summary>
    /// The value for ShowNone is never written: ToData stores WithOverrideColor instead.
    /// </summary>
    [DataMember]
    public int? BondWiresDisplayMode { get; set; }

    /// <summary>
    /// Stored with an empty designator key. It is null if the view had no default settings, and
    /// ToObject then calls EnsureComponentSettings.
    /// </summary>
    [DataMember]
    public ComponentDisplaySettingsData DefaultComponentDisplaySettings { get; set; }


    #endregion

    /// <summary>
    /// Builds the data object in one initializer. Each ComponentDisplaySettings entry is wrapped
    /// with its key in a container, so that key becomes the item's ComponentDesignator.
    /// </summary>
    public static BoardAssemblyViewData ToData(BoardAssemblyView obj, IFillDataEnvironment environment)
    {
        var data = new BoardAssemblyViewData()
        {
            ViewSide = BoardAssemblyViewSideDataConverter.FromObject(obj.ViewSide),
            ViewSideV2 = obj.ViewSide.ToDataV2(),
            
            HoleDisplayMode = obj.HoleDisplayMode,
            MinimumHoleDiameter = obj.MinimumHoleDiameter,

            ComponentDisplaySettings = obj.ComponentDisplaySettings
                .Select(x => ComponentDisplaySettingsData.FromObject(new ComponentDisplaySettingsContainer(x.Key, x.Value), environment)).ToArray(),

            DefaultComponentDisplaySettings = ComponentDisplaySettingsData.FromObject(new ComponentDisplaySettingsContainer("", obj.DefaultComponentDispalySettings), environment),
            ViewComponentDisplaySettingsData = ViewComponentDisplaySettingsData.FromObject(obj.ViewComponentDisplaySettings, environment),

            SilkScreenDisplayMode = obj.SilkScreenDisplayMode,
            ShowSilkScreen = obj.SilkScreenDisplayMode != SilkScreenDisplayMode.None,
            SilkScreenColor = obj.SilkScreenColor,

            ShowNoBom = obj.ShowNoBom,

            BondWiresDisplayMode = obj.BondWiresDisplayMode.ToDataV2(),
            
            UseProjection = obj.UseProjection,
            BoardShapeLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.BoardShapeLineStyle),
            ComponentLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.ComponentLineStyle),

            ShowedLayers = obj.ShowedLayers.Select(s => s.ToData()).ToArray()
        };

        // A projection equal to the board's is not stored, so on reload the view takes the board
        // projection from the else branch in ToObject.
        if (obj.AssemblyProjectionInfo != null && obj.BoardData.Projection != obj.AssemblyProjectionInfo)
        {
            data.ProjectionInformation = BoardProjectionInformationData.ToData(obj.AssemblyProjectionInfo, environment);
        }

        // Maps ShowNone to WithOverrideColor, the same mapping that ToObject applies on read.
        if (obj.BondWiresDisplayMode == Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.ShowNone)
        {
            data.BondWiresDisplayMode = Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.WithOverrideColor.ToDataV2();
        }

        FillData(data, obj, environment);

        return data;
    }


    /// <summary>
    /// Builds the view from the stored fields, then applies legacy corrections, resolves resource
    /// ids and rebuilds the settings. The projection is assigned last, after FillObject.
    /// </summary>
    public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
    {
        var obj = new BoardAssemblyView(Id)
        {
            ViewSide = Extensions.ToObject(ViewSideV2, BoardAssemblyViewSideDataConverter.ToObject(ViewSide)),
            HoleDisplayMode = HoleDisplayMode,
            MinimumHoleDiameter = MinimumHoleDiameter,

            SilkScreenDisplayMode = SilkScreenDisplayMode,
            SilkScreenColor = RenderingDefaults.IfDefault(SilkScreenColor, RenderingDefaults.DefaultSilkScreenColor), 
            ShowNoBom = ShowNoBom, 
            BondWiresDisplayMode = Extensions.ToObject(BondWiresDisplayMode, Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.WithOverrideColor), 
            UseProjection = UseProjection,
            ShowedLayers = ShowedLayers?.Select(s => s.ToObject()).ToList()
        };

        // Older documents stored only the ShowSilkScreen flag. A true flag with no mode set is
        // read as WithoutComponents.
        if (obj.SilkScreenDisplayMode == SilkScreenDisplayMode.None
            && ShowSilkScreen)
        {
            obj.SilkScreenDisplayMode = SilkScreenDisplayMode.WithoutComponents;
        }

        // ShowNone is never kept on load and becomes WithOverrideColor. The option check further
        // down can turn that into ShowLayerColor.
        if (obj.BondWiresDisplayMode == Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.ShowNone)
        {
            obj.BondWiresDisplayMode = Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.WithOverrideColor;
        }

        // -1 means no id was recorded, so the constructor's style stays.
        if (BoardShapeLineStyleId != -1)
        {
            obj.BoardShapeLineStyle = environment.LineStyleProvider.GetResource(BoardShapeLineStyleId);
        }

        if (ComponentLineStyleId != -1)
        {
            obj.ComponentLineStyle = environment.LineStyleProvider.GetResource(ComponentLineStyleId);
        }

        // A null array keeps whatever settings the constructor created. Entries are keyed by
        // ComponentDesignator, so two items with the same key make Add throw.
        if (ComponentDisplaySettings != null)
        {
            var settings = new System.Collections.Generic.Dictionary<string, ComponentDisplaySettings>();

            foreach (var item in ComponentDisplaySettings)
            {
                // A fresh settings object takes the stored Designator and UniqueId, and CopyTo
                // then fills in the values from the converted item.
                var setting = new ComponentDisplaySettings(item.Designator, item.UniqueId);
                item.ToObject(environment).ComponentDisplaySettings.CopyTo(setting);

                settings.Add(item.ComponentDesignator, setting);
            }

            obj.ComponentDisplaySettings = settings;
        }

        if (DefaultComponentDisplaySettings != null)
        {
            var setting = new ComponentDisplaySettings("", "");
            DefaultComponentDisplaySettings.ToObject(environment).ComponentDisplaySettings.CopyTo(setting);
            obj.DefaultComponentDispalySettings = setting;
        }
        else
        {
            // Without stored defaults, the view builds its component settings from the preferences
            // service.
            obj.EnsureComponentSettings(environment.PreferencesService);
        }

        if (ViewComponentDisplaySettingsData != null)
        {
            obj.ViewComponentDisplaySettings = ViewComponentDisplaySettingsData.ToObject(environment);
        }

        // When the WireBondImprovements option is off, WithOverrideColor falls back to
        // ShowLayerColor. Because ShowNone was mapped to WithOverrideColor above, it also ends up
        // here.
        if (!GlobalOptions.WireBondImprovements() && obj.BondWiresDisplayMode == Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.WithOverrideColor)
        {
            obj.BondWiresDisplayMode = Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.ShowLayerColor;
        }

        FillObject(obj, environment);

        if (ProjectionInformation != null)
        {
            obj.AssemblyProjectionInfo = ProjectionInformation.ToObject(environment);
        }
        else
        {
            // No stored projection: the view uses the projection of the board in the document
            // being filled.
            obj.AssemblyProjectionInfo = environment.FillingDocument.BoardData.Projection;
        }

        return obj;
    }
}
