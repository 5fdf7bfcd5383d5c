/*
 * Uploads files over WebDAV through a dispatch interface. Configure takes the URL, user name and
 * password. Parameter checks, login, per-file upload and overwrite confirmation each return a
 * bool, and the last error text and an index URL come back as strings.
 */
using System.Runtime.InteropServices;
using System;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IWebDAVPublisher
    {
        [DispId(501562)]
        void Configure(string argUrl, string argUsername, string argPasswd);

        [DispId(501563)]
        bool ConnectionParamsOK();

        [DispId(501564)]
        bool UploadFile(string argFileName);

        [DispId(501565)]
        bool Login();

        /// <summary>
        /// Several file names arrive packed into one string.
        /// </summary>
        [DispId(501566)]
        bool ConfirmOverwrite(string argFileNames);

        [DispId(501567)]
        string GetIndexURL();

        [DispId(501568)]
        string GetLastErrorMessage();
    }
}
