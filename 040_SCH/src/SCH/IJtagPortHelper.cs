/*
 * Typed access to the channels of an IJtagPort: three IJTagChannel getters suffixed Hard, Soft and
 * Board, plus one getter each for ISPIChannel, ISPROMChannel and IGPIOChannel. Every getter calls
 * its Internal_ member and narrows the result with an as cast, returning null on a mismatch.
 */
namespace SCH
{
  public static class IJtagPortHelper
  {
    /// <summary>
    /// The three IJTagChannel getters share a return type, so a null from one says nothing about
    /// the other two. IJTagChannelHelper.GetOwnerJtagPort leads from a channel back to a port.
    /// </summary>
    public static IJTagChannel GetJTagChannel_Hard(this IJtagPort jtagportIntf)
    {
      IJTagChannel _GetJTagChannel_Hard;
      _GetJTagChannel_Hard = jtagportIntf.Internal_GetJTagChannel_Hard() as IJTagChannel;
      return _GetJTagChannel_Hard;
    }

    public static IJTagChannel GetJTagChannel_Soft(this IJtagPort jtagportIntf)
    {
      IJTagChannel _GetJTagChannel_Soft;
      _GetJTagChannel_Soft = jtagportIntf.Internal_GetJTagChannel_Soft() as IJTagChannel;
      return _GetJTagChannel_Soft;
    }

    public static IJTagChannel GetJTagChannel_Board(this IJtagPort jtagportIntf)
    {
      IJTagChannel _GetJTagChannel_Board;
      _GetJTagChannel_Board = jtagportIntf.Internal_GetJTagChannel_Board() as IJTagChannel;
      return _GetJTagChannel_Board;
    }

    public static ISPIChannel GetSPIChannel(this IJtagPort jtagportIntf)
    {
      ISPIChannel _GetSPIChannel;
      _GetSPIChannel = jtagportIntf.Internal_GetSPIChannel() as ISPIChannel;
      return _GetSPIChannel;
    }

    public static ISPROMChannel GetSPROMChannel(this IJtagPort jtagportIntf)
    {
      ISPROMChannel _GetSPROMChannel;
      _GetSPROMChannel = jtagportIntf.Internal_GetSPROMChannel() as ISPROMChannel;
      return _GetSPROMChannel;
    }

    public static IGPIOChannel GetGPIOChannel(this IJtagPort jtagportIntf)
    {
      IGPIOChannel _GetGPIOChannel;
      _GetGPIOChannel = jtagportIntf.Internal_GetGPIOChannel() as IGPIOChannel;
      return _GetGPIOChannel;
    }
  } // of IJtagPortHelper

} // of namespace SCH
