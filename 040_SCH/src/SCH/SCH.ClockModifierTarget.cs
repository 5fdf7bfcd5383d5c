using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    // Description:  Clock Router Modifier Target is a way for the clock core template to specify how the
    //                clock router should go about implementing each of the inputs and outputs.
    //                The target defines the desired name and any other parameters that do not
    //                currently match. Modifers that match target parameters are assigned a score
    //                based on how close or far from a perfect match the modifer is. When there
    //                are mutliple outputs mapped to the same modifier, the process will reapeat
    //                until there is only one output per modifier. In order to maximize use of outputs
    //                only clock modifiers are given multipliers, the rest of the parameters are fixed
    //                i.e. phase, inputs and post divider. 
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClockModifierTarget
    {
        // Description:  The name of the target modifier, this is used to specify what exact name must match. 
        [DispId(509439)]
        string GetName();

        // Description:  The type of clock modifier. 
        [DispId(509440)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetModifierType();

        // Description:  The minimum frequency requested. 
        [DispId(509441)]
        double GetFreqMin();

        // Description:  The maximum frequency requested. 
        [DispId(509442)]
        double GetFreqMax();

        // Description:  The step frequency for the selected outputs. 
        [DispId(509443)]
        double GetFreqStep();

        // Description:  The requested phase for this output. 
        [DispId(509444)]
        double GetPhase();

        // Description:  The requested post divider for this output. 
        [DispId(509445)]
        double GetPostDivider();

        // Description:  An output can be set to ignore, meaning it cannot be used to find
        //                matches. 
        [DispId(509446)]
        bool GetIgnore();

        // Description:  A flag to indicate if the target output is a last output the clock.
        [DispId(509447)]
        bool GetLast();

        // Description:  The bitmap of outputs that can be selected. 
        [DispId(509448)]
        uint GetOutputs();
    }
}
