namespace SCH
{
	/// <remarks>
	/// A Model file that is embedded in an Melnotro Designer project (i.e., not 3rd-party model).
	/// <br>General (from API Suite).
	/// </remarks>
	public interface ISimImplementationFile
	{
		object Internal_Replicate();
	}
	/// <summary>
	/// Typed wrapper for copying an implementation file.
	/// </summary>
	public static class ISimImplementationFileHelper
	{
		public static ISimImplementationFile Replicate(this ISimImplementationFile simimplementationfileIntf)
		{
			object retObj = simimplementationfileIntf.Internal_Replicate();
			// The copy is returned through "as", so a failed or foreign result comes back as null.
			return retObj as ISimImplementationFile;
		}
	}
}
