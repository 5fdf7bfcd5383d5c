/*
 * Extension methods let an IVHDLSynthesizer be called with a typed IProject, which each method
 * upcasts to object before forwarding the call with its string arguments in the same order. The
 * query methods return the synthesizer's strings for the current synthesizer, output path, file
 * extensions, report file and toolchain root. The synthesize and publish methods return its
 * Boolean outcome, and the two setters return nothing. VHDL_GetSynthesizer is the exception: it
 * takes a tool name but no project, and narrows the returned object to IAbstractSynthesizer.
 */
using EDP;

namespace SCH
{
    /// <summary>
    /// NODOC GLOBALHELPERSTART
    /// </summary>
    public static class IVHDLSynthesizerHelper
    {
        public static System.String VHDL_GetCurrentSynthesizer(this IVHDLSynthesizer vhdlsynthesizerIntf, IProject argProject)
        {
            object _argProject = (object)argProject;
            System.String Result = vhdlsynthesizerIntf.VHDL_GetCurrentSynthesizer(_argProject);
            return Result;
        }

        /// <summary>
        /// This method and the three extension getters below share the same signature, a project
        /// plus a configuration string, and each forwards argConfig untouched, including null or
        /// empty.
        /// </summary>
        public static System.String VHDL_GetOutputPath(this IVHDLSynthesizer vhdlsynthesizerIntf, IProject argProject, System.String argConfig)
        {
            object _argProject = (object)argProject;
            System.String Result = vhdlsynthesizerIntf.VHDL_GetOutputPath(_argProject, argConfig);
            return Result;
        }

        public static System.String VHDL_GetOutputFileExtension(this IVHDLSynthesizer vhdlsynthesizerIntf, IProject argProject, System.String argConfig)
        {
            object _argProject = (object)argProject;
            System.String Result = vhdlsynthesizerIntf.VHDL_GetOutputFileExtension(_argProject, argConfig);
            return Result;
        }

        public static System.String VHDL_GetCoreFileExtension(this IVHDLSynthesizer vhdlsynthesizerIntf, IProject argProject, System.String argConfig)
        {
            object _argProject = (object)argProject;
            System.String Result = vhdlsynthesizerIntf.VHDL_GetCoreFileExtension(_argProject, argConfig);
            return Result;
        }

        public static System.String VHDL_GetTopLevelExtension(this IVHDLSynthesizer vhdlsynthesizerIntf, IProject argProject, System.String argConfig)
        {
            object _argProject = (object)argProject;
            System.String Result = vhdlsynthesizerIntf.VHDL_GetTopLevelExtension(_argProject, argConfig);
            return Result;
        }

        public static System.String VHDL_GetReportFile(this IVHDLSynthesizer vhdlsynthesizerIntf, IProject argProject, System.String argConfig)
        {
            object _argProject = (object)argProject;
            System.String Result = vhdlsynthesizerIntf.VHDL_GetReportFile(_argProject, argConfig);
            return Result;
        }

        /// <summary>
        /// VHDL_SynthesizeProject works on one named configuration, VHDL_SynthesizeProjectEx adds a
        /// parameter string, and VHDL_SynthesizeProjectAllConfigurations takes no configuration at
        /// all. Each returns the synthesizer's Boolean without interpreting it.
        /// </summary>
        public static System.Boolean VHDL_SynthesizeProject(this IVHDLSynthesizer vhdlsynthesizerIntf, IProject argProject, System.String argConfig)
        {
            object _argProject = (object)argProject;
            System.Boolean Result = vhdlsynthesizerIntf.VHDL_SynthesizeProject(_argProject, argConfig);
            return Result;
        }

        public static System.Boolean VHDL_SynthesizeProjectEx(this IVHDLSynthesizer vhdlsynthesizerIntf, IProject argProject, System.String argConfig, System.String argParameters)
        {
            object _argProject = (object)argProject;
            System.Boolean Result = vhdlsynthesizerIntf.VHDL_SynthesizeProjectEx(_argProject, argConfig, argParameters);
            return Result;
        }

        public static System.Boolean VHDL_SynthesizeProjectAllConfigurations(this IVHDLSynthesizer vhdlsynthesizerIntf, IProject argProject)
        {
            object _argProject = (object)argProject;
            System.Boolean Result = vhdlsynthesizerIntf.VHDL_SynthesizeProjectAllConfigurations(_argProject);
            return Result;
        }

        public static System.Boolean VHDL_PublishProject(this IVHDLSynthesizer vhdlsynthesizerIntf, IProject argProject)
        {
            object _argProject = (object)argProject;
            System.Boolean Result = vhdlsynthesizerIntf.VHDL_PublishProject(_argProject);
            return Result;
        }

        /// <summary>
        /// The setter returns nothing, so nothing here confirms that the synthesizer name was
        /// accepted.
        /// </summary>
        public static void VHDL_SetCurrentSynthesizer(this IVHDLSynthesizer vhdlsynthesizerIntf, IProject argProject, System.String argSynthesizer)
        {
            object _argProject = (object)argProject;
            vhdlsynthesizerIntf.VHDL_SetCurrentSynthesizer(_argProject, argSynthesizer);
        }

        /// <summary>
        /// argParameters is passed as one string; any parsing of it is left to the synthesizer.
        /// </summary>
        public static void VHDL_SetOptions(this IVHDLSynthesizer vhdlsynthesizerIntf, IProject argProject, System.String argParameters)
        {
            object _argProject = (object)argProject;
            vhdlsynthesizerIntf.VHDL_SetOptions(_argProject, argParameters);
        }

        public static System.String VHDL_GetToolchainRootPath(this IVHDLSynthesizer vhdlsynthesizerIntf, IProject argProject)
        {
            object _argProject = (object)argProject;
            System.String Result = vhdlsynthesizerIntf.VHDL_GetToolchainRootPath(_argProject);
            return Result;
        }

        /// <summary>
        /// Unlike the other methods, this one takes no project. The as cast yields null when
        /// nothing, or an object other than an IAbstractSynthesizer, comes back for argTool.
        /// </summary>
        public static IAbstractSynthesizer VHDL_GetSynthesizer(this IVHDLSynthesizer vhdlsynthesizerIntf, System.String argTool)
        {
            object obj = vhdlsynthesizerIntf.Internal_VHDL_GetSynthesizer(argTool);
            return obj as IAbstractSynthesizer;
        }
    }
    /// <summary>
    /// NODOC GLOBALHELPEREND
    /// </summary>
}
