/*
 * Holds fixed numeric limits and bit masks for PCB data, along with shared static tables. The
 * tables are lists of V6 layers and V7 layer partitions, plus the set objects built from those
 * lists. The static constructor fills every array first and then wraps each one in a
 * TLayerPartitionSet or TV6_LayerSet, reading the array back through its public getter, so each
 * array must be assigned before the set that uses it. After that, callers read arrays and sets
 * through static properties. The settable ones, V7MechanicalLayersSet onward and the unprefixed
 * sets such as AllLayersSet, let any code replace the set every other reader sees. The const
 * values are compiled into calling code, so reading them does not run the static constructor.
 */
namespace PCB
{
	/// <summary>
	/// Declares only const and static members; every table below is shared process-wide rather than
	/// per instance.
	/// </summary>
	public class PCBConstant
	{
		/// <summary>
		/// Equals 65535, the largest value a 16-bit unsigned integer can hold.
		/// </summary>
		public const int MAXSIGNALLAYER = 65535;

		/// <summary>
		/// Layer family codes 0, 1 and 4 are plain distinct values; 0 has no bits set, so it cannot
		/// be tested for with a bitwise AND.
		/// </summary>
		public const int MISCLAYERFAMILY = 0;

		public const int ELECTRICALLAYERFAMILY = 1;

		public const int MECHANICALLAYERFAMILY = 4;

		/// <summary>
		/// Layer flag values; note that several later ones set more than one bit.
		/// </summary>
		public const int STANDARDLAYERFLAGS = 0;

		public const int EXTENDEDLAYERFLAGS = 1;

		/// <summary>
		/// 257 is 256 plus 1, so a check like (value &amp; SIGNALLAYERFLAGS) != 0 is also true for
		/// EXTENDEDLAYERFLAGS (1 &amp; 257 = 1). The same applies to MIDLAYERFLAGS (256 plus 2),
		/// INTERNALPLANELAYERFLAGS (256 plus 4) and DIELECTRICLAYERFLAGS (512 plus 1), so compare
		/// with == when an exact flag is meant.
		/// </summary>
		public const int SIGNALLAYERFLAGS = 257;

		public const int MIDLAYERFLAGS = 258;

		public const int INTERNALPLANELAYERFLAGS = 260;

		public const int DIELECTRICLAYERFLAGS = 513;

		public const int MECHANICALLAYERFLAGS = 1024;

		/// <summary>
		/// Equals the length of ver6SignalLayers built in the static constructor: top, 30 mid
		/// layers and bottom give 32.
		/// </summary>
		public const int MAXSIGNALLAYERS09 = 32;

		/// <summary>
		/// Matches the 30 entries of ver6cMidLayers, MidLayer1 through MidLayer30.
		/// </summary>
		public const int MAXMIDLAYERS09 = 30;

		/// <summary>
		/// Matches the 16 entries of ver6InternalPlanes, InternalPlane1 through InternalPlane16.
		/// </summary>
		public const int MAXINTERNALPLANELAYERS09 = 16;

		/// <summary>
		/// Count limits kept as constants; any check against them happens where they are used, not
		/// in this class.
		/// </summary>
		public const int MaxReferenceCount = 200;

		public const int MaxPlotterPens = 8;

		/// <summary>
		/// Each In*BitMask is a single bit, so several can be ORed into one int and each tested
		/// alone with AND. For example InBoardBitMask | InNetBitMask gives 17, and 17 &amp;
		/// InPolygonBitMask is 0.
		/// </summary>
		public const int InBoardBitMask = 1;

		public const int InPolygonBitMask = 2;

		public const int InComponentBitMask = 8;

		public const int InNetBitMask = 16;

		public const int InCoordinateBitMask = 32;

		public const int InDimensionBitMask = 64;

		/// <summary>
		/// Length limits for names and strings; this class holds the numbers only and applies none
		/// of them.
		/// </summary>
		public const int MaxNetNameLength = 50;

		public const int MaxFreeStringLength = 254;

		public const int MaxPadTypeNameLength = 10;

		public const int MaxPatternLength = 250;

		/// <summary>
		/// With MinCoord 0 the allowed range is 0 through 999990000; the sum of two maximal values,
		/// 1999980000, still fits below int.MaxValue (2147483647).
		/// </summary>
		public const int MaxCoord = 999990000;

		public const int MinCoord = 0;

		/// <summary>
		/// Selects the low four bits, giving values 0 to 15 after (value &amp; ColorMask).
		/// </summary>
		public const int ColorMask = 15;

		public const int DRCErrorBitMask = 8;

		/// <summary>
		/// The remaining status masks are single bits, up to 32768, the highest bit of a 16-bit
		/// field. They combine with OR; for example SelectedBitMask | TentingBitMask is 1040.
		/// </summary>
		public const int SelectedBitMask = 16;

		public const int AllowGlobEditBitMask = 256;

		public const int TentingBitMask = 1024;

		public const int TestPointTopBitMask = 2048;

		public const int KeepoutBitMask = 4096;

		public const int TestPointBottomBitMask = 8192;

		public const int TearDropBitMask = 16384;

		public const int UserRoutedBitMask = 32768;

		/// <summary>
		/// Bit field 3 masks run through every bit of a 16-bit word, 1 up to 32768, one bit each.
		/// The first three have descriptive names and the rest are only numbered.
		/// </summary>
		public const int Bitfield3Disabled = 1;

		public const int BitField3TentingTop = 2;

		public const int BitField3TentingBottom = 4;

		public const int BitField3Undefined4 = 8;

		public const int BitField3Undefined5 = 16;

		public const int BitField3Undefined6 = 32;

		public const int BitField3Undefined7 = 64;

		public const int BitField3Undefined8 = 128;

		public const int BitField3Undefined9 = 256;

		public const int BitField3Undefined10 = 512;

		public const int BitField3Undefined11 = 1024;

		public const int BitField3Undefined12 = 2048;

		public const int BitField3Undefined13 = 4096;

		public const int BitField3Undefined14 = 8192;

		public const int BitField3Undefined15 = 16384;

		public const int BitField3Undefined16 = 32768;

		/// <summary>
		/// Backing fields for the read-only V7 set properties. They start null and are filled only
		/// by the static constructor, which the runtime completes before any getter can run.
		/// </summary>
		private static TLayerPartitionSet ver7FullLayerSet = null;

		private static TLayerPartitionSet ver7AllLayersSet = null;

		private static TLayerPartitionSet ver7SignalLayersSet = null;

		private static TLayerPartitionSet ver7NonEditableLayersSet = null;

		private static TLayerPartitionSet ver7EditableLayersSet = null;

		private static TLayerPartitionSet ver7InternalPlanesSet = null;

		private static TLayerPartitionSet ver7InternalPlaneLayersSet = null;

		/// <summary>
		/// Backing fields for the read-only V6 set properties, filled at the end of the static
		/// constructor from the matching ver6 arrays.
		/// </summary>
		private static TV6_LayerSet ver6AllLayersSet = null;

		private static TV6_LayerSet ver6xAllLayersSet = null;

		private static TLayerPartitionSet ver7ElectricalLayersSet = null;

		private static TV6_LayerSet ver6SignalLayersSet = null;

		private static TV6_LayerSet ver6MultiLayersSet = null;

		private static TV6_LayerSet ver6MechanicalLayersSet = null;

		private static TV6_LayerSet v6cMidLayersSet = null;

		private static TV6_LayerSet ver6InternalPlanesSet = null;

		private static TV6_LayerSet ver6OverlayLayersSet = null;

		private static TV6_LayerSet ver6SolderMaskLayersSet = null;

		/// <summary>
		/// Backing arrays for the V6 layer lists. Each is created once in the static constructor,
		/// and its getter hands out that same instance on every call.
		/// </summary>
		private static TV6_Layer[] ver6AllLayers;

		private static TV6_Layer[] ver6xAllLayers;

		private static TV6_Layer[] ver6MultiLayers;

		private static TV6_Layer[] ver6SignalLayers;

		private static TV6_Layer[] ver6MechanicalLayers;

		private static TV6_Layer[] ver6InternalPlanes;

		private static TV6_Layer[] ver6cMidLayers;

		private static TV6_Layer[] ver6OverlayLayers;

		private static TV6_Layer[] ver6SolderMaskLayers;

