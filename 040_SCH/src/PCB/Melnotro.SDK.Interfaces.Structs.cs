namespace PCB;

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base Interface XYZ coord point record.
/// </summary>
/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - yes - XYZ coord point record structure.</para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SCoordPoint
{
	/// <summary>
	/// Coordinates are whole ints in the editor's internal units. SCoordRect overlays this record
	/// at offsets 0 and 8, so its size and field order must not change.
	/// </summary>
	public int X;
	public int Y;
}

/// <summary>
/// Base Interface XYZ coord point 3D record.
/// </summary>
/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - yes - XYZ coord point 3D record structure.</para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SCoordPoint3D
{
	public int X;
	public int Y;
	public int Z;
}

/// <summary>
/// Base Interface XYZ coord rect record.
/// </summary>
/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - yes - XYZ coord rect record structure.</para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit)]
public struct SCoordRect
{
	/// <summary>
	/// Left, X1, Lx, Location1 and BottomLeft all start at byte 0, so writing any one of them
	/// changes the others. The four int slots are shared by every naming scheme in this record.
	/// </summary>
	[FieldOffset(0)]
	public int Left;
	/// <summary>
	/// Bottom, Y1 and Ly are the same 4 bytes. Keep every alias at the same offset, or the names
	/// stop describing the same corner.
	/// </summary>
	[FieldOffset(4)]
	public int Bottom;
	[FieldOffset(8)]
	public int Right;
	[FieldOffset(12)]
	public int Top;
	/// <summary>
	/// X1/Y1/X2/Y2 and Lx/Ly/Hx/Hy are extra names for Left/Bottom/Right/Top. For example, setting
	/// X2 = 500 also makes Right and Hx read 500.
	/// </summary>
	[FieldOffset(0)]
	public int X1;
	[FieldOffset(4)]
	public int Y1;
	[FieldOffset(8)]
	public int X2;
	[FieldOffset(12)]
	public int Y2;
	[FieldOffset(0)]
	public int Lx;
	[FieldOffset(4)]
	public int Ly;
	[FieldOffset(8)]
	public int Hx;
	[FieldOffset(12)]
	public int Hy;
	/// <summary>
	/// Location1 spans the first two ints (Left, Bottom) and Location2 the last two (Right, Top).
	/// This works only while SCoordPoint stays exactly two 4-byte ints.
	/// </summary>
	[FieldOffset(0)]
	public SCoordPoint Location1;
	[FieldOffset(8)]
	public SCoordPoint Location2;
	/// <summary>
	/// BottomLeft overlaps Location1 and TopRight overlaps Location2, so these two pairs are the
	/// same data under different names.
	/// </summary>
	[FieldOffset(0)]
	public SCoordPoint BottomLeft;
	[FieldOffset(8)]
	public SCoordPoint TopRight;
}

/// <summary>
/// Base Interface Serial Parameters.
/// </summary>
/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - yes - Serial Parameters.</para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SSerialParameters
{
	public TParity Parity;
	public TDataBits DataBits;
	public TStopBits StopBits;
	public TBaud Baud;
	public THandshaking HandShaking;
}

public struct SCounterHoleDiameterOnDepth
{
    public int Depth;
    public int Diameter;
    public TCounterHoleMaterial Material;
}

public struct SD3DXQuaternion
{
	public float X;
	public float Y;
	public float Z;
	public float W;
}

public struct SDimensionReference
{
    public SCoordPoint Point;
    public int Anchor;
}

/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - no </para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SGeomCircle
{
	public SGeomPoint3D Center;
	public SGeomPoint3D Direction;
	public SGeomPoint3D Xdirection;
	public SGeomPoint3D Ydirection;
	public double Radius;
}

/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - no </para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SGeomCone
{
	public SGeomPoint3D Apex;
	public SGeomPoint3D Origin;
	public SGeomPoint3D Direction;
	public double Radius;
	public double SemiAngle;
}

/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - no </para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SGeomCylinder
{
	public SGeomPoint3D Origin;
	public SGeomPoint3D Direction;
	public double Radius;
}

/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - no </para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SGeomLine
{
	public SGeomPoint3D Origin;
	public SGeomPoint3D Direction;
}

/// <summary>
/// Planes are defined as Ax + By + Cz = D
/// </summary>
/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - no </para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SGeomPlane
{
	/// <summary>
	/// A, B, C and D hold the plane as Ax + By + Cz = D. Origin and Direction are separate fields
	/// and are not derived from these coefficients here.
	/// </summary>
	public double A;
	public double B;
	public double C;
	public double D;
	public SGeomPoint3D Origin;
	public SGeomPoint3D Direction;
}

/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - no </para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SGeomPoint3D
{
	public double X;
	public double Y;
	public double Z;
}

