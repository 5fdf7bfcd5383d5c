/*
 * Declares the dispatch interface of a single outputer. A caller can read its view, generator,
 * description, document path and kind, and set its print scale, print mode, document path and
 * variant name. It can also edit a name/value parameter list and start generation of files or a
 * report. Generation reports success as a bool, while file names come back through ref strings
 * where a method has them.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOutputer : IDMObject
    {
        [DispId(500564)]
        string DM_ViewName();

        [DispId(500565)]
        string DM_GeneratorName();

        [DispId(500566)]
        bool DM_EditProperties();

        [DispId(500567)]
        bool DM_Generate_OutputFilesTo(
            string argOutputDirectory,
            string argParameterOverrides);

        /// <summary>
        /// argGeneratedFilenames is passed by ref, so the callee can write a new string into the
        /// caller's variable, separately from the bool result.
        /// </summary>
        [DispId(500568)]
        bool DM_Generate_OutputFiles(
            ref string argGeneratedFilenames);

        [DispId(500569)]
        void DM_SetPrintScale(
            double argPrintScale);

        [DispId(500570)]
        void DM_SetPrintMode(
            bool argFitPrintToPage);

        [DispId(500571)]
        void DM_SetDocumentPath(
            string argDocPath);

        [DispId(500572)]
        void DM_ClearParameters();

        [DispId(500573)]
        void DM_AddParameter(
            string argName,
            string argValue);

        /// <summary>
        /// Parameters are added by name and value but deleted by int index.
        /// </summary>
        [DispId(500574)]
        void DM_DeleteParameter(
            int argIndex);

        /// <summary>
        /// Both file names are passed by ref, so the callee can replace either of them on return.
        /// </summary>
        [DispId(500575)]
        bool DM_Generate_Report(
            ref string argGeneratedFilename,
            ref string argTemplateFilename);

        [DispId(500577)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_PredefinedOutput();

        [DispId(500578)]
        bool DM_SupportsVariants();

        [DispId(508171)]
        string DM_GetState_VariantName();

        [DispId(508172)]
        void DM_SetState_VariantName(
            string argValue);

        [DispId(510103)]
        string DM_GetDescription();

        [DispId(510104)]
        string DM_GetDocumentPath();

        [DispId(510105)]
        string DM_GetDocumentKind();
    }
}
