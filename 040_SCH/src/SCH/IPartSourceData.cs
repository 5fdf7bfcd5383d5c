/*
 * Declares a dispatch-only COM contract for one part source record, as paired getters and setters
 * for GUID, HRID, name, description, active flag, type and options, on DispIds 515288 to 515301.
 */
namespace SCH;

using System.Runtime.InteropServices;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPartSourceData
{
	[DispId(515288)]
	string GetGUID();

	[DispId(515289)]
	string GetHRID();

	[DispId(515290)]
	string GetName();

	[DispId(515291)]
	string GetDescription();

	[DispId(515292)]
	bool GetIsActive();

	/// <summary>
	/// The part source type is a plain int, and no named values for it are declared alongside.
	/// </summary>
	[DispId(515293)]
	int GetPartSourceType();

	[DispId(515294)]
	string GetOptions();

	[DispId(515295)]
	void SetGUID(string argValue);

	[DispId(515296)]
	void SetHRID(string argValue);

	[DispId(515297)]
	void SetName(string argValue);

	[DispId(515298)]
	void SetDescription(string argValue);

	[DispId(515299)]
	void SetIsActive(bool argValue);

	[DispId(515300)]
	void SetPartSourceType(int argValue);

	[DispId(515301)]
	void SetOptions(string argValue);
}