		/// <summary>
		/// Backing arrays for the V7 partition lists. Entries such as eMidLayers stand for a whole
		/// group, where the V6 lists name each layer one by one.
		/// </summary>
		private static TLayerPartition[] ver7FullLayers;

		private static TLayerPartition[] ver7AllLayers;

		private static TLayerPartition[] ver7SignalLayers;

		private static TLayerPartition[] ver7NonEditableLayers;

		private static TLayerPartition[] ver7EditableLayers;

		private static TLayerPartition[] ver7InternalPlanes;

		private static TLayerPartition[] ver7InternalPlaneLayers;

		private static TLayerPartition[] ver7ElectricalLayers;

		private static TLayerPartition[] ver7MechanicalLayers;

		private static TLayerPartition[] ver7MultiLayer;

		private static TLayerPartition[] ver7OverlayLayers;

		private static TLayerPartition[] ver7SilkscreenLayers;

		private static TLayerPartition[] ver7SolderMaskLayers;

		private static TLayerPartition[] ver7PasteMaskLayers;

		private static TLayerPartition[] ver7MultiLayers;

		private static TLayerPartition[] ver7cWidthRuleLayers;

		private static TLayerPartition[] ver7PadstackLayers;

		private static TLayerPartition[] ver7MidLayers;

		private static TLayerPartition[] ver7InvertedLayers;

		private static TLayerPartition[] ver7MiscLayers;

		private static TLayerPartition[] ver7PolygonLayers;

		private static TLayerPartition[] ver7AlwaysVisibleLayers;

		private static TLayerPartition[] ver7NotActiveIn3D;

		private static TLayerPartition[] ver7ActiveIn3D;

		/// <summary>
		/// Backing fields for the settable V7 set properties. They have no initializer, so C# gives
		/// them null until the static constructor assigns them through the setters.
		/// </summary>
		private static TLayerPartitionSet ver7MechanicalLayersSet;

		private static TLayerPartitionSet ver7MultiLayerSet;

		private static TLayerPartitionSet ver7OverlayLayersSet;

		private static TLayerPartitionSet ver7SilkscreenLayersSet;

		private static TLayerPartitionSet ver7SolderMaskLayersSet;

		private static TLayerPartitionSet ver7PasteMaskLayersSet;

		private static TLayerPartitionSet ver7MultiLayersSet;

		private static TLayerPartitionSet ver7cWidthRuleLayersSet;

		private static TLayerPartitionSet ver7PadstackLayersSet;

		private static TLayerPartitionSet ver7MidLayersSet;

		private static TLayerPartitionSet ver7InvertedLayersSet;

		private static TLayerPartitionSet ver7MiscLayersSet;

		private static TLayerPartitionSet ver7PolygonLayersSet;

		private static TLayerPartitionSet ver7AlwaysVisibleLayersSet;

		private static TLayerPartitionSet ver7NotActiveIn3DSet;

		private static TLayerPartitionSet ver7ActiveIn3DSet;

		/// <summary>
		/// Backing fields for the unprefixed settable sets. They are built from the same V7 arrays
		/// as the V7 set fields but as separate objects, so replacing AllLayersSet leaves
		/// V7AllLayersSet unchanged.
		/// </summary>
		private static TLayerPartitionSet allLayersSet;

		private static TLayerPartitionSet signalLayersSet;

		private static TLayerPartitionSet editableLayersSet;

		private static TLayerPartitionSet internalPlanesSet;

		private static TLayerPartitionSet internalPlaneLayersSet;

		private static TLayerPartitionSet electricalLayersSet;

		private static TLayerPartitionSet mechanicalLayersSet;

		private static TLayerPartitionSet multiLayerSet;

		private static TLayerPartitionSet overlayLayersSet;

		private static TLayerPartitionSet silkscreenLayersSet;

		private static TLayerPartitionSet solderMaskLayersSet;

		private static TLayerPartitionSet pasteMaskLayersSet;

		private static TLayerPartitionSet multiLayersSet;

		private static TLayerPartitionSet widthRuleLayersSet;

		private static TLayerPartitionSet padstackLayersSet;

		private static TLayerPartitionSet midLayersSet;

		private static TLayerPartitionSet invertedLayersSet;

		private static TLayerPartitionSet miscLayersSet;

		private static TLayerPartitionSet polygonLayersSet;

		/// <summary>
		/// Read-only; wraps all 27 entries of V7FullLayers, including eV7_NoLayer and the grid,
		/// highlight, DRC and master-plot entries.
		/// </summary>
		public static TLayerPartitionSet V7FullLayerSet
		{
			get
			{
				return ver7FullLayerSet;
			}
		}

		/// <summary>
		/// Read-only; built from the 16-entry V7AllLayers. AllLayersSet holds a second set built
		/// from the same array, and that one can be replaced.
		/// </summary>
		public static TLayerPartitionSet V7AllLayersSet
		{
			get
			{
				return ver7AllLayersSet;
			}
		}

		/// <summary>
		/// Read-only; top, mid and bottom partitions only. V7ElectricalLayersSet is the same plus
		/// internal planes.
		/// </summary>
		public static TLayerPartitionSet V7SignalLayersSet
		{
			get
			{
				return ver7SignalLayersSet;
			}
		}

		/// <summary>
		/// Read-only; built from 9 entries. Together with the 15 editable ones it covers 24 of the
		/// 27 entries in V7FullLayers. eV7_NoLayer, eV7_TopPadMasterPlot and
		/// eV7_BottomPadMasterPlot fall in neither set.
		/// </summary>
		public static TLayerPartitionSet V7NonEditableLayersSet
		{
			get
			{
				return ver7NonEditableLayersSet;
			}
		}

		/// <summary>
		/// Read-only; V7AllLayers minus eV7_ConnectLayer, which appears in the non-editable list
		/// instead.
		/// </summary>
		public static TLayerPartitionSet V7EditableLayersSet
		{
			get
			{
				return ver7EditableLayersSet;
			}
		}

		/// <summary>
		/// V7InternalPlanesSet and V7InternalPlaneLayersSet hold the same single partition but are
		/// built from two separate arrays, so they are distinct objects.
		/// </summary>
		public static TLayerPartitionSet V7InternalPlanesSet
		{
			get
			{
				return ver7InternalPlanesSet;
			}
		}

		public static TLayerPartitionSet V7InternalPlaneLayersSet
		{
			get
			{
				return ver7InternalPlaneLayersSet;
			}
		}

		public static TLayerPartitionSet V7ElectricalLayersSet
		{
			get
			{
				return ver7ElectricalLayersSet;
			}
		}

		/// <summary>
		/// Built from the 75 V6 layers ending in ConnectLayer; V6xAllLayersSet differs only by
		/// leaving ConnectLayer out.
		/// </summary>
		public static TV6_LayerSet V6AllLayersSet
		{
			get
			{
				return ver6AllLayersSet;
			}
		}

		public static TV6_LayerSet V6xAllLayersSet
		{
			get
			{
				return ver6xAllLayersSet;
			}
		}

		/// <summary>
		/// Holds two layers, MultiLayer and KeepOutLayer, the same pair as the V7 multi-layers
		/// list.
		/// </summary>
		public static TV6_LayerSet V6MultiLayersSet
		{
			get
			{
				return ver6MultiLayersSet;
			}
		}

		/// <summary>
		/// Top, MidLayer1 to MidLayer30 and bottom; 32 layers, matching MAXSIGNALLAYERS09.
		/// </summary>
		public static TV6_LayerSet V6SignalLayersSet
		{
			get
			{
				return ver6SignalLayersSet;
			}
		}

		public static TV6_LayerSet V6MechanicalLayersSet
		{
			get
			{
				return ver6MechanicalLayersSet;
			}
		}

		public static TV6_LayerSet V6InternalPlanesSet
		{
			get
			{
				return ver6InternalPlanesSet;
			}
		}

		/// <summary>
		/// The backing field is named v6cMidLayersSet, unlike the ver6 pattern of its neighbours;
		/// it holds the 30 mid layers.
		/// </summary>
		public static TV6_LayerSet V6cMidLayersSet
		{
			get
			{
				return v6cMidLayersSet;
			}
		}

		public static TV6_LayerSet V6OverlayLayersSet
		{
			get
			{
				return ver6OverlayLayersSet;
			}
		}

