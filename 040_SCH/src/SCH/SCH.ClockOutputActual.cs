using System.Runtime.InteropServices;

namespace SCH
{
    // Description:  The Clock Output Actual represents the output of the clock tree design
    //                and its current multiplier, divider, phase and frequency.  
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClockOutputActual
    {
        // Description:  The Name of the clock output. 
        [DispId(509449)]
        string GetName();

        // Description:  If the modifier is a clock, the multiplier being used 
        [DispId(509450)]
        double GetMultipler();

        // Description:  If the modifier is a clock, the divider being used
        [DispId(509451)]
        double GetDivider();

        // Description:  The output phase set. If the modifier being used is a
        //                clock and has phase and there is a target phase
        //                then the phase here may be different. 
        [DispId(509452)]
        double GetOutPhase();

        // Description:  The output frequency. If this output's modifier is a clock
        //                then multiplier, divider and frequency may vary slightly 
        [DispId(509453)]
        double GetOutFreq();

        // Description:  A bitmap of the outputs used to achieve this frequency. 
        [DispId(509454)]
        int GetOutputMap();
    }
}
