/*
 * Holds shared remoting settings: net.tcp address templates whose {0} takes the host, on separate
 * ports for the MCAD and ECAD sides, plus connection timeouts and a compare filter.
 */
namespace Melnotro.Mechatronic.Remoting
{
	public static class RemoteActionsSettings
	{
		public enum CompareFilter
		{
			All,
			IgnoreChangedID
		}

		public const string McadServerAddressTemplate = "net.tcp://{0}:4545/MelnotroMechatronicRemoting";
		public const string EcadServerAddressTemplate = "net.tcp://{0}:4646/MelnotroMechatronicRemoting";

		public const int OpenTimeout = 120;
		public const int CloseTimeout = 60;
		public const int SendTimeout = 1800;
		public const int ReceiveTimeout = 600;
	}
}
