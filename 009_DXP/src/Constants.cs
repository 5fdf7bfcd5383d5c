using System;
using System.Drawing;
namespace DXP
{
    /// <summary>
    /// Constants used by the status bar ui.
    /// </summary>
    public sealed class StatusBarCommands
    {
        /// <summary>
        /// Identifies the message argument is passed as a docv parameter
        /// </summary>
        public const int StatusBarPanel1 = 1;

        /// <summary>
        /// Identifies the message argument is passed as a docv parameter
        /// </summary>
        public const int StatusBarPanel2 = 2;

        /// <summary>
        /// Identifies the message argument is passed as a docv parameter
        /// </summary>
        public const int StatusBarPanel3 = 3;

        /// <summary>
        /// Identifies the message argument is passed as a docv parameter
        /// </summary>
        public const int StatusBarPanel4 = 4;

        /// <summary>
        /// Identifies the message argument is passed as a docv parameter
        /// </summary>
        public const int StatusBarSetDefault = -1;

        /// <summary>
        /// Identifies the message argument is passed as a docv parameter
        /// </summary>
        public const int StatusBarWindowCaption = -2;

        /// <summary>
        /// Identifies the message argument is passed as a docv parameter
        /// </summary>
        public const int StatusBarPush = -3;

        /// <summary>
        /// Identifies the message argument is passed as a docv parameter
        /// </summary>
        public const int StatusBarPop = -4;

        /// <summary>
        /// Identifies the message argument is passed as a docv parameter
        /// </summary>
        public const int StatusBarProgressBarStart = -5;

        /// <summary>
        /// Identifies the message argument is passed as a docv parameter
        /// </summary>
        public const int StatusBarProgressBarStop = -6;

        /// <summary>
        /// Identifies the message argument is passed as a docv parameter
        /// </summary>
        public const int StatusBarProgressBarStep = -7;

        /// <summary>
        /// Identifies the message argument is passed as a docv parameter
        /// </summary>
        public const int StatusBarComplexOpBegin = -8;

        /// <summary>
        /// Identifies the message argument is passed as a docv parameter
        /// </summary>
        public const int StatusBarComplexOpEnd = -9;

        /// <summary>
        /// Identifies the message argument is passed as a docv parameter
        /// </summary>
        public const int StatusBarUndeterminedOpBegin = -10;

        /// <summary>
        /// Identifies the message argument is passed as a docv parameter
        /// </summary>
        public const int StatusBarUndeterminedOpEnd = -11;

        /// <summary>
        /// Default constructor - hides the implicit public constructor.
        /// </summary>
        private StatusBarCommands() { }
    }

    /// <summary>
    /// Useful constants.
    /// </summary>
    public sealed class ImageIndexMarkerCode
    {
        /// <summary>
        /// Image index for No Error Level icon.
        /// </summary>
        public const int ImageIndexMarkerNoError = 71;

        /// <summary>
        /// Image index for Warning Level icon.
        /// </summary>
        public const int ImageIndexMarkerWarning = 72;

        /// <summary>
        /// Image index for Error Level icon.
        /// </summary>
        public const int ImageIndexMarkerError = 73;

        /// <summary>
        /// Image index for Fatal Level icon.
        /// </summary>
        public const int ImageIndexMarkerFatal = 74;

        /// <summary>
        /// Image index for Suppressed Level icon.
        /// </summary>
        public const int ImageIndexMarkerSuppressed = 259;

		/// <summary>
		/// The private constructor leaves no way to create an instance. The image indexes are used
		/// as compile-time constants through the type name.
		/// </summary>
		private ImageIndexMarkerCode() { }
    }

    /// <summary>
    /// Useful constants
    /// </summary>
    /// <remarks>WARNING: This constant class does not obey the Best Practice guidelines 
    /// because its legacy nature.  DO NOT use this structure as a guide for new classes.
    /// These constants are now unrelated, and probably should not exist in the same class.
    /// </remarks>
    public sealed class DXPConstant
    {
        /// <summary>
        /// Get action states parameter.
        /// </summary>
        /// <remarks>Invoke's clients GetActionState method with empty Value to indicate what action
        /// states are being asked.</remarks>
        public const string GetStateParameter = "GetActionState";

        /// <summary>
        /// Asks to receive a caption (text).
        /// </summary>
        public const string GetStateCaption = "Caption";

        /// <summary>
        /// Asks to receive a bitmap.
        /// </summary>
        public const string GetStateBitmap = "Bitmap";

        /// <summary>
        /// Asks to receive an enbled status.
        /// </summary>
        public const string GetStateEnabled = "Enabled";

        /// <summary>
        /// Asks to receive a checked status.
        /// </summary>
        public const string GetStateChecked = "Checked";

