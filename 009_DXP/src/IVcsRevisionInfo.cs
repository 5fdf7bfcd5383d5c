/*
 * Declares an IDispatch view of one revision record, with read-only accessors dispatched by
 * DispIds 1156 to 1161. The date-time comes back as a double.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IVcsRevisionInfo
    {
        [DispId(1156)]
        string GetRevision();

        [DispId(1157)]
        string GetUserName();

        [DispId(1158)]
        string GetComment();

        [DispId(1159)]
        double GetDateTime();

        [DispId(1160)]
        bool GetCheckedOut();

        [DispId(1161)]
        string GetLifeCyclePhase();
    }
}