/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - no </para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SGeomSphere
{
	public SGeomPoint3D Origin;
	public SGeomPoint3D Direction;
	public SGeomPoint3D Xdirection;
	public SGeomPoint3D Ydirection;
	public double Radius;
}

/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - yes </para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SLsmSdkLengthValue
{
	/// <summary>
	/// Value and LengthUnit count only when HasValue is true. Check the unit before comparing two
	/// lengths.
	/// </summary>
	public bool HasValue;
	public double Value;
	public TLsmSdkLengthUnit LengthUnit;
}

/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - no </para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SLsmSdkMassValue
{
	/// <summary>
	/// As with lengths, check HasValue before using Value, and read Value together with MassUnit.
	/// </summary>
	public bool HasValue;
	public double Value;
	public TLsmSdkMassUnit MassUnit;
}

/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - no </para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SLsmSdkNullableDouble
{
	/// <summary>
	/// HasValue decides whether Value means anything. A false flag with Value = 0 means no value,
	/// not zero.
	/// </summary>
	public bool HasValue;
	public double Value;

}


/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - yes </para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SLsmSdkTLElectricParams
{
	/// <summary>
	/// Each parameter carries its own HasValue flag. Read Value only when HasValue is true, because
	/// an unset entry can still hold a number.
	/// </summary>
	public SLsmSdkNullableDouble Zohm;
	public SLsmSdkNullableDouble Zeohm;
	public SLsmSdkNullableDouble Zoohm;
	public SLsmSdkNullableDouble TPnsperm;
	public SLsmSdkNullableDouble LnHperm;
	public SLsmSdkNullableDouble CpFperm;

}


/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - no </para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - yes </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit)]
public struct SV7_Layer
{
	/// <summary>
	/// < Species and Genus describes a V7 layer along with numerous
	/// "extra" layers available in a V7 stackup, MechX, Drill Drawing,
	/// Coatings, etc.  Each layer has a unique ID.  Non-Copper layers
	/// may exist on both top and bottom sides of a PCB board in the
	/// stackup.
	/// </summary>
	[FieldOffset(0)]
	public UInt32 ID;

	/// <remarks>
	/// <para>API Modes availability of Procedure/Function:</para>
	/// <para>PCB - no </para>
	/// <para>PCBLIB - no </para>
	/// <para>SchDoc - no </para>
	/// <para>FPDoc - no </para>
	/// <para>Schlib - no </para>
	/// </remarks>
	[FieldOffset(0)]
	public UInt16 Species;
	/// <remarks>
	/// <para>API Modes availability of Procedure/Function:</para>
	/// <para>PCB - no </para>
	/// <para>PCBLIB - no </para>
	/// <para>SchDoc - no </para>
	/// <para>FPDoc - no </para>
	/// <para>Schlib - no </para>
	/// </remarks>
	[FieldOffset(2)]
	public Byte Genus;
	/// <remarks>
	/// <para>API Modes availability of Procedure/Function:</para>
	/// <para>PCB - no </para>
	/// <para>PCBLIB - no </para>
	/// <para>SchDoc - no </para>
	/// <para>FPDoc - no </para>
	/// <para>Schlib - no </para>
	/// </remarks>
	[FieldOffset(3)]
	public Byte Family;

	/// <remarks>
	/// <para>API Modes availability of Procedure/Function:</para>
	/// <para>PCB - no </para>
	/// <para>PCBLIB - no </para>
	/// <para>SchDoc - no </para>
	/// <para>FPDoc - no </para>
	/// <para>Schlib - no </para>
	/// </remarks>
	[FieldOffset(0)]
	public UInt32 Ord;

	/// <remarks>
	/// <para>API Modes availability of Procedure/Function:</para>
	/// <para>PCB - no </para>
	/// <para>PCBLIB - no </para>
	/// <para>SchDoc - no </para>
	/// <para>FPDoc - no </para>
	/// <para>Schlib - no </para>
	/// </remarks>
	[FieldOffset(0)]
	public UInt16 N;
	/// <remarks>
	/// <para>API Modes availability of Procedure/Function:</para>
	/// <para>PCB - no </para>
	/// <para>PCBLIB - no </para>
	/// <para>SchDoc - no </para>
	/// <para>FPDoc - no </para>
	/// <para>Schlib - no </para>
	/// </remarks>
	[FieldOffset(2)]
	public UInt16 Flags;

