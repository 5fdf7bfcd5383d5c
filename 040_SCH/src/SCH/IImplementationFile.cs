/*
 * Reads and writes a model link's descriptive string fields and a name/value parameter list
 * through late binding. SaveToFile can write the link to a file. Parameters are reached either by
 * index (count, name, value, delete) or by name (get, set, delete), and ClearParameters removes
 * them all at once.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IImplementationFile
    {
        [DispId(503212)]
        string GetDescription();

        [DispId(503213)]
        string GetModelName();

        [DispId(503214)]
        string GetModelType();

        [DispId(503215)]
        string GetModelFilename();

        [DispId(503216)]
        string GetReleaseVaultGUID();

        [DispId(503217)]
        string GetReleaseItemGUID();

        [DispId(503218)]
        string GetItemRevisionGUID();

        [DispId(503219)]
        int GetParameterCount();

        /// <summary>
        /// Name and value take the same argIndex, so reading one pair takes two calls at one index,
        /// bounded by GetParameterCount.
        /// </summary>
        [DispId(503220)]
        string GetParameterName(int argIndex);

        [DispId(503221)]
        string GetParameterValue(int argIndex);

        /// <summary>
        /// Each setter writes one field that the getter of the same name above reads back.
        /// </summary>
        [DispId(503222)]
        void SetDescription(string argValue);

        [DispId(503223)]
        void SetModelName(string argValue);

        [DispId(503224)]
        void SetModelType(string argValue);

        [DispId(503225)]
        void SetModelFilename(string argValue);

        [DispId(503226)]
        void SetReleaseVaultGUID(string argValue);

        [DispId(503227)]
        void SetReleaseItemGUID(string argValue);

        [DispId(503228)]
        void SetItemRevisionGUID(string argValue);

        /// <summary>
        /// This hidden variant returns the parameter itself as an untyped object, while
        /// GetParameterValueByName returns only its string value.
        /// </summary>
        [DispId(503229)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParameterByName(string argName);

        [DispId(503230)]
        string GetParameterValueByName(string argName);

        [DispId(503231)]
        void SetParameterValueByName(string argName, string argValue);

        [DispId(503232)]
        void ClearParameters();

        [DispId(503233)]
        void DeleteParameter(int argIndex);

        [DispId(503234)]
        void DeleteParameterByName(string argName);

        /// <summary>
        /// Reports the result of writing to argFileName as a bool.
        /// </summary>
        [DispId(508132)]
        bool SaveToFile(string argFileName);
    }
}
