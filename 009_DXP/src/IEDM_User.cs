/*
 * Declares a late-bound COM user record of eight strings: GUID, user name, email, first, last and
 * full name, and organization GUID and name. DispIds 1389–1396 hold the setters and 1397–1404 the
 * getters in the same field order, so each getter's DispId is eight above its setter's; for
 * example, SetEmail is 1391 and GetEmail is 1399.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_User : IEDM_Object
	{
		[DispId(1389)]
		void SetGUID(string argValue);

		[DispId(1390)]
		void SetUserName(string argValue);

		[DispId(1391)]
		void SetEmail(string argValue);

		[DispId(1392)]
		void SetFirstName(string argValue);

		[DispId(1393)]
		void SetLastName(string argValue);

		[DispId(1394)]
		void SetFullName(string argValue);

		[DispId(1395)]
		void SetOrganizationGUID(string argValue);

		[DispId(1396)]
		void SetOrganizationName(string argValue);

		[DispId(1397)]
		string GetGUID();

		[DispId(1398)]
		string GetUserName();

		[DispId(1399)]
		string GetEmail();

		[DispId(1400)]
		string GetFirstName();

		[DispId(1401)]
		string GetLastName();

		[DispId(1402)]
		string GetFullName();

		[DispId(1403)]
		string GetOrganizationGUID();

		[DispId(1404)]
		string GetOrganizationName();
	}
}
