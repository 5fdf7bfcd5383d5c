using System;
using System.ServiceModel;
using System.Collections.Generic;

namespace Melnotro.Mechatronic.Remoting
{
    /// <summary>
    /// Each member is a WCF operation, so parameters and return values must be serializable by the
    /// data contract serializer; renaming a member or changing its signature changes the wire
    /// contract that existing clients are bound to.
    /// </summary>
    [ServiceContract]
    public interface IRemoteActions
    {
        /// <summary>
        /// Signs in to the Melnotro Designer Server on the customer server machine.
        /// </summary>
        /// <param name="serverName">Name of the server to sign in to. If null or empty is specified, sign-in to the local server is performed.</param>
        /// <param name="userName">Username to sign in with.</param>
        /// <param name="password">Password to sign in with.</param>
        /// <returns>True if sign was successful, false otherwise.</returns>
        [OperationContract]
        bool SignInToCustomServer(string serverName, string userName, string password);
        /// <summary>
        /// Pulls the data model of the board from the currently signed to Melnotro Designer Server.
        /// </summary>
        /// <param name="serverProjectName">Name of the project on the Melnotro Designer Server to pull (if null or empty
        /// a server project with the same name same as the local project will be downloaded)</param>
        /// <param name="targetProjectName">Name of the new target server project (if null or empty
        /// new target server project gets the same name same as the server project)</param>
        /// <returns>True if pull was successful, false otherwise.</returns>
        [OperationContract]
        bool PullBoardFromServer(string serverProjectName, string targetProjectName);
        /// <summary>
        /// Pushes the data model of the board to the currently signed to Melnotro Designer Server.
        /// </summary>
        /// <param name="commentText">Comment to be added to the pushed revision.</param>
        [OperationContract]
        void PushBoardToServer(string commentText);
        /// <summary>
        /// Saves the data model of the board to the specified file in the custom server machine.
        /// </summary>
        /// <param name="fileName">Name of the file to write the data model to.</param>
        [OperationContract]
        void SaveDataModelToFile(string fileName);
        /// <summary>
        /// Compares the data models of two local files and provides lists of changed, added and removed board design object names. This may be a useful feature for logging and tracking changes 
        /// between data model version provided by two PCB files (typically the host files on what the remote actions are running).
        /// </summary>
        /// <param name="file1">Path to the file 1, possibly used as the base for comparison.</param>
        /// <param name="file2">Path to the file 2, possibly used as the target for comparison.</param>
        /// <returns> True if any changes were detected, false otherwise.</returns>
        [OperationContract]
        Tuple<bool, List<string>> DetectDesignChangesFromFile(string file1, string file2, int maxIndent = 4, RemoteActionsSettings.CompareFilter filter = RemoteActionsSettings.CompareFilter.All);
    }

}