		public static TV6_LayerSet V6SolderMaskLayersSet
		{
			get
			{
				return ver6SolderMaskLayersSet;
			}
		}

		/// <summary>
		/// Returns the shared array itself, so writing to an element changes what every later
		/// caller reads from this property.
		/// </summary>
		public static TV6_Layer[] V6AllLayers
		{
			get
			{
				return ver6AllLayers;
			}
		}

		/// <summary>
		/// Same as V6AllLayers but with 74 entries, without ConnectLayer.
		/// </summary>
		public static TV6_Layer[] V6xAllLayers
		{
			get
			{
				return ver6xAllLayers;
			}
		}

		/// <summary>
		/// Holds MultiLayer and KeepOutLayer.
		/// </summary>
		public static TV6_Layer[] V6MultiLayers
		{
			get
			{
				return ver6MultiLayers;
			}
		}

		public static TV6_Layer[] V6SignalLayers
		{
			get
			{
				return ver6SignalLayers;
			}
		}

		public static TV6_Layer[] V6MechanicalLayers
		{
			get
			{
				return ver6MechanicalLayers;
			}
		}

		public static TV6_Layer[] V6InternalPlanes
		{
			get
			{
				return ver6InternalPlanes;
			}
		}

		public static TV6_Layer[] V6cMidLayers
		{
			get
			{
				return ver6cMidLayers;
			}
		}

		public static TV6_Layer[] V6OverlayLayers
		{
			get
			{
				return ver6OverlayLayers;
			}
		}

		public static TV6_Layer[] V6SolderMaskLayers
		{
			get
			{
				return ver6SolderMaskLayers;
			}
		}

		/// <summary>
		/// All 27 V7 entries, starting with eV7_NoLayer; the only list other than V7MiscLayers that
		/// contains it.
		/// </summary>
		public static TLayerPartition[] V7FullLayers
		{
			get
			{
				return ver7FullLayers;
			}
		}

		/// <summary>
		/// The 16 board partitions, from eV7_TopLayer through eV7_ConnectLayer, with no
		/// display-only entries.
		/// </summary>
		public static TLayerPartition[] V7AllLayers
		{
			get
			{
				return ver7AllLayers;
			}
		}

		public static TLayerPartition[] V7SignalLayers
		{
			get
			{
				return ver7SignalLayers;
			}
		}

		public static TLayerPartition[] V7NonEditableLayers
		{
			get
			{
				return ver7NonEditableLayers;
			}
		}

		public static TLayerPartition[] V7EditableLayers
		{
			get
			{
				return ver7EditableLayers;
			}
		}

		public static TLayerPartition[] V7InternalPlanes
		{
			get
			{
				return ver7InternalPlanes;
			}
		}

		public static TLayerPartition[] V7InternalPlaneLayers
		{
			get
			{
				return ver7InternalPlaneLayers;
			}
		}

		public static TLayerPartition[] V7ElectricalLayers
		{
			get
			{
				return ver7ElectricalLayers;
			}
		}

		public static TLayerPartition[] V7MechanicalLayers
		{
			get
			{
				return ver7MechanicalLayers;
			}
		}

		/// <summary>
		/// Holds only eV7_MultiLayer. V7MultiLayers, further down, also holds eV7_KeepOutLayer, so
		/// the two names are easy to confuse.
		/// </summary>
		public static TLayerPartition[] V7MultiLayer
		{
			get
			{
				return ver7MultiLayer;
			}
		}

		/// <summary>
		/// V7OverlayLayers and V7SilkscreenLayers have the same two entries but are separate
		/// arrays.
		/// </summary>
		public static TLayerPartition[] V7OverlayLayers
		{
			get
			{
				return ver7OverlayLayers;
			}
		}

		public static TLayerPartition[] V7SilkscreenLayers
		{
			get
			{
				return ver7SilkscreenLayers;
			}
		}

		public static TLayerPartition[] V7SolderMaskLayers
		{
			get
			{
				return ver7SolderMaskLayers;
			}
		}

		public static TLayerPartition[] V7PasteMaskLayers
		{
			get
			{
				return ver7PasteMaskLayers;
			}
		}

		/// <summary>
		/// eV7_MultiLayer and eV7_KeepOutLayer, mirroring V6MultiLayers.
		/// </summary>
		public static TLayerPartition[] V7MultiLayers
		{
			get
			{
				return ver7MultiLayers;
			}
		}

		/// <summary>
		/// V7cWidthRuleLayers and V7PadstackLayers both hold the signal partitions: top, mid and
		/// bottom.
		/// </summary>
		public static TLayerPartition[] V7cWidthRuleLayers
		{
			get
			{
				return ver7cWidthRuleLayers;
			}
		}

		public static TLayerPartition[] V7PadstackLayers
		{
			get
			{
				return ver7PadstackLayers;
			}
		}

		public static TLayerPartition[] V7MidLayers
		{
			get
			{
				return ver7MidLayers;
			}
		}

		/// <summary>
		/// Internal planes plus top and bottom solder and paste entries.
		/// </summary>
		public static TLayerPartition[] V7InvertedLayers
		{
			get
			{
				return ver7InvertedLayers;
			}
		}

		/// <summary>
		/// V7FullLayers minus the five copper and mechanical partitions: 27 − 5 = 22 entries,
		/// including eV7_NoLayer.
		/// </summary>
		public static TLayerPartition[] V7MiscLayers
		{
			get
			{
				return ver7MiscLayers;
			}
		}

		/// <summary>
		/// V7AllLayers minus eInternalPlaneLayers and eV7_ConnectLayer, giving 14 entries in a
		/// different order.
		/// </summary>
		public static TLayerPartition[] V7PolygonLayers
		{
			get
			{
				return ver7PolygonLayers;
			}
		}

		/// <summary>
		/// Holds only the highlight and background entries.
		/// </summary>
		public static TLayerPartition[] V7AlwaysVisibleLayers
		{
			get
			{
				return ver7AlwaysVisibleLayers;
			}
		}

		/// <summary>
		/// Disjoint from V7ActiveIn3D; the 7 entries here and the 9 there together make exactly the
		/// 16 entries of V7AllLayers.
		/// </summary>
		public static TLayerPartition[] V7NotActiveIn3D
		{
			get
			{
				return ver7NotActiveIn3D;
			}
		}

		public static TLayerPartition[] V7ActiveIn3D
		{
			get
			{
				return ver7ActiveIn3D;
			}
		}

		/// <summary>
		/// TopLayer, the first entry of V6AllLayers and V6SignalLayers.
		/// </summary>
		public static TV6_Layer V6MinLayer
		{
			get
			{
				return TV6_Layer.eV6_TopLayer;
			}
		}

		/// <summary>
		/// ViaHoleLayer is not one of the 75 entries of V6AllLayers, so this bound is not the last
		/// element of that list.
		/// </summary>
		public static TV6_Layer V6MaxLayer
		{
			get
			{
				return TV6_Layer.eV6_ViaHoleLayer;
			}
		}

		/// <summary>
		/// MultiLayer, the second-to-last entry of V6AllLayers; V6cMaxEditableLayer returns the
		/// same value.
		/// </summary>
		public static TV6_Layer V6MaxBoardLayer
		{
			get
			{
				return TV6_Layer.eV6_MultiLayer;
			}
		}

		/// <summary>
		/// BottomLayer, the last entry of V6SignalLayers.
		/// </summary>
		public static TV6_Layer V6MaxRouteLayer
		{
			get
			{
				return TV6_Layer.eV6_BottomLayer;
			}
		}

		/// <summary>
		/// InternalPlane1 and InternalPlane16 are the first and last entries of V6InternalPlanes.
		/// </summary>
		public static TV6_Layer V6kMinInternalPlane
		{
			get
			{
				return TV6_Layer.eV6_InternalPlane1;
			}
		}

		public static TV6_Layer V6kMaxInternalPlane
		{
			get
			{
				return TV6_Layer.eV6_InternalPlane16;
			}
		}

		public static TV6_Layer V6cMaxEditableLayer
		{
			get
			{
				return TV6_Layer.eV6_MultiLayer;
			}
		}

		/// <summary>
		/// Mechanical16 and Mechanical1 are the last and first entries of V6MechanicalLayers.
		/// </summary>
		public static TV6_Layer V6MaxMechanicalLayer
		{
			get
			{
				return TV6_Layer.eV6_Mechanical16;
			}
		}

