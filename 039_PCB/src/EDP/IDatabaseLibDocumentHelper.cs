/*
 * Forwards GetAllComponentKeys to the database library document, handing it the table index and
 * the caller's IStrings as the results argument; nothing is returned here.
 */
namespace EDP
{
    public static class IDatabaseLibDocumentHelper
    {
        public static void GetAllComponentKeys(this IDatabaseLibDocument databaselibdocumentIntf, int argTableIndex, DXP.IStrings argResults)
        {
            var __tmp1 = argResults;

            databaselibdocumentIntf.GetAllComponentKeys(argTableIndex, __tmp1);
        }
    }
}
