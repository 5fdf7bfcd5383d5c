using System;
using Xunit;

namespace Melnotro
{
    /// <summary>
    /// A fact whose code path needs the WPF assemblies (PresentationCore, PresentationFramework) at run time.
    /// Mono has none, so there it is reported as skipped; under .NET Framework on Windows it runs.
    /// Shared by every test project (tests/Directory.Build.props).
    /// </summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            if (Type.GetType("System.Windows.Data.IValueConverter, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null)
                Skip = "WPF (PresentationFramework) is not available on this runtime";
        }
    }
}
