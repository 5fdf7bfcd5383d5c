/*
 * Bundles cached identification data for one device: naming strings, package, and raw and masked
 * ID codes.
 */
namespace SCH;

public struct SDeviceCachedInformation
{
	public string NexusPath;
	public string Vendor;
	public string Family;
	public string DeviceName;
	public string DisplayName;
	public string DeviceType;
	public uint IdCode;
	public uint MaskedIdCode;
	public string BaseName;
	public string PackageName;
}
