using System;
using Xunit;

namespace Melnotro.CollaborationPanel.Business.Tests
{
    /// <summary>
    /// A fact whose code path loads WPF (the plug-in's catalog reads its own assembly, whose panel types need
    /// PresentationFramework). Mono has no WPF, so there it is reported as skipped.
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
