/*
 * Dispatch interface over an output job document that holds outputers and output media. Outputers
 * and media are each enumerated by a count paired with an indexed Internal_ getter. The outputers
 * attached to one medium are enumerated the same way, with that medium passed to both the count
 * and the getter. Outputers are created from a category name, a predefined output name and an
 * outputer name.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IWSM_OutputJobDocument
    {
        [DispId(500913)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_Outputer(int argIndex);

        [DispId(500914)]
        int GetState_OutputerCount();

        [DispId(500915)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_OutputMedium(int argIndex);

        [DispId(500916)]
        int GetState_OutputMediumCount();

        [DispId(500917)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_MediumOutputer(object argOutputMedium, int argi);

        [DispId(500918)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_MediumOutputersCount(object argOutputMedium);

        [DispId(500919)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateOutputer(string argOutputCategoryName,
             string argPredefinedOutputName, string argOutputerName);

        /// <summary>
        /// The host decides what the bool result means. EndModifyOutputer names no outputer, so it
        /// pairs with the preceding BeginModifyOutputer call.
        /// </summary>
        [DispId(500920)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool BeginModifyOutputer(object argOutputer);

        [DispId(500921)]
        void EndModifyOutputer();

        /// <summary>
        /// Variant scope is an untyped int code, while the variant name is a string that is set and
        /// read separately.
        /// </summary>
        [DispId(500922)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_VariantScope();

        [DispId(500923)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_VariantScope(int argValue);

        [DispId(508173)]
        string GetState_VariantName();

        [DispId(508174)]
        void SetState_VariantName(string argName);
    }
}
