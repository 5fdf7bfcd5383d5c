using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;

namespace Melnotro.Designer.Mechatronic.Contracts.Harness
{
	/// <summary>
	/// Wire or cable, archived harness link
	/// </summary>
	public abstract class HarnessLink : DesignatedObject, IWithParameters, IWithLength
	{
		protected HarnessLink() { }

		#region Properties
		/// <summary>
		/// Designator of 'From' connector
		/// </summary>
		public string DesignatorFrom { get; set; }

		/// <summary>
		/// Pin of 'From' connector
		/// </summary>
		public string PinFrom { get; set; }

		/// <summary>
		/// Designator of 'To' connector
		/// </summary>
		public string DesignatorTo { get; set; }

		/// <summary>
		/// Pin of 'to' connector
		/// </summary>
		public string PinTo { get; set; }

		/// <summary>
		/// If wire is connected at both ends
		/// </summary>
		public bool IsConnected => !string.IsNullOrEmpty(DesignatorFrom) &&
		                           !string.IsNullOrEmpty(DesignatorTo);

		/// <summary>
		/// Wire/cable extremity from which wire goes, immutable
		/// </summary>
		public Extremity From => new Extremity(DesignatorFrom, PinFrom);

		/// <summary>
		/// Wire/cable extremity to which wire goes, immutable
		/// </summary>
		public Extremity To => new Extremity(DesignatorTo, PinTo);

		/// <summary>
		/// Additional parameters
		/// </summary>
		public Parameters Parameters { get; set; }
		/// <summary>
		/// Wire/cable length
		/// </summary>
		public long Length { get; set; }

		/// <summary>
		/// Wire/cable calculated length
		/// </summary>
		public long? CalculatedLength { get; set; }

		/// <summary>
		/// Wire/cable user length
		/// </summary>
		public long? UserLength { get; set; }

		#endregion
	}
}
