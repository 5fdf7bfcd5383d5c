/*
 * Fetches the source wave at the given index and returns it as ISourceWave, or null when the
 * object is not one.
 */
namespace SCH
{
   public static class ISourceWaveListHelper
   {
      public static SCH.ISourceWave GetProperty_SourceWave(this ISourceWaveList sourcewavelistIntf, System.Int32 argIndex)
      {
         object retVal = sourcewavelistIntf.Internal_GetProperty_SourceWave(argIndex);

         return retVal as SCH.ISourceWave;
      }
   }
}
