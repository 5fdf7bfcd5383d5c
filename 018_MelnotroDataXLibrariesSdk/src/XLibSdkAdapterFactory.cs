using Melnotro.Infrastructure.Adapters;

namespace Melnotro.Data.XLibraries.Sdk
{
    /// <summary>
    /// Adapter factory for XLib C# SDK implemented in C#.
    /// </summary>
    public class XLibSdkAdapterFactory : AdapterFactory, IXLibSdkAdapterFactory
    {
        /// <summary>
        /// The resolver scans this assembly for Adapter attributes, so a new adapter class is
        /// picked up just by declaring it here.
        /// </summary>
        public XLibSdkAdapterFactory() : base(new XLibSdkAdapterResolver())
        { }
    }
}
