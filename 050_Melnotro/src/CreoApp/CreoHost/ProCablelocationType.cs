namespace CreoApp.CreoHost
{
	/// <summary>
	/// Members are numbered 0 to 10 with no gaps; new host values must keep their exact integers.
	/// </summary>
	public enum ProCablelocationType{

		PRO_LOC_CONNECTOR = 0,
		PRO_LOC_POINT = 1,
		PRO_LOC_FREE = 2,
		PRO_LOC_DEPENDENT = 3,
		PRO_LOC_AXIS = 4,
		PRO_LOC_USE_DIR = 5,
		PRO_LOC_OFFSET = 6,
		PRO_LOC_SPLICE = 7,
		PRO_LOC_LOC = 8,
		PRO_LOC_OFFSET_CSYS = 9,
		PRO_LOC_OFFSET_AXIS = 10,
		// Not in the public toolkit documentation: a value no other member holds (listed in the README).
		PRO_LOC_SELECTION = 990301,
	}
}
