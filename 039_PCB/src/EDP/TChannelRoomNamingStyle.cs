/*
 * Five channel room naming styles, numbered 0 to 4 in declaration order.
 */
namespace EDP
{
  public enum TChannelRoomNamingStyle
  {
    eChannelRoomNamingStyle_FlatNumericWithNames,
    eChannelRoomNamingStyle_FlatAlphaWithNames,
    eChannelRoomNamingStyle_NumericNamePath,
    eChannelRoomNamingStyle_AlphaNamePath,
    eChannelRoomNamingStyle_MixedNamePath
  }
}
