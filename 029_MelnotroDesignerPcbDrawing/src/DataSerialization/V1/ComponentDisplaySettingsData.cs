/*
 * Serializable display settings for one component of an assembly view. FromObject flattens a
 * ComponentDisplaySettingsContainer into fields and stores the container's font and hatch styles
 * as resource ids. ToObject rebuilds a container and resolves those ids, falling back to Arial 12
 * and to a clone of the default hatch fill when an id is unknown. The container's UniqueId goes
 * into ComponentDesignator, while the inner settings keep their own Designator and UniqueId in
 * separate fields. FontStyle and DissectedFillingStyle carry no DataMember, so only their ids
 * persist.
 */
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "ComponentDisplaySettings")]
internal class ComponentDisplaySettingsData
{
    [DataMember]
    public bool ShowComponent { get; set; }

    [DataMember]
    public bool ShowDesignator { get; set; }

    [DataMember]
    public TextOrientation TextOrientation { get; set; }

    [DataMember]
    public int FontStyleId { get; set; }

    [DataMember]
    public DesignatorLocation DesignatorLocation { get; set; }

    [DataMember]
    public Color Color { get; set; }

    /// <summary>
    /// Nullable; when it is missing on read, the component Color is used for the designator.
    /// </summary>
    [DataMember]
    public Color? DesignatorColor { get; set; }
    
    [DataMember]
    public int DissectedFillingStyleId { get; set; }

    /// <summary>
    /// Holds the container's UniqueId. BoardAssemblyViewData uses it as the dictionary key on load.
    /// </summary>
    [DataMember]
    public string ComponentDesignator { get; set; }

    [DataMember]
    public ComponentGeometrySource ComponentGeometrySource { get; set; }

    [DataMember]
    public ReferenceMarkerDisplayMode ReferenceMarkerDisplayMode { get; set; }

    /// <summary>
    /// Null on read gives a scale of (1, 1); a null ManualOffset gives the default vector.
    /// </summary>
    [DataMember]
    public VectorData ManualScale { get; set; }

    [DataMember]
    public VectorData ManualOffset { get; set; }

    [DataMember]
    public double ManualRotation { get; set; }


    /// <summary>
    /// Starts as an empty array. ToObject still guards against null with EmptyIfNull.
    /// </summary>
    [DataMember]    
    public ComponentParameterInsertionData[] ParameterInsertions { get; set; } = new ComponentParameterInsertionData[0];

    /// <summary>
    /// Not serialized; FromObject fills it, but only FontStyleId reaches the stored form.
    /// </summary>
    public FontStyle FontStyle { get; set; }

    public FillStyle DissectedFillingStyle { get; set; }

    [DataMember]
    public string Designator { get; set; }

    [DataMember]
    public string UniqueId { get; set; }


    public static ComponentDisplaySettingsData FromObject(ComponentDisplaySettingsContainer obj, IFillDataEnvironment environment)
    {
        // Returns null when there are no settings. For the default settings, this makes
        // BoardAssemblyViewData.ToObject call EnsureComponentSettings on load.
        if (obj.ComponentDisplaySettings == null)
        {
            return null;
        }

        return new ComponentDisplaySettingsData
        {
            ManualScale = obj.ComponentDisplaySettings.ManualScale.ToData(),
            ManualOffset = obj.ComponentDisplaySettings.ManualOffset.ToData(),
            ManualRotation = obj.ComponentDisplaySettings.ManualRotation,
            ShowComponent = obj.ComponentDisplaySettings.ShowComponent,
            ShowDesignator = obj.ComponentDisplaySettings.ShowDesignator,
            TextOrientation = obj.ComponentDisplaySettings.TextOrientation,
            DesignatorLocation = obj.ComponentDisplaySettings.DesignatorLocation,

            Color = obj.ComponentDisplaySettings.Color,
            DesignatorColor = obj.ComponentDisplaySettings.DesignatorColor,
            ComponentDesignator = obj.UniqueId,
            UniqueId = obj.ComponentDisplaySettings.UniqueId,
            Designator = obj.ComponentDisplaySettings.Designator,
            FontStyle = obj.ComponentDisplaySettings.FontStyle,
            DissectedFillingStyle = obj.ComponentDisplaySettings.HatchingPattern,
            ComponentGeometrySource = obj.ComponentDisplaySettings.ComponentGeometrySource,
            ReferenceMarkerDisplayMode = obj.ReferenceMarkerDisplayMode,

            ParameterInsertions = obj.ComponentDisplaySettings.ParameterInsertions
                .AsEnumerable(true)
                .Select(i => i == null ? null : new ComponentParameterInsertionData(i.Parameter.Name, i.Location, i.FontStyle, i.Color))
                .ToArray(),

            FontStyleId = environment.FontStyleIdProvider.GetResourceId(obj.FontStyle),
            DissectedFillingStyleId = environment.FillStyleIdProvider.GetResourceId(obj.HatchingPattern)
        };
    }

