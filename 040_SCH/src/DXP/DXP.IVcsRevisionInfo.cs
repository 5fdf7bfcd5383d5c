/*
 * Dispatch interface made only of getters, each bound to its own DispId from 1156 to 1161, that
 * read the fields of one record from the server.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVcsRevisionInfo
    {

        [DispId(1156)]
        string GetRevision();

        [DispId(1157)]
        string GetUserName();

        [DispId(1158)]
        string GetComment();

        /// <summary>
        /// The date and time arrive as a double, not a DateTime, so converting them is left to the
        /// caller.
        /// </summary>
        [DispId(1159)]
        double GetDateTime();

        [DispId(1160)]
        bool GetCheckedOut();

        [DispId(1161)]
        string GetLifeCyclePhase();
    }
}
