/*
 * Exposes a name together with a DebugData value for diagnostics.
 */
namespace Melnotro.Infrastructure.Diagnostics
{
  public interface IDebugInfo
  {
    string Name { get; }
    DebugData DebugData { get; }
  }
}