		public static TV6_Layer V6MinMechanicalLayer
		{
			get
			{
				return TV6_Layer.eV6_Mechanical1;
			}
		}

		/// <summary>
		/// ConnectLayer, the last entry of V6AllLayers and the one V6xAllLayers leaves out.
		/// </summary>
		public static TV6_Layer V6MaxWarehouseLayer
		{
			get
			{
				return TV6_Layer.eV6_ConnectLayer;
			}
		}

		/// <summary>
		/// Settable. The static constructor stores the initial set through this setter. A later
		/// assignment replaces the set for every reader, and assigning null makes the getter return
		/// null.
		/// </summary>
		public static TLayerPartitionSet V7MechanicalLayersSet
		{
			get
			{
				return ver7MechanicalLayersSet;
			}
			set
			{
				ver7MechanicalLayersSet = value;
			}
		}

		/// <summary>
		/// Built from V7MultiLayer, the single-entry list, not V7MultiLayers.
		/// </summary>
		public static TLayerPartitionSet V7MultiLayerSet
		{
			get
			{
				return ver7MultiLayerSet;
			}
			set
			{
				ver7MultiLayerSet = value;
			}
		}

		public static TLayerPartitionSet V7OverlayLayersSet
		{
			get
			{
				return ver7OverlayLayersSet;
			}
			set
			{
				ver7OverlayLayersSet = value;
			}
		}

		public static TLayerPartitionSet V7SilkscreenLayersSet
		{
			get
			{
				return ver7SilkscreenLayersSet;
			}
			set
			{
				ver7SilkscreenLayersSet = value;
			}
		}

		public static TLayerPartitionSet V7SolderMaskLayersSet
		{
			get
			{
				return ver7SolderMaskLayersSet;
			}
			set
			{
				ver7SolderMaskLayersSet = value;
			}
		}

		public static TLayerPartitionSet V7PasteMaskLayersSet
		{
			get
			{
				return ver7PasteMaskLayersSet;
			}
			set
			{
				ver7PasteMaskLayersSet = value;
			}
		}

		/// <summary>
		/// Built from V7MultiLayers, the two-entry list that also holds keep-out.
		/// </summary>
		public static TLayerPartitionSet V7MultiLayersSet
		{
			get
			{
				return ver7MultiLayersSet;
			}
			set
			{
				ver7MultiLayersSet = value;
			}
		}

		/// <summary>
		/// Built from V7cWidthRuleLayers; WidthRuleLayersSet wraps the same array as a separate
		/// object.
		/// </summary>
		public static TLayerPartitionSet V7cWidthRuleLayersSet
		{
			get
			{
				return ver7cWidthRuleLayersSet;
			}
			set
			{
				ver7cWidthRuleLayersSet = value;
			}
		}

		public static TLayerPartitionSet V7PadstackLayersSet
		{
			get
			{
				return ver7PadstackLayersSet;
			}
			set
			{
				ver7PadstackLayersSet = value;
			}
		}

		public static TLayerPartitionSet V7MidLayersSet
		{
			get
			{
				return ver7MidLayersSet;
			}
			set
			{
				ver7MidLayersSet = value;
			}
		}

		public static TLayerPartitionSet V7InvertedLayersSet
		{
			get
			{
				return ver7InvertedLayersSet;
			}
			set
			{
				ver7InvertedLayersSet = value;
			}
		}

		public static TLayerPartitionSet V7MiscLayersSet
		{
			get
			{
				return ver7MiscLayersSet;
			}
			set
			{
				ver7MiscLayersSet = value;
			}
		}

		public static TLayerPartitionSet V7PolygonLayersSet
		{
			get
			{
				return ver7PolygonLayersSet;
			}
			set
			{
				ver7PolygonLayersSet = value;
			}
		}

		public static TLayerPartitionSet V7AlwaysVisibleLayersSet
		{
			get
			{
				return ver7AlwaysVisibleLayersSet;
			}
			set
			{
				ver7AlwaysVisibleLayersSet = value;
			}
		}

		public static TLayerPartitionSet V7NotActiveIn3DSet
		{
			get
			{
				return ver7NotActiveIn3DSet;
			}
			set
			{
				ver7NotActiveIn3DSet = value;
			}
		}

		public static TLayerPartitionSet V7ActiveIn3DSet
		{
			get
			{
				return ver7ActiveIn3DSet;
			}
			set
			{
				ver7ActiveIn3DSet = value;
			}
		}

		/// <summary>
		/// Built from V7AllLayers like V7AllLayersSet, but as a distinct object that can be
		/// replaced without affecting the read-only one.
		/// </summary>
		public static TLayerPartitionSet AllLayersSet
		{
			get
			{
				return allLayersSet;
			}
			set
			{
				allLayersSet = value;
			}
		}

		/// <summary>
		/// Built from V7SignalLayers; a separate object from the read-only V7SignalLayersSet.
		/// </summary>
		public static TLayerPartitionSet SignalLayersSet
		{
			get
			{
				return signalLayersSet;
			}
			set
			{
				signalLayersSet = value;
			}
		}

		/// <summary>
		/// Built from V7EditableLayers, 15 entries without eV7_ConnectLayer.
		/// </summary>
		public static TLayerPartitionSet EditableLayersSet
		{
			get
			{
				return editableLayersSet;
			}
			set
			{
				editableLayersSet = value;
			}
		}

		public static TLayerPartitionSet InternalPlanesSet
		{
			get
			{
				return internalPlanesSet;
			}
			set
			{
				internalPlanesSet = value;
			}
		}

		public static TLayerPartitionSet InternalPlaneLayersSet
		{
			get
			{
				return internalPlaneLayersSet;
			}
			set
			{
				internalPlaneLayersSet = value;
			}
		}

		public static TLayerPartitionSet ElectricalLayersSet
		{
			get
			{
				return electricalLayersSet;
			}
			set
			{
				electricalLayersSet = value;
			}
		}

		/// <summary>
		/// Built from V7MechanicalLayers, like V7MechanicalLayersSet, but as a second, independent
		/// set object.
		/// </summary>
		public static TLayerPartitionSet MechanicalLayersSet
		{
			get
			{
				return mechanicalLayersSet;
			}
			set
			{
				mechanicalLayersSet = value;
			}
		}

		/// <summary>
		/// Built from V7MultiLayer, one entry; MultiLayersSet uses the two-entry V7MultiLayers.
		/// </summary>
		public static TLayerPartitionSet MultiLayerSet
		{
			get
			{
				return multiLayerSet;
			}
			set
			{
				multiLayerSet = value;
			}
		}

		public static TLayerPartitionSet OverlayLayersSet
		{
			get
			{
				return overlayLayersSet;
			}
			set
			{
				overlayLayersSet = value;
			}
		}

		public static TLayerPartitionSet SilkscreenLayersSet
		{
			get
			{
				return silkscreenLayersSet;
			}
			set
			{
				silkscreenLayersSet = value;
			}
		}

		public static TLayerPartitionSet SolderMaskLayersSet
		{
			get
			{
				return solderMaskLayersSet;
			}
			set
			{
				solderMaskLayersSet = value;
			}
		}

		public static TLayerPartitionSet PasteMaskLayersSet
		{
			get
			{
				return pasteMaskLayersSet;
			}
			set
			{
				pasteMaskLayersSet = value;
			}
		}

		public static TLayerPartitionSet MultiLayersSet
		{
			get
			{
				return multiLayersSet;
			}
			set
			{
				multiLayersSet = value;
			}
		}

		/// <summary>
		/// Built from V7cWidthRuleLayers, so it holds the signal partitions top, mid and bottom.
		/// </summary>
		public static TLayerPartitionSet WidthRuleLayersSet
		{
			get
			{
				return widthRuleLayersSet;
			}
			set
			{
				widthRuleLayersSet = value;
			}
		}

		public static TLayerPartitionSet PadstackLayersSet
		{
			get
			{
				return padstackLayersSet;
			}
			set
			{
				padstackLayersSet = value;
			}
		}

		public static TLayerPartitionSet MidLayersSet
		{
			get
			{
				return midLayersSet;
			}
			set
			{
				midLayersSet = value;
			}
		}

		public static TLayerPartitionSet InvertedLayersSet
		{
			get
			{
				return invertedLayersSet;
			}
			set
			{
				invertedLayersSet = value;
			}
		}

