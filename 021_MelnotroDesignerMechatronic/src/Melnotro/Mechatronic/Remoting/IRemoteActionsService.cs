/*
 * Defines the WCF service contract for driving the application remotely: checking that it is
 * active, logging in and out, pulling and pushing a server project, closing it, applying changes,
 * enabling copper and vias, and reading the last errors.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace Melnotro.Mechatronic.Remoting
{
	[ServiceContract]
	public interface IRemoteActionsService
	{
		[OperationContract]
		bool IsActive();

		[OperationContract]
		bool Login(string serverName, string userName, string password);

		[OperationContract]
		bool InitialPull(string serverProjectName);

		[OperationContract]
		List<string> Pull();

		[OperationContract]
		void Push(string commentText);

		[OperationContract]
		bool CloseCurrent();

		[OperationContract]
		void Logout();

		[OperationContract]
		List<string> GetLastErrors();

		[OperationContract]
		bool ApplyChanges();

		[OperationContract]
		void EnableCopper();

		[OperationContract]
		void EnableVias();
	}
}
