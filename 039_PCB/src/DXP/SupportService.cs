/*
 * Root of the service-name check. SupportsService forwards to a virtual hook that accepts only
 * "SupportService". Each subclass ORs in its own name after calling base, so an object accepts
 * every name along its class chain.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public abstract class SupportService : ISupportService
    {
        [DispId(1023)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool SupportsService(string argServiceName)
        {
            return SupportsServiceImpl(argServiceName);
        }

        protected virtual bool SupportsServiceImpl(string argServiceName)
        {
            return (argServiceName == "SupportService");
        }
    }
}
