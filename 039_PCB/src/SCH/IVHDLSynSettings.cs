namespace SCH
{
	/// <summary>
	/// Represents the VHDL synthesis settings of a project.
	/// </summary>
	/// <remarks>
	/// Target platform.
	/// </remarks>
	public interface IVHDLSynSettings
	{
		/// <summary>
		/// Device information of the project's synthesis constraints file.
		/// </summary>
		/// <remarks>
		/// Target platform.
		/// </remarks>
		object Internal_GetDeviceInformation();
	}
	/// <summary>
	/// Extension wrappers that turn the host's untyped device information into a typed interface.
	/// </summary>
	public static class IVHDLSynSettingsHelper
	{
		/// <summary>
		/// Device information of the project's synthesis constraints file.
		/// </summary>
		/// <remarks>
		/// Target platform.
		/// </remarks>
		public static IDeviceInformation GetDeviceInformation(this IVHDLSynSettings vhdlsynsettingsIntf)
		{
			object retObj = vhdlsynsettingsIntf.Internal_GetDeviceInformation();
			// The "as" cast yields null rather than throwing when the host returns nothing or an
			// object of another type.
			return retObj as IDeviceInformation;
		}
	}
}
