namespace CreoApp.CreoHost
{
	/// <summary>
	/// Values are the toolkit's integers and are cast directly, so renumbering breaks the exchange.
	/// </summary>
	public enum ProCableType
	{

		PRO_CABLETYPE_CABLE = 0,
		PRO_CABLETYPE_BUNDLE = 1,
		PRO_CABLETYPE_WIRE = 2,
		PRO_CABLETYPE_CONDUCTOR = 3,
		// Not in the public toolkit documentation: a value no other member holds (listed in the README).
		PRO_CABLETYPE_BRANCH = 990201,
	}
}
