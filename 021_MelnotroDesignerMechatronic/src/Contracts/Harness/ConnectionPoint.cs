using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Melnotro.Designer.Mechatronic.Contracts.Harness
{
	/// <summary>
	/// Represents connection point on board from which harness link extends
	/// </summary>
	public class ConnectionPoint: DesignatedObject, IWithParameters
	{
		public ConnectionPoint()
		{
			Components = new List<string>();
			Parameters = new Parameters();
		}

		/// <summary>
		/// List of component designators to connect
		/// Can be empty
		/// </summary>		
		public List<string> Components { get; set; }

		/// <summary>
		/// Location on board
		/// </summary>
		public BoardPoint Location { get; set; }

		/// <summary>
		/// Parameters
		/// </summary>		
		public Parameters Parameters { get; set; }

		/// <summary>
		/// Net name for design
		/// </summary>
		public string Tag { get; set; }

		/// <summary>
		/// A connection point with components is shown by its first component, e.g. "Connector J1";
		/// with none, by its own designator.
		/// </summary>
		public string NameForUI {
			get 
			{ 
				if (Components.Any())
					return "Connector " + Components.First();

				return Designator; 
			}
		}
	}
}
