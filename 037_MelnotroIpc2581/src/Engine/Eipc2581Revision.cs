namespace Melnotro.Ipc2581.Engine
{
	/// <summary>
	/// Revision named by the revision attribute of an IPC-2581 file.
	/// </summary>
	public enum Eipc2581Revision
	{
		Undefined,
		A,
		B
	}
}
