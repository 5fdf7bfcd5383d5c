/*
 * Reads the numeric parts of a layer value through IDispatch. The regular getters each return an
 * unsigned integer of its own width, from Byte to UInt32. The DEBUG getters return a TV6_Layer and
 * two further values.
 */
namespace PCB;

using System;
using System.Runtime.InteropServices;

// Interface IV7_Layer
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IV7_Layer
{
    [DispId(504257)]
    UInt32 GetID();

    [DispId(504259)]
    UInt16 GetSpecies();

    [DispId(504261)]
    Byte GetGenus();

    [DispId(504263)]
    Byte GetFamily();

    [DispId(504265)]
    UInt32 GetOrd();

    [DispId(504267)]
    UInt16 GetN();

    [DispId(504269)]
    UInt16 GetFlags();

    [DispId(504271)]
    TV6_Layer GetDEBUGV6LAYER();

    [DispId(504273)]
    Byte GetDEBUGV6LAYERVALIDIFZERO1();

    [DispId(504275)]
    UInt16 GetDEBUGV6LAYERVALIDIFZERO2();
}
