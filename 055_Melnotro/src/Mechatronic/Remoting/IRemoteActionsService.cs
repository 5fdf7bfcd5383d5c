/*
 * Declares a WCF service contract for remote design actions such as login, pull, push, apply
 * changes and logout. It also defines the settings for reaching the service: net.tcp address
 * templates, port numbers and timeout values.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace Melnotro.Mechatronic.Remoting
{
    [ServiceContract]
    public interface IRemoteActionsService
    {
        [OperationContract] bool IsActive();
        [OperationContract] bool Login(string serverName, string userName, string password);
        [OperationContract] bool InitialPull(string serverProjectName);
        [OperationContract] List<string> Pull();
        [OperationContract] void Push(string commentText);
        [OperationContract] bool CloseCurrent();
        [OperationContract] void Logout();
        [OperationContract] List<string> GetLastErrors();
        [OperationContract] bool ApplyChanges();
        [OperationContract] void EnableCopper();
        [OperationContract] void EnableVias();
    }

    public static class RemoteActionsSettings
    {
        public enum CompareFilter
        {
            All = 0,
            IgnoreChangedID = 1
        }

        public const string McadServerAddressTemplate = "net.tcp://{0}:4545/MelnotroMechatronicRemoting";
        public const string EcadServerAddressTemplate = "net.tcp://{0}:4646/MelnotroMechatronicRemoting"; 

        public const int GrpcMcadPort = 4545;
        public const int GrpcEcadPort = 4646;     

        public const int OpenTimeout = 120;
        public const int CloseTimeout = 60;
        /// <summary>
        /// The products evaluate to 1800 for SendTimeout and 600 for ReceiveTimeout.
        /// </summary>
        public const int SendTimeout = 30 * 60;
        public const int ReceiveTimeout = 10 * 60;
    }
}
