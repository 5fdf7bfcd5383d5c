// AdUiService imports Melnotro.Designer.Mechatronic.Contracts.Sdk, which no file declares and from which it uses no
// type. Declared here, empty, so the import resolves (a namespace with no types is seen only inside its own assembly).
namespace Melnotro.Designer.Mechatronic.Contracts.Sdk
{
}