    /// <summary>
    /// The container's key is left null here; the caller reads ComponentDesignator from the
    /// returned UniqueId or keys the entry itself.
    /// </summary>
    public ComponentDisplaySettingsContainer ToObject(IFillObjectEnvironment environment)
    {
        var obj = new ComponentDisplaySettingsContainer(null, new ComponentDisplaySettings(Designator, UniqueId));
        obj.ComponentDisplaySettings.ManualOffset = ManualOffset == null ? default : ManualOffset.ToObject();
        obj.ComponentDisplaySettings.ManualScale = ManualScale == null ? new System.Windows.Vector(1, 1) : ManualScale.ToObject();
        obj.ComponentDisplaySettings.ManualRotation = ManualRotation;
        obj.ComponentDisplaySettings.Color = Color;
        // A missing designator colour takes the component colour.
        obj.ComponentDisplaySettings.DesignatorColor = DesignatorColor ?? Color;
        obj.ComponentDisplaySettings.DesignatorLocation = DesignatorLocation;
        obj.ComponentDisplaySettings.ShowComponent = ShowComponent;
        obj.ComponentDisplaySettings.ShowDesignator = ShowDesignator;
        obj.ComponentDisplaySettings.TextOrientation = TextOrientation;
        obj.UniqueId = ComponentDesignator;
        obj.ComponentDisplaySettings.ComponentGeometrySource = ComponentGeometrySource;
        obj.ReferenceMarkerDisplayMode = ReferenceMarkerDisplayMode;

        // An id that the provider does not know gives an Arial 12 font instead of failing.
        if (environment.FontStyleProvider.Contains(FontStyleId))
        {
            obj.ComponentDisplaySettings.FontStyle = environment.FontStyleProvider.GetResource(FontStyleId);
        }
        else
        {
            obj.ComponentDisplaySettings.FontStyle = new FontStyle("Arial", 12);
        }

        if (environment.FillStyleProvider.Contains(DissectedFillingStyleId))
        {
            obj.ComponentDisplaySettings.HatchingPattern = environment.FillStyleProvider.GetResource(DissectedFillingStyleId);
        }
        else
        {
            // Uses a clone of the default hatch fill, not the shared RenderingDefaults instance.
            obj.ComponentDisplaySettings.HatchingPattern = RenderingDefaults.DefaultHatchFill.Clone();
        }

        // Must run after DesignatorColor is set above, because an insertion stored without a
        // colour inherits that designator colour. Parameters are looked up again by name.
        obj.ComponentDisplaySettings.ParameterInsertions.Assign(ParameterInsertions.EmptyIfNull().Select(i => i == null ? null : new ComponentParameterInsertion()
        {
            Parameter = ComponentParameter.ByName(i.ParameterName),
            Location = i.Location,
            FontStyle = i.FontStyle,
            Color = i.Color == null ? obj.ComponentDisplaySettings.DesignatorColor : i.Color.ToObject(),

        }));

        return obj;
    }
}
