/*
 * Two mirror operations: eHMirror is 0 and eVMirror is 1.
 */
namespace PCB
{
	public enum TMirrorOperation
	{
		 eHMirror,
		 eVMirror
	}
}
