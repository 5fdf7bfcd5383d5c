using CreoApp.CreoHost;
using System;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoApi.BaseGeometry
{   
	/// Return value in case the api call fails. 
	/// This class gets returned from several functions that normally return a ProEntity2D instance.
	/// If the original call fails, ProEntity2DFaulty is returned.
	internal class ProEntity2DFaulty : ProEntity2D
	{
		/// <summary>
		/// A zero handle with no owner stands in for a failed call, so callers get an object
		/// instead of null.
		/// </summary>
		public ProEntity2DFaulty() : base(IntPtr.Zero, null)
		{
		}
	}
}