	/// <remarks>
	/// <para>API Modes availability of Procedure/Function:</para>
	/// <para>PCB - no </para>
	/// <para>PCBLIB - no </para>
	/// <para>SchDoc - no </para>
	/// <para>FPDoc - no </para>
	/// <para>Schlib - no </para>
	/// </remarks>
	[FieldOffset(0)]
	public TV6_Layer DEBUGV6LAYER;
	/// <remarks>
	/// <para>API Modes availability of Procedure/Function:</para>
	/// <para>PCB - no </para>
	/// <para>PCBLIB - no </para>
	/// <para>SchDoc - no </para>
	/// <para>FPDoc - no </para>
	/// <para>Schlib - no </para>
	/// </remarks>
	[FieldOffset(1)]
	public Byte DEBUGV6LAYERVALIDIFZERO1; // DEBUG <see cref="TV6_Layer"/>
	/// <summary>
	/// These bytes overlap the upper part of ID, and also Genus, Family and Flags. Writing them
	/// changes the layer identity seen through the other fields.
	/// </summary>
	[FieldOffset(2)]
	public UInt16 DEBUGV6LAYERVALIDIFZERO2; // DEBUG <see cref="TV6_Layer"/>
}

/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - no </para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SV7_PadCache
{
	public TPlaneConnectionStyle PlaneConnectionStyle;
	public int ReliefConductorWidth;
	public short ReliefEntries;
	public int ReliefAirGap;
	public int PowerPlaneReliefExpansion;
	public int PowerPlaneClearance;
	public int PasteMaskExpansion;
	public int SolderMaskExpansion;
	/// <summary>
	/// Each *Valid state goes with the cached field of the same name. Read a cached value only with
	/// its matching state in mind.
	/// </summary>
	public TCacheState PlaneConnectionStyleValid;
	public TCacheState ReliefConductorWidthValid;
	public TCacheState ReliefEntriesValid;
	public TCacheState ReliefAirGapValid;
	public TCacheState PowerPlaneReliefExpansionValid;
	public TCacheState PasteMaskExpansionValid;
	public TCacheState SolderMaskExpansionValid;
	public TCacheState PowerPlaneClearanceValid;
	public TCacheState PlanesValid;
	public int ViaHeight;
	public TCacheState ViaHeightValid;
	public int SolderMaskBottomExpansion;
	/// <summary>
	/// UseSeparateExpansions is the field that marks SolderMaskBottomExpansion as distinct from
	/// SolderMaskExpansion.
	/// </summary>
	public bool UseSeparateExpansions;

}

/// <remarks>
/// <para>API Modes availability of Procedure/Function:</para>
/// <para>PCB - yes </para>
/// <para>PCBLIB - no </para>
/// <para>SchDoc - no </para>
/// <para>FPDoc - no </para>
/// <para>Schlib - no </para>
/// </remarks>
public struct SVcsBoardRevisionInfo
{
	public string Revision;
	public string UserName;
	public string Comment;
	/// <summary>
	/// DateTime is a double, not System.DateTime, so callers have to convert it themselves.
	/// </summary>
	public double DateTime;
	public bool CheckedOut;
	public string LifeCyclePhase;
}

public struct S_D3DVECTOR {
	public float X;
	public float Y;
	public float Z;
}
public struct SLsmSdkTLId
{
	public string ProfileId;
	public string LayerId;
	public string StackId;

}
public struct SMechanicalLayerPair
{
    /// <summary>
    /// Each pair holds two full SV7_Layer values, each of them a 4-byte ID with its overlapping
    /// views.
    /// </summary>
    public SV7_Layer Layer1;
    public SV7_Layer Layer2;
}

public struct SMeshVertex {
	public float X;
	public float Y;
	public float Z;
}

public struct SMeshTriangle {
	/// <summary>
	/// Ind1, Ind2 and Ind3 are positions in a vertex list such as SMeshVertex entries. Each must
	/// lie within that list's bounds.
	/// </summary>
	public int Ind1;
	public int Ind2;
	public int Ind3;
}

public struct SPadViaThermalReliefData
{
    public TThermalReliefDefinedType DefinedType;
    public TPlaneConnectStyle ConnectStyle;
    public int AirGapWidth;
    public int ConductorWidth;
    public TPolygonReliefAngle Rotation;
    /// <summary>
    /// Entries is unsigned, so a negative count cannot be stored here. In SV7_PadCache,
    /// ReliefEntries is a signed short instead.
    /// </summary>
    public uint Entries;
    public int Expansion;
}

public struct SPlotterPen {
	public int Speed;
	public int Thickness;
}

public struct SPolySegment {
	/// <summary>
	/// Kind decides which of the remaining fields apply to this segment: the vertex fields, or the
	/// centre, radius and angle fields.
	/// </summary>
	public TPolySegmentType Kind;
	public int Vx;
	public int Vy;
	public int Cx;
	public int Cy;
	public int Radius;
	public double Angle1;
	public double Angle2;
}

public struct SSplinePoint2D {
	public double X;
	public double Y;
}

public struct SStrokeRecord {
	public int X1;
	public int Y1;
	public int X2;
	public int Y2;
}
