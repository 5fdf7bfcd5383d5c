/*
 * Typed wrappers for IJTagChannel covering device lookup by index, chain selection with a
 * TSelectMode, and TAP state handling. TTapState values are passed down as int and read back with
 * an enum cast. GetOwnerJtagPort leads back to an IJtagPort, whose helper returns channels, so
 * callers can move between port and channel.
 */
namespace SCH
{
  public static class IJTagChannelHelper
  {
    public static IJTagDevice GetDevice(this IJTagChannel jtagchannelIntf, int argIndex)
    {
      IJTagDevice _GetDevice;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetDevice = jtagchannelIntf.Internal_GetDevice(argIndex) as IJTagDevice;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetDevice;
    }

    public static void SelectChain(this IJTagChannel jtagchannelIntf, TSelectMode argMode)
    {
      int _argMode = (int) argMode;
      jtagchannelIntf.SelectChain(_argMode);
    }

    public static TTapState CurrentTapState(this IJTagChannel jtagchannelIntf)
    {
      return (TTapState) jtagchannelIntf.Internal_CurrentTapState();
    }

    /// <summary>
    /// Both states are sent as numbers in from-then-to order, so swapping the arguments asks for
    /// the reverse move.
    /// </summary>
    public static void MoveFromStateToState(this IJTagChannel jtagchannelIntf, TTapState argStateFrom, TTapState argStateTo)
    {
      int _argStateFrom = (int) argStateFrom;
      int _argStateTo = (int) argStateTo;
      jtagchannelIntf.MoveFromStateToState(_argStateFrom, _argStateTo);
    }

    public static void MoveToState(this IJTagChannel jtagchannelIntf, TTapState argState)
    {
      int _argState = (int) argState;
      jtagchannelIntf.MoveToState(_argState);
    }

    /// <summary>
    /// ForceToState and MoveToState send the same int and differ only in which channel member they
    /// call.
    /// </summary>
    public static void ForceToState(this IJTagChannel jtagchannelIntf, TTapState argState)
    {
      int _argState = (int) argState;
      jtagchannelIntf.ForceToState(_argState);
    }

    public static IJtagPort GetOwnerJtagPort(this IJTagChannel jtagchannelIntf)
    {
      IJtagPort _GetOwnerJtagPort;
      _GetOwnerJtagPort = jtagchannelIntf.Internal_GetOwnerJtagPort() as IJtagPort;
      return _GetOwnerJtagPort;
    }
  } // of IJTagChannelHelper

} // of namespace SCH
