using Melnotro.Infrastructure.Adapters;

namespace Melnotro.Data.XLibraries.Sdk
{
    /// <summary>
    /// The adapter factory of the XLib SDK adapters (XLibSdkAdapterFactory), as the plug-in's container
    /// registers and injects it.
    /// </summary>
    public interface IXLibSdkAdapterFactory : IAdapterFactory
    {
    }
}
