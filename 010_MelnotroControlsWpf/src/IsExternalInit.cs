// Compiler support type: records and init-only setters need it, and net48 does not have it.
namespace System.Runtime.CompilerServices
{
    internal static class IsExternalInit
    {
    }
}
