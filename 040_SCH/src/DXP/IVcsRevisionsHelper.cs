/*
 * Typed add and indexed read of revision info entries; reads are cast to IVcsRevisionInfo and give
 * null on a type mismatch.
 */
namespace DXP;

public static class IVcsRevisionsHelper
{
	public static void Add(this IVcsRevisions vcsrevisionsIntf, IVcsRevisionInfo argItem)
	{
		object i = argItem;
		vcsrevisionsIntf.Add(i);
	}

	public static IVcsRevisionInfo GetItems(this IVcsRevisions vcsrevisionsIntf, int argIndex)
	{
		return vcsrevisionsIntf.Internal_GetItems(argIndex) as IVcsRevisionInfo;
	}
}
