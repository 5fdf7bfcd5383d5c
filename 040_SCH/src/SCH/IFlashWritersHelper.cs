/*
 * Adds, fetches and selects flash writers in an IFlashWriters collection through typed calls.
 * Writers going in are widened to object. Writers coming out of the indexed and selected getters
 * are cast with as, so a result that is null or not an IFlashWriter becomes null.
 */
namespace SCH;

public static class IFlashWritersHelper
{
	public static void AddFlashWriter(this IFlashWriters flashwritersIntf, IFlashWriter argFlashWriter)
	{
		object i = argFlashWriter;
		flashwritersIntf.AddFlashWriter(i);
	}

	public static IFlashWriter GetFlashWriter(this IFlashWriters flashwritersIntf, int argnIndex)
	{
		return flashwritersIntf.Internal_GetFlashWriter(argnIndex) as IFlashWriter;
	}

	public static void SelectFlashWriter(this IFlashWriters flashwritersIntf, IFlashWriter argFlashWriter)
	{
		object i = argFlashWriter;
		flashwritersIntf.SelectFlashWriter(i);
	}

	public static IFlashWriter GetSelectedFlashWriter(this IFlashWriters flashwritersIntf)
	{
		return flashwritersIntf.Internal_GetSelectedFlashWriter() as IFlashWriter;
	}
}
