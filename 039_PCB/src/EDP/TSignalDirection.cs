/*
 * Four signal directions; Undefined is 0 and is the default value.
 */
namespace EDP
{
  public enum TSignalDirection
  {
    eSignalUndefined,
    eSignalInput,
    eSignalOutput,
    eSignalInOut
  }
}
