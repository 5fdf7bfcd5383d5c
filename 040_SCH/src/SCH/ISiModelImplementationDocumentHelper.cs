/*
 * Casts the document's internal model file to IImplementationFile with as; a mismatch gives null.
 */
namespace SCH;

public static class ISiModelImplementationDocumentHelper
{
	public static IImplementationFile GetSiModelFile(this ISiModelImplementationDocument simodelimplementationdocumentIntf)
	{
		return simodelimplementationdocumentIntf.Internal_GetSiModelFile() as IImplementationFile;
	}
}
