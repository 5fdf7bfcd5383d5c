/*
 * Typed wrappers over IVHDLSynthesizer for one project. They read and set the current synthesizer,
 * read output paths, file extensions, the report file and the toolchain root, set options,
 * synthesize and publish. Each widens the EDP.IProject to object, forwards the configuration,
 * parameter or synthesizer strings in the interface's order, and returns the string or bool result
 * unchanged. VHDL_GetSynthesizer is the only method that takes no project: it looks a synthesizer
 * up by tool name and casts the result to IAbstractSynthesizer with as.
 */
namespace SCH;

public static class IVHDLSynthesizerHelper
{
	public static string VHDL_GetCurrentSynthesizer(this IVHDLSynthesizer vhdlsynthesizerIntf, EDP.IProject argProject)
	{
		object i = argProject;
		return vhdlsynthesizerIntf.VHDL_GetCurrentSynthesizer(i);
	}

	/// <summary>
	/// The path, extension and report getters below share this project-plus-configuration shape;
	/// argConfig passes through untouched.
	/// </summary>
	public static string VHDL_GetOutputPath(this IVHDLSynthesizer vhdlsynthesizerIntf, EDP.IProject argProject, string argConfig)
	{
		object i = argProject;
		return vhdlsynthesizerIntf.VHDL_GetOutputPath(i, argConfig);
	}

	public static string VHDL_GetOutputFileExtension(this IVHDLSynthesizer vhdlsynthesizerIntf, EDP.IProject argProject, string argConfig)
	{
		object i = argProject;
		return vhdlsynthesizerIntf.VHDL_GetOutputFileExtension(i, argConfig);
	}

	public static string VHDL_GetCoreFileExtension(this IVHDLSynthesizer vhdlsynthesizerIntf, EDP.IProject argProject, string argConfig)
	{
		object i = argProject;
		return vhdlsynthesizerIntf.VHDL_GetCoreFileExtension(i, argConfig);
	}

	public static string VHDL_GetTopLevelExtension(this IVHDLSynthesizer vhdlsynthesizerIntf, EDP.IProject argProject, string argConfig)
	{
		object i = argProject;
		return vhdlsynthesizerIntf.VHDL_GetTopLevelExtension(i, argConfig);
	}

	public static string VHDL_GetReportFile(this IVHDLSynthesizer vhdlsynthesizerIntf, EDP.IProject argProject, string argConfig)
	{
		object i = argProject;
		return vhdlsynthesizerIntf.VHDL_GetReportFile(i, argConfig);
	}

	public static bool VHDL_SynthesizeProject(this IVHDLSynthesizer vhdlsynthesizerIntf, EDP.IProject argProject, string argConfig)
	{
		// The bool from the interface is returned unchanged; nothing here checks it or retries.
		object i = argProject;
		return vhdlsynthesizerIntf.VHDL_SynthesizeProject(i, argConfig);
	}

	/// <summary>
	/// The Ex form adds a parameter string after the configuration.
	/// </summary>
	public static bool VHDL_SynthesizeProjectEx(this IVHDLSynthesizer vhdlsynthesizerIntf, EDP.IProject argProject, string argConfig, string argParameters)
	{
		object i = argProject;
		return vhdlsynthesizerIntf.VHDL_SynthesizeProjectEx(i, argConfig, argParameters);
	}

	public static bool VHDL_SynthesizeProjectAllConfigurations(this IVHDLSynthesizer vhdlsynthesizerIntf, EDP.IProject argProject)
	{
		// Takes no configuration string, unlike VHDL_SynthesizeProject.
		object i = argProject;
		return vhdlsynthesizerIntf.VHDL_SynthesizeProjectAllConfigurations(i);
	}

	public static bool VHDL_PublishProject(this IVHDLSynthesizer vhdlsynthesizerIntf, EDP.IProject argProject)
	{
		object i = argProject;
		return vhdlsynthesizerIntf.VHDL_PublishProject(i);
	}

	public static void VHDL_SetCurrentSynthesizer(this IVHDLSynthesizer vhdlsynthesizerIntf, EDP.IProject argProject, string argSynthesizer)
	{
		// Setter counterpart to VHDL_GetCurrentSynthesizer: project first, synthesizer name
		// second.
		object i = argProject;
		vhdlsynthesizerIntf.VHDL_SetCurrentSynthesizer(i, argSynthesizer);
	}

	public static void VHDL_SetOptions(this IVHDLSynthesizer vhdlsynthesizerIntf, EDP.IProject argProject, string argParameters)
	{
		// argParameters is handed on as one string; nothing here parses it.
		object i = argProject;
		vhdlsynthesizerIntf.VHDL_SetOptions(i, argParameters);
	}

	public static string VHDL_GetToolchainRootPath(this IVHDLSynthesizer vhdlsynthesizerIntf, EDP.IProject argProject)
	{
		object i = argProject;
		return vhdlsynthesizerIntf.VHDL_GetToolchainRootPath(i);
	}

	public static IAbstractSynthesizer VHDL_GetSynthesizer(this IVHDLSynthesizer vhdlsynthesizerIntf, string argTool)
	{
		// Returns null when the internal lookup gives null or an object that is not an
		// IAbstractSynthesizer.
		return vhdlsynthesizerIntf.Internal_VHDL_GetSynthesizer(argTool) as IAbstractSynthesizer;
	}
}
