/*
 * Plain enums for server reachability, operation outcome, change kind and server kind. None has
 * explicit values, so each member takes its declaration position starting at zero.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.DataModel
{
    public enum OnlineStatus
    {
        /// <summary>
        /// need to probe
        /// </summary>
        Unknown,
        Online,
        Offline
    }

    public enum OperationStatus
    {
        Success,
        SuccessWithWarnings,
        Failed,
        NotDone
    }

    public enum ChangeType
    {
        Remove,
        Add,
        Modify
    }

    public enum ServerType
    {
        Cloud,
        Enterprise,
        PersonalCloud
    }
}
