/*
 * Reports a file's VCS status from a background thread, passing the project as object and turning
 * the status set into a TransportSet mask, with SetHelper given 15.
 */
namespace DXP;

public static class IVcsBackgroundThreadHelper
{
	public static void ReportStatus(this IVcsBackgroundThread vcsbackgroundthreadIntf, IVcsProject argVCSProject, string argFullPath, TVCSStatusSet argStatus)
	{
		object i = argVCSProject;
		ITransportSet j = new TransportSet(SetHelper<TVCSStatus>.GetSetMask(argStatus, 15));
		vcsbackgroundthreadIntf.ReportStatus(i, argFullPath, j);
	}
}
