using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // Description: Component Painter interface. 
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentPainterView
    {
        // Description:  Send refresh request. If the args change, this event will cause the symbol control to change.
        [DispId(502137)]
        void SetComponent(string argLibReference, string argLibraryPath, int argPartIndex, bool argHideTextualDescription);

        // Description:  Send refresh request to change component in painter, use SchComponent object as query for component library and part. 
        [DispId(502138)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetComponentByHandle(object argHandle, int argPartIndex);

        // Description:  Highlight arg pins 
        [DispId(502139)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void HighLightComponentPins(string argPinNameList, int argHighlightColor, int argNonHighlightColor);

        // Description:  Show only specified pins. If arg empty, hide all pins 
        [DispId(502140)]
        void ShowSpecifiedPinsOnly(string argPinNameList);

        // Description:  Show all pins. 
        [DispId(502141)]
        void ShowAllPins();

        // Description:  Rename all specified pins. 
        [DispId(502142)]
        void RenameSpecifiedPins(string argPinNamesParam);

        // Description:  Hide the textual description of the Component in the Symbol when it is drawn to the control 
        [DispId(502143)]
        void HideComponentTextualDescriptions();

        // Description:  Show only specified pins as selected. If arg empty, change color of all pins. 
        [DispId(502144)]
        void ShowPinsAsSelected(string argPinNameList);

        // Description:  registers component pin selection changed notification listener. 
        [DispId(502145)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RegisterListener(object argPinSelectionListener);
    }
}
