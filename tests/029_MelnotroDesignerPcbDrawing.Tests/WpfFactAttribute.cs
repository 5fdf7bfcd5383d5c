using System;
using Xunit;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// A fact that needs the WPF assemblies at run time (the drawing model's styles hold WPF colours).
    /// Mono has none, so there it is reported as skipped; under .NET Framework on Windows it runs.
    /// </summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            if (Type.GetType("System.Windows.Media.Color, PresentationCore, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null)
                Skip = "WPF (PresentationCore) is not available on this runtime";
        }
    }
}
