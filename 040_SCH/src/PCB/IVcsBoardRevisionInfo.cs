/*
 * Reads version-control revision details for a board over IDispatch; GetDateTime returns a Double
 * rather than a DateTime, so callers must convert it themselves.
 */
namespace PCB;

using System;
using System.Runtime.InteropServices;

// Interface IVcsBoardRevisionInfo
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IVcsBoardRevisionInfo
{
    [DispId(528345)]
    String GetRevision();

    [DispId(528340)]
    String GetUserName();

    [DispId(528343)]
    String GetComment();

    [DispId(528347)]
    Double GetDateTime();

    [DispId(528342)]
    Boolean GetCheckedOut();

    [DispId(528336)]
    String GetLifeCyclePhase();
}
