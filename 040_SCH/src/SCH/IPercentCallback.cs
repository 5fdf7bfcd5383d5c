/*
 * Declares four dispatch calls for progress reporting: Init takes a starting string and a total
 * count, UpdateByNumber takes an int increment, and Update and Finish take no arguments.
 */
namespace SCH;

using System.Runtime.InteropServices;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPercentCallback
{
	[DispId(503748)]
	void Init(string argInitialString, int argTotalCount);

	[DispId(503749)]
	void Finish();

	[DispId(503750)]
	void UpdateByNumber(int argmountToIncrement);

	[DispId(503751)]
	void Update();
}
