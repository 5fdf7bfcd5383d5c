using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    // Description:  Clock Router Modifier Data is used to define how modifiers are configured
    //                and how they rank for the cost of configuration. When the clock router
    //                attempts to configure a target input to an actual output, it will
    //                search the available modifiers to see if any match the target output. 
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClockModifierData
    {
        // Description:  Returns the modifier data's name. 
        [DispId(509428)]
        string GetName();

        // Description:  Returns the modifier data's type. Returns one of the ENUM_ClockModifierType
        [DispId(509429)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetModifierType();

        // Description:  The current multiplier value that this modifier is configured to use. 
        [DispId(509430)]
        double GetCurMul();

        // Description:  The current divider value that this modifier is configured to use. 
        [DispId(509431)]
        double GetCurDiv();

        // Description:  The current phase value that this modifier is configured to use. 
        [DispId(509432)]
        double GetCurPhase();

        // Description:  The input frequency that this modifier is configured to use. 
        [DispId(509433)]
        double GetInFreq();

        // Description:  The input phase that this modifier is configured to use. 
        [DispId(509434)]
        double GetInPhase();

        // Description:  The output frequency that this modifier is configured to use. 
        [DispId(509435)]
        double GetOutFreq();

        // Description:  The output phase that this modifier is configured to use. 
        [DispId(509436)]
        double GetOutPhase();

        // Description:  The current version of the modifier may be less ideal depending on how
        //                the configurable blocks work and be able to configure. The score returned
        //                is to determine how well the optimal configuration was found.
        [DispId(509437)]
        double GetScore();
    }
}
