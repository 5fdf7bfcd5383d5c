/*
 * Receives stage notifications over late-bound COM dispatch. Five of the six callbacks identify
 * the stage by tool id and full stage file path and pass the process flow runner as an untyped
 * object. Of those, Stage_Invalidate, Stage_Enabled and Stage_Info put their own flag or text
 * first. Stage_Output instead gets one output line and a ref bool.
 */
namespace Embedded
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IStageStateListener
    {
        [System.Runtime.InteropServices.DispIdAttribute(508638)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Stage_Start(string argToolId, string argStageFileFullPath, object argProcessFlowRunner);
        
        [System.Runtime.InteropServices.DispIdAttribute(508639)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Stage_End(string argToolId, string argStageFileFullPath, object argProcessFlowRunner);
        
        [System.Runtime.InteropServices.DispIdAttribute(508640)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Stage_Invalidate(bool argInvalid, string argToolId, string argStageFileFullPath, object argProcessFlowRunner);
        
        [System.Runtime.InteropServices.DispIdAttribute(508641)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Stage_Enabled(bool argEnabled, string argToolId, string argStageFileFullPath, object argProcessFlowRunner);
        
        [System.Runtime.InteropServices.DispIdAttribute(508642)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Stage_Info(string argInfo, string argToolId, string argStageFileFullPath, object argProcessFlowRunner);
        
        /// <summary>
        /// argProcessed is passed by ref, so the caller sees any value the listener sets. The line
        /// arrives with no tool id or stage path attached.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508643)]
        void Stage_Output(string argLine, ref bool argProcessed);
    }
}
