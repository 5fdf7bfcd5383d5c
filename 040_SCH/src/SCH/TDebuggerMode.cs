/*
 * Sets the debugger mode to manual (0, the default) or auto (1).
 */
namespace SCH
{
public enum TDebuggerMode
{
eDebuggerMode_MANUAL = 0,
eDebuggerMode_AUTO = 1,
}
}
