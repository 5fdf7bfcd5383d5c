// 025's ProjectServiceAbstact imports three namespaces of the server SDK that no file declares and from which it
// uses no type: Melnotro.AFSSDK.Internal.HttpLog (HTTP call logging), Melnotro.AFSSDK.Clients.Exceptions and
// Melnotro.Rest.Http.Common. They are declared here, empty, so those imports resolve; a namespace with no types
// is seen only inside its own assembly, hence here rather than in 045 or stubs/AFSSDK.
namespace Melnotro.AFSSDK.Internal.HttpLog
{
}

namespace Melnotro.AFSSDK.Clients.Exceptions
{
}

namespace Melnotro.Rest.Http.Common
{
}

// RepositoryService imports likewise, without using a type of them, the SDK's Melnotro.Sdk.DxpAppServer.VaultServices
// and the contracts' Melnotro.Designer.Mechatronic.Contracts.Caches and .Components.
namespace Melnotro.Sdk.DxpAppServer.VaultServices
{
}

namespace Melnotro.Designer.Mechatronic.Contracts.Caches
{
}

namespace Melnotro.Designer.Mechatronic.Contracts.Components
{
}
