/*
 * Adds an extension that gathers the component keys of one table of a database library document by
 * forwarding to the document's own GetAllComponentKeys.
 */
using DXP;
using System.Runtime.CompilerServices;
namespace EDP
{
    /// <summary>
    /// Static class IDatabaseLibDocumentHelper
    /// </summary>
    public static class  IDatabaseLibDocumentHelper
    {
        /// <summary>GetAllComponentKeys</summary>
        /// <param name="databaselibdocumentIntf">IDatabaseLibDocument</para>
        /// <param name="argTableIndex">The argument index</para>
        /// <param name="argResults">IStrings</para>
        public static void
            GetAllComponentKeys(
                this
                IDatabaseLibDocument
                    databaselibdocumentIntf,
                int
                    argTableIndex,
                DXP.IStrings
                    argResults)
	    {
			// This extension expects IStrings, so passing argResults as object keeps the call from
			// binding back to it. The method returns nothing, so keys reach the caller only
			// through argResults.
			object i = argResults;
			databaselibdocumentIntf
			    .GetAllComponentKeys(
			        argTableIndex,
			        i);
        }
    }
}
