// The shared UI's files import namespaces of the add-ins' other assemblies that no file declares (shared utilities,
// resources, data, SDK, UI helpers, the core's server/serialization, MCAD contracts, local plug-in
// code, error reporting, the UI2 user controls and views, change migration). They are declared here, empty, so those imports resolve; the types the files use from them
// are written where the files need them.
namespace Melnotro.Designer.MelnotroShared { }
namespace Melnotro.Designer.Mechatronic.Contracts.Resources { }
namespace Melnotro.Designer.Mechatronic.Data { }
namespace Melnotro.Designer.Mechatronic.Plugin.Common.SDK { }
namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.Util { }
namespace Melnotro.Designer.Mechatronic.Core.Server { }
namespace Melnotro.Designer.Mechatronic.Core.Serialization { }
namespace Melnotro.Designer.Mechatronic.Contracts.Mecad { }
namespace Melnotro.Designer.Mechatronic.Plugin.Local { }
namespace Melnotro.Designer.Mechatronic.Plugin.Plugin { }
namespace Melnotro.Designer.Mechatronic.Plugin.Properties { }
namespace Melnotro.Designer.Mechatronic.ErrorReporting { }
namespace Melnotro.Designer.Mechatronic.UI2.UserControls { }
namespace Melnotro.Designer.Mechatronic.Design.ChangeMigration.Core { }
namespace Melnotro.Designer.Mechatronic.UI2.Views.DetailsView.Verification { }
