using System.Reflection;
using System.Runtime.InteropServices;
using Melnotro.ActiveManufacturing.Components;

// The component scanner takes the component id from the assembly's Guid (AmfAppLogicComponentId) and its version from the
// assembly version; the host loads the application logic component by this id and version.
[assembly: AssemblyTitle("Melnotro.ActiveManufacturing.App.Logic")]
[assembly: AssemblyDescription(AmfAppLogicComponentReferences.AmfAppLogicComponentDescription)]
[assembly: Guid("802FC038-D814-4140-A8D5-0BE220561D85")]
[assembly: AssemblyVersion(AmfAppLogicComponentReferences.AmfAppLogicComponentVersion)]
