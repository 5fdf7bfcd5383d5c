using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClockCoreTemplate
    {
        // Description:  Called from within AddCustomVars to allow adding more variables to be available for use within the TPL. 
        [DispId(509455)]
        void VarAdd(string argName, bool argIncludeIf, string argReplaceWith);

        // Description:  Returns a count of the target inputs 
        [DispId(509456)]
        int TargetInputCount();

        // Description:  Gets a IClockModifierTarget object specifying a target input at a given index. 
        [DispId(509457)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_TargetInput(int argIndex);

        // Description:  Returns a count of the target outputs 
        [DispId(509458)]
        int TargetOutputCount();

        // Description:  Gets a IClockModifierTarget object specifying a target output at a given index. 
        [DispId(509459)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_TargetOutput(int argIndex);

        // Description:  Returns a count of the actual outputs 
        [DispId(509460)]
        int OutputActualCount();

        // Description:  Gets a IClockOutputActual object specifying a actual output at a given index. 
        [DispId(509461)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_OutputActual(int argIndex);

        // Description:  Allows adding additional variables available for code generation using the VarAdd method. 
        [DispId(509462)]
        void AddCustomVars();

        // Description:  Returns a count of the actual outputs 
        [DispId(510428)]
        int InternalActualCount();

        // Description:  Gets a IClockOutputActual object specifying a actual output at a given index. 
        [DispId(510429)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_InternalActual(int argIndex);
    }
}
