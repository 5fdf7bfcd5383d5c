using System.Runtime.CompilerServices;

// Part 012 (Melnotro.Data.Dimensional.Wpf) calls internal extension methods of this assembly.
[assembly: InternalsVisibleTo("Melnotro.Data.Dimensional.Wpf")]
