/*
 * Typed access to a PCB project link. The project and the indexed schematic component link are
 * cast back from internal results with as, giving null on a mismatch. A project link tested for
 * containment is widened to object, and the bool result is returned as is.
 */
namespace SCH;

public static class IPCBProjectLinkHelper
{
	public static EDP.IProject GetProject(this IPCBProjectLink pcbprojectlinkIntf)
	{
		return pcbprojectlinkIntf.Internal_GetProject() as EDP.IProject;
	}

	public static ISchComponentLink GetSchComponentLink(this IPCBProjectLink pcbprojectlinkIntf, int argIndex)
	{
		return pcbprojectlinkIntf.Internal_GetSchComponentLink(argIndex) as ISchComponentLink;
	}

	public static bool ContainsProjectLink(this IPCBProjectLink pcbprojectlinkIntf, IProjectLink argProjectLink)
	{
		object i = argProjectLink;
		return pcbprojectlinkIntf.ContainsProjectLink(i);
	}
}
