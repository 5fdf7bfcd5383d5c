using System.Reflection;
using System.Runtime.InteropServices;
using Melnotro.ActiveManufacturing.Components;

// The component scanner takes the component id from the assembly's Guid (AmfAppUIComponentId) and its version from the
// assembly version; the host loads the application UI component by this id and version.
[assembly: AssemblyTitle("Melnotro.ActiveManufacturing.App.UI.Wpf")]
[assembly: AssemblyDescription(AmfAppUIComponentReferences.AmfAppUIComponentDescription)]
[assembly: Guid("B36C6769-2632-4E2A-9BDA-C633FADC2E1D")]
[assembly: AssemblyVersion(AmfAppUIComponentReferences.AmfAppUIComponentVersion)]
