using EDP;

namespace SCH
{
	/// <summary>
	/// This interface represents support routines for producing a component.
	///
	/// <br>Melnotro Internal Use Only.
	/// </summary>
	/// <remarks>
	/// DESIGN EXPLORER
	/// </remarks>
	public interface ILibCompFullInfoReader
	{
		/// <remarks>
		/// Melnotro Internal Use Only.
		/// <br>This code snippet is only exposed for debugging and testing purposes and is liable to change.
		/// </remarks>
		object Internal_GetState_ComponentFullInfo(int argI);
	}
	/// <summary>
	/// Typed wrapper over the internal component reader; the index is passed through unchanged.
	/// </summary>
	public static class ILibCompFullInfoReaderHelper
	{
		/// <remarks>
		/// Melnotro Internal Use Only.
		/// <br>This code snippet is only exposed for debugging and testing purposes and is liable to change.
		/// </remarks>
		public static IComponentFullInfo GetState_ComponentFullInfo(this ILibCompFullInfoReader libcompfullinforeaderIntf, int argI)
		{
			object retObj = libcompfullinforeaderIntf.Internal_GetState_ComponentFullInfo(argI);
			// Null comes back both for a missing entry and for an object that is not
			// IComponentFullInfo, so callers cannot tell the two apart.
			return retObj as IComponentFullInfo;
		}
	}
}
