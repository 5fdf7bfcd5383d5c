/*
 * An importer over dispatch: name and description, an indexed list of supported document kinds,
 * per-file checks and import, and dialog sizing and display. Get_SupportedDocKindCount bounds the
 * int index taken by Get_SupportedDocKindName and Get_SupportedDocKindDesc.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IImporterController
    {
        [DispId(507004)]
        string Get_Name();

        [DispId(507005)]
        string Get_Description();

        [DispId(507006)]
        int Get_SupportedDocKindCount();

        [DispId(507007)]
        string Get_SupportedDocKindName(
            int argIndex);

        [DispId(507008)]
        string Get_SupportedDocKindDesc(
            int argIndex);

        [DispId(507009)]
        string GetDocKindForDocument(
            string argFilePath);

        [DispId(507010)]
        bool CanImportFile(
            string argFilePath);

        [DispId(507011)]
        void ImportFile(
            string argFilePath);

        /// <summary>
        /// Width and height come back through out parameters, so the caller gets both from one
        /// dispatch call.
        /// </summary>
        [DispId(507012)]
        void GetMinimumSizeForDialog(
            out int argWidth,
            out int argHeight);

        [DispId(507013)]
        void DisplayDialog(
            bool argShowIntro,
            int argX,
            int argY,
            int argWidth,
            int argHeight);

        [DispId(507014)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateImporterFile(
            string argFilePath);


        [DispId(507015)]
        bool IsEnabled();

        /// <summary>
        /// argObject is passed by ref and marshalled as a COM interface pointer, so the
        /// implementation can replace or clear the caller's reference during the call.
        /// </summary>
        [DispId(507094)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void DestroyObject(
            [MarshalAs(UnmanagedType.Interface)] ref object argObject);

    }
}
