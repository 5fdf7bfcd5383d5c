namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// The display settings of one component of an assembly view, with the designator they are
    /// kept under (<see cref="UniqueId"/>), the reference marker mode and the component they show.
    /// </summary>
    public class ComponentDisplaySettingsContainer
    {
        public ComponentDisplaySettingsContainer(string uniqueId, ComponentDisplaySettings componentDisplaySettings, DrawingComponent component = null)
        {
            UniqueId = uniqueId;
            ComponentDisplaySettings = componentDisplaySettings;
            Component = component;
        }

        public string UniqueId { get; set; }

        public ComponentDisplaySettings ComponentDisplaySettings { get; }

        public DrawingComponent Component { get; set; }

        public ReferenceMarkerDisplayMode ReferenceMarkerDisplayMode { get; set; }

        public FontStyle FontStyle => ComponentDisplaySettings?.FontStyle;

        public FillStyle HatchingPattern => ComponentDisplaySettings?.HatchingPattern;
    }
}