		public static TLayerPartitionSet MiscLayersSet
		{
			get
			{
				return miscLayersSet;
			}
			set
			{
				miscLayersSet = value;
			}
		}

		public static TLayerPartitionSet PolygonLayersSet
		{
			get
			{
				return polygonLayersSet;
			}
			set
			{
				polygonLayersSet = value;
			}
		}

		/// <summary>
		/// Runs once, before the first use of any non-const static member. If a set constructor
		/// throws here, the runtime raises TypeInitializationException, and every later use of the
		/// class fails the same way.
		/// </summary>
		static PCBConstant()
		{
			// 75 entries in this order: top, 30 mid layers, bottom, two overlays, two paste, two
			// solder, 16 internal planes, drill guide, keep-out, 16 mechanical layers, drill
			// drawing, multi-layer and connect layer (1+30+1+2+2+2+16+1+1+16+1+1+1 = 75).
			ver6AllLayers = new TV6_Layer[75]
			{
				TV6_Layer.eV6_TopLayer,
				TV6_Layer.eV6_MidLayer1,
				TV6_Layer.eV6_MidLayer2,
				TV6_Layer.eV6_MidLayer3,
				TV6_Layer.eV6_MidLayer4,
				TV6_Layer.eV6_MidLayer5,
				TV6_Layer.eV6_MidLayer6,
				TV6_Layer.eV6_MidLayer7,
				TV6_Layer.eV6_MidLayer8,
				TV6_Layer.eV6_MidLayer9,
				TV6_Layer.eV6_MidLayer10,
				TV6_Layer.eV6_MidLayer11,
				TV6_Layer.eV6_MidLayer12,
				TV6_Layer.eV6_MidLayer13,
				TV6_Layer.eV6_MidLayer14,
				TV6_Layer.eV6_MidLayer15,
				TV6_Layer.eV6_MidLayer16,
				TV6_Layer.eV6_MidLayer17,
				TV6_Layer.eV6_MidLayer18,
				TV6_Layer.eV6_MidLayer19,
				TV6_Layer.eV6_MidLayer20,
				TV6_Layer.eV6_MidLayer21,
				TV6_Layer.eV6_MidLayer22,
				TV6_Layer.eV6_MidLayer23,
				TV6_Layer.eV6_MidLayer24,
				TV6_Layer.eV6_MidLayer25,
				TV6_Layer.eV6_MidLayer26,
				TV6_Layer.eV6_MidLayer27,
				TV6_Layer.eV6_MidLayer28,
				TV6_Layer.eV6_MidLayer29,
				TV6_Layer.eV6_MidLayer30,
				TV6_Layer.eV6_BottomLayer,
				TV6_Layer.eV6_TopOverlay,
				TV6_Layer.eV6_BottomOverlay,
				TV6_Layer.eV6_TopPaste,
				TV6_Layer.eV6_BottomPaste,
				TV6_Layer.eV6_TopSolder,
				TV6_Layer.eV6_BottomSolder,
				TV6_Layer.eV6_InternalPlane1,
				TV6_Layer.eV6_InternalPlane2,
				TV6_Layer.eV6_InternalPlane3,
				TV6_Layer.eV6_InternalPlane4,
				TV6_Layer.eV6_InternalPlane5,
				TV6_Layer.eV6_InternalPlane6,
				TV6_Layer.eV6_InternalPlane7,
				TV6_Layer.eV6_InternalPlane8,
				TV6_Layer.eV6_InternalPlane9,
				TV6_Layer.eV6_InternalPlane10,
				TV6_Layer.eV6_InternalPlane11,
				TV6_Layer.eV6_InternalPlane12,
				TV6_Layer.eV6_InternalPlane13,
				TV6_Layer.eV6_InternalPlane14,
				TV6_Layer.eV6_InternalPlane15,
				TV6_Layer.eV6_InternalPlane16,
				TV6_Layer.eV6_DrillGuide,
				TV6_Layer.eV6_KeepOutLayer,
				TV6_Layer.eV6_Mechanical1,
				TV6_Layer.eV6_Mechanical2,
				TV6_Layer.eV6_Mechanical3,
				TV6_Layer.eV6_Mechanical4,
				TV6_Layer.eV6_Mechanical5,
				TV6_Layer.eV6_Mechanical6,
				TV6_Layer.eV6_Mechanical7,
				TV6_Layer.eV6_Mechanical8,
				TV6_Layer.eV6_Mechanical9,
				TV6_Layer.eV6_Mechanical10,
				TV6_Layer.eV6_Mechanical11,
				TV6_Layer.eV6_Mechanical12,
				TV6_Layer.eV6_Mechanical13,
				TV6_Layer.eV6_Mechanical14,
				TV6_Layer.eV6_Mechanical15,
				TV6_Layer.eV6_Mechanical16,
				TV6_Layer.eV6_DrillDrawing,
				TV6_Layer.eV6_MultiLayer,
				TV6_Layer.eV6_ConnectLayer
			};
			// The same sequence as ver6AllLayers but stopping at MultiLayer, so its 74 entries
			// leave out ConnectLayer.
			ver6xAllLayers = new TV6_Layer[74]
			{
				TV6_Layer.eV6_TopLayer,
				TV6_Layer.eV6_MidLayer1,
				TV6_Layer.eV6_MidLayer2,
				TV6_Layer.eV6_MidLayer3,
				TV6_Layer.eV6_MidLayer4,
				TV6_Layer.eV6_MidLayer5,
				TV6_Layer.eV6_MidLayer6,
				TV6_Layer.eV6_MidLayer7,
				TV6_Layer.eV6_MidLayer8,
				TV6_Layer.eV6_MidLayer9,
				TV6_Layer.eV6_MidLayer10,
				TV6_Layer.eV6_MidLayer11,
				TV6_Layer.eV6_MidLayer12,
				TV6_Layer.eV6_MidLayer13,
				TV6_Layer.eV6_MidLayer14,
				TV6_Layer.eV6_MidLayer15,
				TV6_Layer.eV6_MidLayer16,
				TV6_Layer.eV6_MidLayer17,
				TV6_Layer.eV6_MidLayer18,
				TV6_Layer.eV6_MidLayer19,
				TV6_Layer.eV6_MidLayer20,
				TV6_Layer.eV6_MidLayer21,
				TV6_Layer.eV6_MidLayer22,
				TV6_Layer.eV6_MidLayer23,
				TV6_Layer.eV6_MidLayer24,
				TV6_Layer.eV6_MidLayer25,
				TV6_Layer.eV6_MidLayer26,
				TV6_Layer.eV6_MidLayer27,
				TV6_Layer.eV6_MidLayer28,
				TV6_Layer.eV6_MidLayer29,
				TV6_Layer.eV6_MidLayer30,
				TV6_Layer.eV6_BottomLayer,
				TV6_Layer.eV6_TopOverlay,
				TV6_Layer.eV6_BottomOverlay,
				TV6_Layer.eV6_TopPaste,
				TV6_Layer.eV6_BottomPaste,
				TV6_Layer.eV6_TopSolder,
				TV6_Layer.eV6_BottomSolder,
				TV6_Layer.eV6_InternalPlane1,
				TV6_Layer.eV6_InternalPlane2,
				TV6_Layer.eV6_InternalPlane3,
				TV6_Layer.eV6_InternalPlane4,
				TV6_Layer.eV6_InternalPlane5,
				TV6_Layer.eV6_InternalPlane6,
				TV6_Layer.eV6_InternalPlane7,
				TV6_Layer.eV6_InternalPlane8,
				TV6_Layer.eV6_InternalPlane9,
				TV6_Layer.eV6_InternalPlane10,
				TV6_Layer.eV6_InternalPlane11,
				TV6_Layer.eV6_InternalPlane12,
				TV6_Layer.eV6_InternalPlane13,
				TV6_Layer.eV6_InternalPlane14,
				TV6_Layer.eV6_InternalPlane15,
				TV6_Layer.eV6_InternalPlane16,
				TV6_Layer.eV6_DrillGuide,
				TV6_Layer.eV6_KeepOutLayer,
				TV6_Layer.eV6_Mechanical1,
				TV6_Layer.eV6_Mechanical2,
				TV6_Layer.eV6_Mechanical3,
				TV6_Layer.eV6_Mechanical4,
				TV6_Layer.eV6_Mechanical5,
				TV6_Layer.eV6_Mechanical6,
				TV6_Layer.eV6_Mechanical7,
				TV6_Layer.eV6_Mechanical8,
				TV6_Layer.eV6_Mechanical9,
				TV6_Layer.eV6_Mechanical10,
				TV6_Layer.eV6_Mechanical11,
				TV6_Layer.eV6_Mechanical12,
				TV6_Layer.eV6_Mechanical13,
				TV6_Layer.eV6_Mechanical14,
				TV6_Layer.eV6_Mechanical15,
				TV6_Layer.eV6_Mechanical16,
				TV6_Layer.eV6_DrillDrawing,
				TV6_Layer.eV6_MultiLayer
			};
			// Two entries, multi-layer and keep-out, in that order.
			ver6MultiLayers = new TV6_Layer[2]
			{
				TV6_Layer.eV6_MultiLayer,
				TV6_Layer.eV6_KeepOutLayer
			};
			// 32 entries: top, MidLayer1 to MidLayer30, bottom. The same order as the start of
			// ver6AllLayers.
			ver6SignalLayers = new TV6_Layer[32]
			{
				TV6_Layer.eV6_TopLayer,
				TV6_Layer.eV6_MidLayer1,
				TV6_Layer.eV6_MidLayer2,
				TV6_Layer.eV6_MidLayer3,
				TV6_Layer.eV6_MidLayer4,
				TV6_Layer.eV6_MidLayer5,
				TV6_Layer.eV6_MidLayer6,
				TV6_Layer.eV6_MidLayer7,
				TV6_Layer.eV6_MidLayer8,
				TV6_Layer.eV6_MidLayer9,
				TV6_Layer.eV6_MidLayer10,
				TV6_Layer.eV6_MidLayer11,
				TV6_Layer.eV6_MidLayer12,
				TV6_Layer.eV6_MidLayer13,
				TV6_Layer.eV6_MidLayer14,
				TV6_Layer.eV6_MidLayer15,
				TV6_Layer.eV6_MidLayer16,
				TV6_Layer.eV6_MidLayer17,
				TV6_Layer.eV6_MidLayer18,
				TV6_Layer.eV6_MidLayer19,
				TV6_Layer.eV6_MidLayer20,
				TV6_Layer.eV6_MidLayer21,
				TV6_Layer.eV6_MidLayer22,
				TV6_Layer.eV6_MidLayer23,
				TV6_Layer.eV6_MidLayer24,
				TV6_Layer.eV6_MidLayer25,
				TV6_Layer.eV6_MidLayer26,
				TV6_Layer.eV6_MidLayer27,
				TV6_Layer.eV6_MidLayer28,
				TV6_Layer.eV6_MidLayer29,
				TV6_Layer.eV6_MidLayer30,
				TV6_Layer.eV6_BottomLayer
			};
			// 16 mechanical layers in ascending order, so the first and last match
			// V6MinMechanicalLayer and V6MaxMechanicalLayer.
			ver6MechanicalLayers = new TV6_Layer[16]
			{
				TV6_Layer.eV6_Mechanical1,
				TV6_Layer.eV6_Mechanical2,
				TV6_Layer.eV6_Mechanical3,
				TV6_Layer.eV6_Mechanical4,
				TV6_Layer.eV6_Mechanical5,
				TV6_Layer.eV6_Mechanical6,
				TV6_Layer.eV6_Mechanical7,
				TV6_Layer.eV6_Mechanical8,
				TV6_Layer.eV6_Mechanical9,
				TV6_Layer.eV6_Mechanical10,
				TV6_Layer.eV6_Mechanical11,
				TV6_Layer.eV6_Mechanical12,
				TV6_Layer.eV6_Mechanical13,
				TV6_Layer.eV6_Mechanical14,
				TV6_Layer.eV6_Mechanical15,
				TV6_Layer.eV6_Mechanical16
			};
			// 16 internal planes in ascending order, so the first and last match
			// V6kMinInternalPlane and V6kMaxInternalPlane.
			ver6InternalPlanes = new TV6_Layer[16]
			{
				TV6_Layer.eV6_InternalPlane1,
				TV6_Layer.eV6_InternalPlane2,
				TV6_Layer.eV6_InternalPlane3,
				TV6_Layer.eV6_InternalPlane4,
				TV6_Layer.eV6_InternalPlane5,
				TV6_Layer.eV6_InternalPlane6,
				TV6_Layer.eV6_InternalPlane7,
				TV6_Layer.eV6_InternalPlane8,
				TV6_Layer.eV6_InternalPlane9,
				TV6_Layer.eV6_InternalPlane10,
				TV6_Layer.eV6_InternalPlane11,
				TV6_Layer.eV6_InternalPlane12,
				TV6_Layer.eV6_InternalPlane13,
				TV6_Layer.eV6_InternalPlane14,
				TV6_Layer.eV6_InternalPlane15,
				TV6_Layer.eV6_InternalPlane16
			};
			// The 30 mid layers, without top and bottom, matching MAXMIDLAYERS09.
			ver6cMidLayers = new TV6_Layer[30]
			{
				TV6_Layer.eV6_MidLayer1,
				TV6_Layer.eV6_MidLayer2,
				TV6_Layer.eV6_MidLayer3,
				TV6_Layer.eV6_MidLayer4,
				TV6_Layer.eV6_MidLayer5,
				TV6_Layer.eV6_MidLayer6,
				TV6_Layer.eV6_MidLayer7,
				TV6_Layer.eV6_MidLayer8,
				TV6_Layer.eV6_MidLayer9,
				TV6_Layer.eV6_MidLayer10,
				TV6_Layer.eV6_MidLayer11,
				TV6_Layer.eV6_MidLayer12,
				TV6_Layer.eV6_MidLayer13,
				TV6_Layer.eV6_MidLayer14,
				TV6_Layer.eV6_MidLayer15,
				TV6_Layer.eV6_MidLayer16,
				TV6_Layer.eV6_MidLayer17,
				TV6_Layer.eV6_MidLayer18,
				TV6_Layer.eV6_MidLayer19,
				TV6_Layer.eV6_MidLayer20,
				TV6_Layer.eV6_MidLayer21,
				TV6_Layer.eV6_MidLayer22,
				TV6_Layer.eV6_MidLayer23,
				TV6_Layer.eV6_MidLayer24,
				TV6_Layer.eV6_MidLayer25,
				TV6_Layer.eV6_MidLayer26,
				TV6_Layer.eV6_MidLayer27,
				TV6_Layer.eV6_MidLayer28,
				TV6_Layer.eV6_MidLayer29,
				TV6_Layer.eV6_MidLayer30
			};
			ver6OverlayLayers = new TV6_Layer[2]
			{
				TV6_Layer.eV6_TopOverlay,
				TV6_Layer.eV6_BottomOverlay
			};
			ver6SolderMaskLayers = new TV6_Layer[2]
			{
				TV6_Layer.eV6_TopSolder,
				TV6_Layer.eV6_BottomSolder
			};
			// 27 entries: eV7_NoLayer, the 16 board partitions, then the background, DRC,
			// highlight, grid, hole and master-plot entries.
			ver7FullLayers = new TLayerPartition[27]
			{
				TLayerPartition.eV7_NoLayer,
				TLayerPartition.eV7_TopLayer,
				TLayerPartition.eMidLayers,
				TLayerPartition.eV7_BottomLayer,
				TLayerPartition.eInternalPlaneLayers,
				TLayerPartition.eMechanicalLayers,
				TLayerPartition.eV7_TopOverlay,
				TLayerPartition.eV7_BottomOverlay,
				TLayerPartition.eV7_TopPaste,
				TLayerPartition.eV7_BottomPaste,
				TLayerPartition.eV7_TopSolder,
				TLayerPartition.eV7_BottomSolder,
				TLayerPartition.eV7_DrillGuide,
				TLayerPartition.eV7_KeepOutLayer,
				TLayerPartition.eV7_DrillDrawing,
				TLayerPartition.eV7_MultiLayer,
				TLayerPartition.eV7_ConnectLayer,
				TLayerPartition.eV7_BackGroundLayer,
				TLayerPartition.eV7_DRCErrorLayer,
				TLayerPartition.eV7_HighlightLayer,
				TLayerPartition.eV7_GridColor1,
				TLayerPartition.eV7_GridColor10,
				TLayerPartition.eV7_PadHoleLayer,
				TLayerPartition.eV7_ViaHoleLayer,
				TLayerPartition.eV7_TopPadMasterPlot,
				TLayerPartition.eV7_BottomPadMasterPlot,
				TLayerPartition.eV7_DRCDetailLayer
			};
			// The 16 board partitions; ver7FullLayers minus eV7_NoLayer and the 10 entries after
			// eV7_ConnectLayer.
			ver7AllLayers = new TLayerPartition[16]
			{
				TLayerPartition.eV7_TopLayer,
				TLayerPartition.eMidLayers,
				TLayerPartition.eV7_BottomLayer,
				TLayerPartition.eInternalPlaneLayers,
				TLayerPartition.eMechanicalLayers,
				TLayerPartition.eV7_TopOverlay,
				TLayerPartition.eV7_BottomOverlay,
				TLayerPartition.eV7_TopPaste,
				TLayerPartition.eV7_BottomPaste,
				TLayerPartition.eV7_TopSolder,
				TLayerPartition.eV7_BottomSolder,
				TLayerPartition.eV7_DrillGuide,
				TLayerPartition.eV7_KeepOutLayer,
				TLayerPartition.eV7_DrillDrawing,
				TLayerPartition.eV7_MultiLayer,
				TLayerPartition.eV7_ConnectLayer
			};
			ver7SignalLayers = new TLayerPartition[3]
			{
				TLayerPartition.eV7_TopLayer,
				TLayerPartition.eMidLayers,
				TLayerPartition.eV7_BottomLayer
			};
			// Every entry here is also in ver7FullLayers. eV7_ConnectLayer is the only one that
			// also appears in ver7AllLayers.
			ver7NonEditableLayers = new TLayerPartition[9]
			{
				TLayerPartition.eV7_ConnectLayer,
				TLayerPartition.eV7_BackGroundLayer,
				TLayerPartition.eV7_DRCErrorLayer,
				TLayerPartition.eV7_DRCDetailLayer,
				TLayerPartition.eV7_HighlightLayer,
				TLayerPartition.eV7_GridColor1,
				TLayerPartition.eV7_GridColor10,
				TLayerPartition.eV7_PadHoleLayer,
				TLayerPartition.eV7_ViaHoleLayer
			};
			// ver7AllLayers minus its last entry, eV7_ConnectLayer.
			ver7EditableLayers = new TLayerPartition[15]
			{
				TLayerPartition.eV7_TopLayer,
				TLayerPartition.eMidLayers,
				TLayerPartition.eV7_BottomLayer,
				TLayerPartition.eInternalPlaneLayers,
				TLayerPartition.eMechanicalLayers,
				TLayerPartition.eV7_TopOverlay,
				TLayerPartition.eV7_BottomOverlay,
				TLayerPartition.eV7_TopPaste,
				TLayerPartition.eV7_BottomPaste,
				TLayerPartition.eV7_TopSolder,
				TLayerPartition.eV7_BottomSolder,
				TLayerPartition.eV7_DrillGuide,
				TLayerPartition.eV7_KeepOutLayer,
				TLayerPartition.eV7_DrillDrawing,
				TLayerPartition.eV7_MultiLayer
			};
			// ver7InternalPlanes and ver7InternalPlaneLayers have identical contents but are
			// separate arrays, so changing one does not change the other.
			ver7InternalPlanes = new TLayerPartition[1]
			{
				TLayerPartition.eInternalPlaneLayers
			};
			ver7InternalPlaneLayers = new TLayerPartition[1]
			{
				TLayerPartition.eInternalPlaneLayers
			};
			// The signal partitions plus eInternalPlaneLayers.
			ver7ElectricalLayers = new TLayerPartition[4]
			{
				TLayerPartition.eV7_TopLayer,
				TLayerPartition.eMidLayers,
				TLayerPartition.eV7_BottomLayer,
				TLayerPartition.eInternalPlaneLayers
			};
			ver7MechanicalLayers = new TLayerPartition[1]
			{
				TLayerPartition.eMechanicalLayers
			};
			// A single eV7_MultiLayer entry; contrast ver7MultiLayers below, which adds keep-out.
			ver7MultiLayer = new TLayerPartition[1]
			{
				TLayerPartition.eV7_MultiLayer
			};
			ver7OverlayLayers = new TLayerPartition[2]
			{
				TLayerPartition.eV7_TopOverlay,
				TLayerPartition.eV7_BottomOverlay
			};
			ver7SilkscreenLayers = new TLayerPartition[2]
			{
				TLayerPartition.eV7_TopOverlay,
				TLayerPartition.eV7_BottomOverlay
			};
			ver7SolderMaskLayers = new TLayerPartition[2]
			{
				TLayerPartition.eV7_TopSolder,
				TLayerPartition.eV7_BottomSolder
			};
			ver7PasteMaskLayers = new TLayerPartition[2]
			{
				TLayerPartition.eV7_TopPaste,
				TLayerPartition.eV7_BottomPaste
			};
			// Two entries, the same pair as ver6MultiLayers in V7 form.
			ver7MultiLayers = new TLayerPartition[2]
			{
				TLayerPartition.eV7_MultiLayer,
				TLayerPartition.eV7_KeepOutLayer
			};
			// ver7cWidthRuleLayers and ver7PadstackLayers hold the same three signal partitions as
			// ver7SignalLayers, each as its own array.
			ver7cWidthRuleLayers = new TLayerPartition[3]
			{
				TLayerPartition.eV7_TopLayer,
				TLayerPartition.eMidLayers,
				TLayerPartition.eV7_BottomLayer
			};
			ver7PadstackLayers = new TLayerPartition[3]
			{
				TLayerPartition.eV7_TopLayer,
				TLayerPartition.eMidLayers,
				TLayerPartition.eV7_BottomLayer
			};
			ver7MidLayers = new TLayerPartition[1]
			{
				TLayerPartition.eMidLayers
			};
			// Five entries: internal planes, then solder and paste for both sides.
			ver7InvertedLayers = new TLayerPartition[5]
			{
				TLayerPartition.eInternalPlaneLayers,
				TLayerPartition.eV7_TopSolder,
				TLayerPartition.eV7_BottomSolder,
				TLayerPartition.eV7_TopPaste,
				TLayerPartition.eV7_BottomPaste
			};
			// ver7FullLayers minus top, mid, bottom, internal-plane and mechanical partitions; 22
			// entries.
			ver7MiscLayers = new TLayerPartition[22]
			{
				TLayerPartition.eV7_NoLayer,
				TLayerPartition.eV7_TopOverlay,
				TLayerPartition.eV7_BottomOverlay,
				TLayerPartition.eV7_TopPaste,
				TLayerPartition.eV7_BottomPaste,
				TLayerPartition.eV7_TopSolder,
				TLayerPartition.eV7_BottomSolder,
				TLayerPartition.eV7_DrillGuide,
				TLayerPartition.eV7_KeepOutLayer,
				TLayerPartition.eV7_DrillDrawing,
				TLayerPartition.eV7_MultiLayer,
				TLayerPartition.eV7_ConnectLayer,
				TLayerPartition.eV7_BackGroundLayer,
				TLayerPartition.eV7_DRCErrorLayer,
				TLayerPartition.eV7_HighlightLayer,
				TLayerPartition.eV7_GridColor1,
				TLayerPartition.eV7_GridColor10,
				TLayerPartition.eV7_PadHoleLayer,
				TLayerPartition.eV7_ViaHoleLayer,
				TLayerPartition.eV7_TopPadMasterPlot,
				TLayerPartition.eV7_BottomPadMasterPlot,
				TLayerPartition.eV7_DRCDetailLayer
			};
			// ver7AllLayers minus eInternalPlaneLayers and eV7_ConnectLayer, 14 entries; solder
			// comes before paste here, unlike in ver7AllLayers.
			ver7PolygonLayers = new TLayerPartition[14]
			{
				TLayerPartition.eV7_TopLayer,
				TLayerPartition.eMidLayers,
				TLayerPartition.eV7_BottomLayer,
				TLayerPartition.eMechanicalLayers,
				TLayerPartition.eV7_TopOverlay,
				TLayerPartition.eV7_BottomOverlay,
				TLayerPartition.eV7_TopSolder,
				TLayerPartition.eV7_BottomSolder,
				TLayerPartition.eV7_TopPaste,
				TLayerPartition.eV7_BottomPaste,
				TLayerPartition.eV7_DrillGuide,
				TLayerPartition.eV7_DrillDrawing,
				TLayerPartition.eV7_MultiLayer,
				TLayerPartition.eV7_KeepOutLayer
			};
			// Two entries, highlight and background; neither is in ver7AllLayers.
			ver7AlwaysVisibleLayers = new TLayerPartition[2]
			{
				TLayerPartition.eV7_HighlightLayer,
				TLayerPartition.eV7_BackGroundLayer
			};
			// 7 entries; with the 9 of ver7ActiveIn3D below they split ver7AllLayers with no
			// overlap.
			ver7NotActiveIn3D = new TLayerPartition[7]
			{
				TLayerPartition.eV7_TopPaste,
				TLayerPartition.eV7_BottomPaste,
				TLayerPartition.eV7_KeepOutLayer,
				TLayerPartition.eMechanicalLayers,
				TLayerPartition.eV7_MultiLayer,
				TLayerPartition.eV7_DrillGuide,
				TLayerPartition.eV7_DrillDrawing
			};
			// 9 entries, including eV7_ConnectLayer; no entry here appears in ver7NotActiveIn3D.
			ver7ActiveIn3D = new TLayerPartition[9]
			{
				TLayerPartition.eV7_TopLayer,
				TLayerPartition.eMidLayers,
				TLayerPartition.eV7_BottomLayer,
				TLayerPartition.eInternalPlaneLayers,
				TLayerPartition.eV7_TopOverlay,
				TLayerPartition.eV7_BottomOverlay,
				TLayerPartition.eV7_TopSolder,
				TLayerPartition.eV7_BottomSolder,
				TLayerPartition.eV7_ConnectLayer
			};
			ver7MechanicalLayersSet = null;
			ver7MultiLayerSet = null;
			ver7OverlayLayersSet = null;
			ver7SilkscreenLayersSet = null;
			ver7SolderMaskLayersSet = null;
			ver7PasteMaskLayersSet = null;
			ver7MultiLayersSet = null;
			ver7cWidthRuleLayersSet = null;
			ver7PadstackLayersSet = null;
			ver7MidLayersSet = null;
			ver7InvertedLayersSet = null;
			ver7MiscLayersSet = null;
			ver7PolygonLayersSet = null;
			ver7AlwaysVisibleLayersSet = null;
			ver7NotActiveIn3DSet = null;
			ver7ActiveIn3DSet = null;
			allLayersSet = null;
			signalLayersSet = null;
			editableLayersSet = null;
			internalPlanesSet = null;
			internalPlaneLayersSet = null;
			electricalLayersSet = null;
			mechanicalLayersSet = null;
			multiLayerSet = null;
			overlayLayersSet = null;
			silkscreenLayersSet = null;
			solderMaskLayersSet = null;
			pasteMaskLayersSet = null;
			multiLayersSet = null;
			widthRuleLayersSet = null;
			padstackLayersSet = null;
			midLayersSet = null;
			invertedLayersSet = null;
			miscLayersSet = null;
			polygonLayersSet = null;
			// Builds the settable V7 sets through their public setters. Each reads its array
			// through a getter, so these lines must stay after the array assignments above or the
			// sets would be built from null.
			V7MechanicalLayersSet = new TLayerPartitionSet(V7MechanicalLayers);
			V7MultiLayerSet = new TLayerPartitionSet(V7MultiLayer);
			V7OverlayLayersSet = new TLayerPartitionSet(V7OverlayLayers);
			V7SilkscreenLayersSet = new TLayerPartitionSet(V7SilkscreenLayers);
			V7SolderMaskLayersSet = new TLayerPartitionSet(V7SolderMaskLayers);
			V7PasteMaskLayersSet = new TLayerPartitionSet(V7PasteMaskLayers);
			V7MultiLayersSet = new TLayerPartitionSet(V7MultiLayers);
			V7cWidthRuleLayersSet = new TLayerPartitionSet(V7cWidthRuleLayers);
			V7PadstackLayersSet = new TLayerPartitionSet(V7PadstackLayers);
			V7MidLayersSet = new TLayerPartitionSet(V7MidLayers);
			V7InvertedLayersSet = new TLayerPartitionSet(V7InvertedLayers);
			V7MiscLayersSet = new TLayerPartitionSet(V7MiscLayers);
			V7PolygonLayersSet = new TLayerPartitionSet(V7PolygonLayers);
			V7AlwaysVisibleLayersSet = new TLayerPartitionSet(V7AlwaysVisibleLayers);
			V7NotActiveIn3DSet = new TLayerPartitionSet(V7NotActiveIn3D);
			V7ActiveIn3DSet = new TLayerPartitionSet(V7ActiveIn3D);
			// Builds the unprefixed sets from the same V7 arrays. Each call creates a new object,
			// so for example MechanicalLayersSet and V7MechanicalLayersSet are distinct sets with
			// the same contents.
			AllLayersSet = new TLayerPartitionSet(V7AllLayers);
			SignalLayersSet = new TLayerPartitionSet(V7SignalLayers);
			EditableLayersSet = new TLayerPartitionSet(V7EditableLayers);
			InternalPlanesSet = new TLayerPartitionSet(V7InternalPlanes);
			InternalPlaneLayersSet = new TLayerPartitionSet(V7InternalPlaneLayers);
			ElectricalLayersSet = new TLayerPartitionSet(V7ElectricalLayers);
			MechanicalLayersSet = new TLayerPartitionSet(V7MechanicalLayers);
			MultiLayerSet = new TLayerPartitionSet(V7MultiLayer);
			OverlayLayersSet = new TLayerPartitionSet(V7OverlayLayers);
			SilkscreenLayersSet = new TLayerPartitionSet(V7SilkscreenLayers);
			SolderMaskLayersSet = new TLayerPartitionSet(V7SolderMaskLayers);
			PasteMaskLayersSet = new TLayerPartitionSet(V7PasteMaskLayers);
			MultiLayersSet = new TLayerPartitionSet(V7MultiLayers);
			WidthRuleLayersSet = new TLayerPartitionSet(V7cWidthRuleLayers);
			PadstackLayersSet = new TLayerPartitionSet(V7PadstackLayers);
			MidLayersSet = new TLayerPartitionSet(V7MidLayers);
			InvertedLayersSet = new TLayerPartitionSet(V7InvertedLayers);
			MiscLayersSet = new TLayerPartitionSet(V7MiscLayers);
			PolygonLayersSet = new TLayerPartitionSet(V7PolygonLayers);
			// The read-only V7 properties have no setters, so their backing fields are assigned
			// directly.
			ver7FullLayerSet = new TLayerPartitionSet(V7FullLayers);
			ver7AllLayersSet = new TLayerPartitionSet(V7AllLayers);
			ver7SignalLayersSet = new TLayerPartitionSet(V7SignalLayers);
			ver7NonEditableLayersSet = new TLayerPartitionSet(V7NonEditableLayers);
			ver7EditableLayersSet = new TLayerPartitionSet(V7EditableLayers);
			ver7InternalPlanesSet = new TLayerPartitionSet(V7InternalPlanes);
			ver7InternalPlaneLayersSet = new TLayerPartitionSet(V7InternalPlaneLayers);
			ver7ElectricalLayersSet = new TLayerPartitionSet(V7ElectricalLayers);
			// Wraps each V6 array in a TV6_LayerSet and stores it in the field behind the matching
			// read-only property.
			ver6AllLayersSet = new TV6_LayerSet(V6AllLayers);
			ver6xAllLayersSet = new TV6_LayerSet(V6xAllLayers);
			ver6MultiLayersSet = new TV6_LayerSet(V6MultiLayers);
			ver6SignalLayersSet = new TV6_LayerSet(V6SignalLayers);
			ver6MechanicalLayersSet = new TV6_LayerSet(V6MechanicalLayers);
			ver6InternalPlanesSet = new TV6_LayerSet(V6InternalPlanes);
			v6cMidLayersSet = new TV6_LayerSet(V6cMidLayers);
			ver6OverlayLayersSet = new TV6_LayerSet(V6OverlayLayers);
			ver6SolderMaskLayersSet = new TV6_LayerSet(V6SolderMaskLayers);
		}
	}
}
