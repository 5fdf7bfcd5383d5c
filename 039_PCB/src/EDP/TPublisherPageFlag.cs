/*
 * Has one member, value 0, which is also the type's default.
 */
namespace EDP
{
  public enum TPublisherPageFlag
  {
    ePublisherPageFlag_SceneChange
  }
}