        /// <summary>
        /// Value parameter of the interface method IClient.GetState
        /// </summary>
        public const string ValueParam = "Value";

        /// <summary>
        /// Edit parameter of the interface method IClient.GetState
        /// </summary>
        public const string EditParam = "Edit";

        /// <summary>
        /// Parameter of the client value string, where the value is a list of comma separated keywords.
        /// </summary>
        public const string ListParam = "ListItems";

        /// <summary>
        /// Sent to the client to request its items as a streamed list of comma separated keywords.
        /// </summary>
        public const string GetListParam = "GetList";

        /// <summary>
        /// Parameter for passing the mode of the command from the launching client
        /// </summary>
        public const string ModeParam = "Mode";

        /// <summary>
        /// Parameter for passing the path of the command from the launching client
        /// </summary>
        public const string PathParam = "Path";

        /// <summary>
        /// Parameter for passing to the client a count request of the 
        /// </summary>
        public const string GetCountParam = "GetCount";

        /// <summary>
        /// Parameter for passing to the client a request for the item in a given index.
        /// </summary>
        public const string GetItemParam = "GetItem";

        /// <summary>
        /// String for delimitng the parameters in a string.
        /// </summary>
        public const string ParamDelimiter = "|";

        /// <summary>
        /// Value to delimit list values when marshalling the list items.
        /// </summary>
        public const string CValuesDelimiter = "~";

        /// <summary>
        /// The locked record name
        /// </summary>
        public const string LockedFilesRecordName = "LockedFiles.loc";

        /// <summary>
        /// The section name
        /// </summary>
        public const string SectionName = "LockedFile";

        /// <summary>
        /// The locked file name
        /// </summary>
        public const string LockedFileName = "Filename";

        /// <summary>
        /// The machine name
        /// </summary>
        public const string ComputerName = "ComputerName";

        /// <summary>
        /// The user name of the locking client
        /// </summary>
        public const string UserName = "UserName";

        /// <summary>
        /// The processs id of the locking client
        /// </summary>
        public const string ProcessID = "ProcessID";

        /// <summary>
        /// String for the suffix for locking files. Also, file must reside in the appdata and not end with ~tmp in the event of an ungraceful shutdown of locking client.
        /// </summary>
        public const string LockFileExtensionSuffix = "loc";

        /// <summary>
        /// Prefix for the locking file.
        /// </summary>
        public const string LockFileNamePrefix = "~$";

        ///<summary>
        ///Image index for No Error Level icon
        ///</summary>
        public const int ImageIndexMarkerNoError = 71;

        ///<summary>
        ///Image index for Warning Level icon
        ///</summary>
        public const int ImageIndexMarkerWarning = 72;

        ///<summary>
        ///Image index for Error Level icon
        ///</summary>
        public const int ImageIndexMarkerError = 73;

        ///<summary>
        ///Image index for Fatal Level icon
        ///</summary>
        public const int ImageIndexMarkerFatal = 74;

        ///<summary>
        ///Image index for Suppressed Level icon
        ///</summary>
        public const int ImageIndexMarkerSuppressed = 259;

        /// <summary>
        /// Array of error levels icons
        /// </summary>
        public static int[] ImageIndexErrorLevels
        {
            // The getter hands back the same array object on every call. An element written by one
            // caller is seen by every later caller, because nothing copies the array here.
            get { return imageIndexErrorLevels; }
        }
        /// <summary>
        /// The order is NoError, Warning, Error, Fatal, so positions 0 to 3 map to indexes 71, 72,
        /// 73 and 74. The Suppressed index 259 is not in the array, and a position lookup for it
        /// has no slot.
        /// </summary>
        private static int[] imageIndexErrorLevels = new int[] { ImageIndexMarkerNoError, ImageIndexMarkerWarning, ImageIndexMarkerError, ImageIndexMarkerFatal };

        /// <summary>
        /// This delimiter is the single character with code 2. It is used as a second separator
        /// next to "|" (ParamDelimiter) and "~" (CValuesDelimiter), so it can split a value that
        /// already holds those characters.
        /// </summary>
        public static string ParamDelim2
        {
            // Adding the char to "" turns it into a string of length 1. A new string is made on
            // each call, but it always compares equal to earlier results.
            get { return (char)2 + ""; }
        }

        /// <summary>
        /// Prefixes actual Melnotro temp files from files temp files made to cocnviey
        /// information to client, such as files created for the Document.ViewDeleteChanges
        /// command.
        /// </summary>
        public const string ADTempFileNamePrefix = "Pro";

		/// <summary>
        /// Hide the Constructor
        /// </summary>
        private DXPConstant() { }
    }

}
