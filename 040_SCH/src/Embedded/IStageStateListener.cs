/*
 * A callback interface for stage events. The first five members each receive the tool id, the full
 * stage file path and an untyped process flow runner object, with Invalidate, Enabled and Info
 * adding a leading flag or text; those five are hidden from IntelliSense by
 * EditorBrowsable(Never).
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace Embedded
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IStageStateListener
    {
        [DispId(508638)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Stage_Start(
            string argToolId,
            string argStageFileFullPath,
            object argProcessFlowRunner);


        [DispId(508639)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Stage_End(
            string argToolId,
            string argStageFileFullPath,
            object argProcessFlowRunner);


        [DispId(508640)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Stage_Invalidate(
            bool argInvalid,
            string argToolId,
            string argStageFileFullPath,
            object argProcessFlowRunner);


        [DispId(508641)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Stage_Enabled(
            bool argEnabled,
            string argToolId,
            string argStageFileFullPath,
            object argProcessFlowRunner);


        [DispId(508642)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Stage_Info(
            string argInfo,
            string argToolId,
            string argStageFileFullPath,
            object argProcessFlowRunner);


        /// <summary>
        /// This is the only member here with a ref parameter: the listener may write argProcessed,
        /// and the caller sees the new value once the call returns.
        /// </summary>
        [DispId(508643)]
        void Stage_Output(
            string argLine,
            ref bool argProcessed);

    }
}
