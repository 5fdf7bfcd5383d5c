/*
 * Holds the IPC-2581 data and a support flag together; both are set in the constructor and
 * read-only to other code.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
    public class ParseArguments
    {
        public ParseArguments(IPC2581Data ipc2581Type, bool isWiseSupport)
        {
            this.IPC2581Type = ipc2581Type;
            this.IsWiseSupport = isWiseSupport;
        }

        public IPC2581Data IPC2581Type { get; private set; }

        public bool IsWiseSupport { get; private set; }
    }
}
