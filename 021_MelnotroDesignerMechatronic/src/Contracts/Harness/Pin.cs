using Newtonsoft.Json;

namespace Melnotro.Designer.Mechatronic.Contracts.Harness
{
	/// <summary>
	/// Pin of connector
	/// </summary>
	public class Pin : IWithParameters
	{
		public Pin()
		{
			Parameters = new Parameters();
		}

		/// <summary>
		/// Designator of pin
		/// </summary>
		public string ID { get; set; }

		/// <summary>
		/// Pin location relative to connector location
		/// </summary>
		public BoardPoint RelativeLocation { get; set; }

		/// <summary>
		/// Name of pin for connection in schematic
		/// </summary>
		public string CS
		{
			// CS has no storage of its own: it lives in the ENTRY_PORT parameter, so it is written
			// and serialized together with Parameters.
			get => Parameters["ENTRY_PORT"];
			set => Parameters["ENTRY_PORT"] = value;
		}

		/// <summary>
		/// Pin format parameters
		/// </summary>
		[JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
		public Parameters Parameters { get; set; }
	}
}
