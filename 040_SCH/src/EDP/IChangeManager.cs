/*
 * Late-bound interface that takes two projects and executes changes, with a flag for silent
 * execution. It also has DM_CreateECO_SwapPin for a pin swap on a target document, component and
 * pin.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IChangeManager
    {
        [DispId(500756)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void DM_SetProject1(object argProject);
        [DispId(500757)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void DM_SetProject2(object argProject);
        [DispId(500758)] bool DM_ExecuteChanges(bool argIsSilent);
        /// <summary>
        /// The target document, component and pin are untyped objects. The new pin number and the
        /// old and new pin nets are passed as strings.
        /// </summary>
        [DispId(500759)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void DM_CreateECO_SwapPin(object argTargetDocument, object argTargetComponent, object argTargetPin, string argNewPinNumber, string argOldPinNet, string argNewPinNet);
    }
}
