using System.ServiceModel;

namespace Melnotro.SDK
{
    /// <summary>
    /// Rest of BaseClientService: Dispose() calls Dispose(true), which no file declared. The
    /// channel of this instance is closed (aborted when it has faulted); the cached factory stays,
    /// since it is shared by every instance for the same address.
    /// </summary>
    public abstract partial class BaseClientService<T>
    {
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing)
            {
                lock (lockObject)
                {
                    if (channel is ICommunicationObject communicationObject)
                    {
                        if (communicationObject.State == CommunicationState.Faulted)
                            communicationObject.Abort();
                        else
                            communicationObject.Close();
                    }
                    channel = null;
                }
            }
            disposed = true;
        }
    }
}
