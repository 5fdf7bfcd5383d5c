// Namespaces that the option-set editor files' using directives name but that hold no type here (their
// types live in other namespaces). Declared empty so those using directives bind.
namespace Melnotro.ActiveManufacturing.Core.SystemKernel { }
namespace Melnotro.ActiveManufacturing.Desktop.App.Logic { }
namespace Melnotro.Infrastructure.Extensions.Patterns { }
namespace Melnotro.Infrastructure.Logging { }
namespace Melnotro.Infrastructure.Messenger { }
namespace Melnotro.Infrastructure.Mvvm { }
namespace Melnotro.Infrastructure.Services { }
namespace Melnotro.Infrastructure.Validation.Extensions { }
namespace Melnotro.Data.Abstractions.Schema { }
namespace Melnotro.Data.Abstractions.Extensibility { }
namespace Melnotro.Data.XLibraries.Workspace { }
