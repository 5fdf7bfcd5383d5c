/*
 * Lists a document's backups through a count plus an index getter that returns each backup as a
 * string.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IDocumentBackups
    {
		[DispId(402)]
		int GetBackupCount();
		[DispId(403)]
		string GetBackup(int argIndex);
    }
}
