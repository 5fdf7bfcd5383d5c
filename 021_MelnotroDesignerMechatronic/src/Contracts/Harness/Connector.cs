using System.Collections.Generic;
using Newtonsoft.Json;

namespace Melnotro.Designer.Mechatronic.Contracts.Harness
{
	/// <summary>
	/// Connector with pin set
	/// </summary>
	public class Connector : DesignatedObject, IWithParameters
	{
		/// <summary>
		/// Pins and Parameters start non-null so callers can add to them without checking.
		/// </summary>
		public Connector()
		{
			Pins = new List<Pin>();
			Parameters = new Parameters();
		}

		/// <summary>
		/// Created from board model
		/// </summary>
		public Board3dBodyModelData ModelData { get; set; }

		/// <summary>
		/// Identifies where the connector will be drawn, e.g. in the 3d design or in 2d drawing
		/// </summary>
		public ConnectorType Type { get; set; }

		/// <summary>
		/// Connector Type Id identifies the manufacturer's entry for which the connector will be drawn,
		/// e.g. in the 3d design or in 2d drawing
		/// </summary>
		public string TypeId { get; set; }

		/// <summary>
		/// Pin set
		/// </summary>
		public List<Pin> Pins { get; set; }

		/// <summary>
		/// Board location
		/// </summary>
		public BoardPoint Location { get; set; }

		/// <summary>
		/// Parameters
		/// </summary>		
		public Parameters Parameters { get; set; }

		/// <summary>
		/// Gets or sets wires for inline splices.
		/// </summary>
		/// <remarks>
		/// Must be equal to source wire.
		/// </remarks>
		public string InlineWiresDesignator { get; set; }

		/// <summary>
		/// Created from local PcbLibrary library 
		/// </summary>
		public bool IsFromLocalPcbLibrary { get; set; }
	}
}
