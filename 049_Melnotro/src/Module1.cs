/*
 * Provides small unsafe helpers that treat many native handle, container and iterator types as raw
 * 8-byte slots. Most read the first 64-bit word of a handle and then test it against zero, compare
 * two such words, clear it, or reinterpret it as a typed pointer. Others return or re-cast the
 * pointer they receive without touching memory. The destroy helpers run a type-specific teardown
 * and free the 8-byte slot only when bit 0 of flags is set. Buffer helpers size arrays at 8 bytes
 * per element, cap the count at 2^61 - 1, and send requests of 4096 bytes or more to qxm and
 * smaller nonzero ones to @new. Iterator helpers step through and measure ranges in the same
 * 8-byte units.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns its argument unchanged. This pass-through pattern repeats for the cd, asw, cl, asy,
    /// ck, Point3D and double pointers further down, and none of those helpers reads or writes the
    /// pointee.
    /// </summary>
    internal static unsafe std.bho* PassBhoPointer(std.bho* value)
    {
        return value;
    }

    internal static unsafe std.bhr* PassBhrPointer(std.bhr* value)
    {
        return value;
    }

    internal static unsafe std.cd* PassCdPointer(std.cd* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Delegates the copy to ywd, passing the destination _Ptr first and source second, so swapping
    /// the arguments at a call site would reverse the copy direction.
    /// </summary>
    internal static unsafe void CopyCdPointer(std.ass* traits, std.cd* _Ptr, std.cd* source)
    {
        ywd(_Ptr, source);
    }

    /// <summary>
    /// Hands rgu to _atexit_m as a function pointer, so rgu is registered to run at exit rather
    /// than called now.
    /// </summary>
    internal static unsafe void RegisterExitActionA()
    {
        _atexit_m((delegate*<void>)(&rgu));
    }

    internal static unsafe void RegisterExitActionB()
    {
        _atexit_m((delegate*<void>)(&rgw));
    }

    /// <summary>
    /// Reads the handle's first 8 bytes as an address and reinterprets it as a DataFile pointer. A
    /// zero word yields a null pointer. Only the handle itself is dereferenced, never the object it
    /// points to. The other Get...Pointer helpers follow the same rule for their own target types.
    /// </summary>
    internal static unsafe adsk.core.DataFile* GetDataFile(adsk.core.NativeHandle0942* handle)
    {
        return (adsk.core.DataFile*)*(long*)handle;
    }

    /// <summary>
    /// Returns true when the handle's first 64-bit word is nonzero. The U1 marshalling returns the
    /// bool as a single byte to native callers. The Has... and Is...Set helpers below all apply
    /// this same test to their own handle types.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAluHandle(adsk.core.NativeHandle0942* handle, void* unused)
    {
        return *(long*)handle != 0L;
    }

    internal static unsafe void ResetAobAllocator(std.aob* buffer, std.atd* _Al)
    {
    }

    /// <summary>
    /// Runs qyz on the handle, then frees its 8-byte storage only when bit 0 of flags is set. Flags
    /// 0 leaves the memory with the caller, while flags 1 (or 3) deletes it. The same address is
    /// returned in both cases, so a caller must not dereference the result after a freeing call.
    /// </summary>
    internal static unsafe void* DestroyAlu(adsk.core.NativeHandle0942* handle, uint flags)
    {
        qyz(handle);
        if ((flags & 1U) != 0)
        {
            delete(handle, 8UL);
        }
        return handle;
    }

    internal static unsafe std.cd* ForwardCdValue(std.cd* _Val)
    {
        return _Val;
    }

    internal static unsafe void ExchangeAllocators(std.atd* _Left, std.atd* _Right)
    {
    }

    internal static unsafe void ExchangeAllocatorsWithTag(std.atd* _Left, std.atd* _Right, std.ct tag)
    {
    }

    internal static unsafe void SwapContainerBases(std._Container_base0* container, std._Container_base0* _Right)
    {
    }

    /// <summary>
    /// Returns the pointer produced by upn without inspecting it.
    /// </summary>
    internal static unsafe sbyte* GetUnmanagedBuffer()
    {
        return upn();
    }

    /// <summary>
    /// Null test that is true only when the first 64-bit word is zero. For any handle it is the
    /// exact negation of the nonzero test, and every Is...Null helper here uses it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBinNull(adsk.core.NativeHandle0712* handle, void* unused)
    {
        return *(long*)handle == 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasYfHandle(adsk.core.OpaqueHandle0242* handle, void* unused)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAchHandle(adsk.core.OpaqueHandle039* handle, void* unused)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAchNull(adsk.core.OpaqueHandle039* handle, void* unused)
    {
        return *(long*)handle == 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAgiNull(adsk.core.agi* handle, void* unused)
    {
        return *(long*)handle == 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAdcNull(adsk.core.NativeHandle0852* handle, void* unused)
    {
        return *(long*)handle == 0L;
    }

    /// <summary>
    /// Reinterprets the stored word as a Color pointer. Check it with a nonzero test first if a
    /// null result is not acceptable.
    /// </summary>
    internal static unsafe adsk.core.Color* GetColorPointer(adsk.core.NativeHandle0702* handle)
    {
        return (adsk.core.Color*)*(long*)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCeNull(adsk.core.ce* handle, void* unused)
    {
        return *(long*)handle == 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAkvNull(adsk.core.OpaqueHandle021* handle, void* unused)
    {
        return *(long*)handle == 0L;
    }

    /// <summary>
    /// Inequality is defined as the negation of rpm, so it stays consistent with whatever equality
    /// rpm applies to the two blocks. NotEqualBim and the other NotEqual helpers repeat this
    /// pattern with rps, sgm and sgs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualBil(adsk.core.OpaqueBlock32B* handle, adsk.core.OpaqueBlock32B* rhs)
    {
        return !rpm(handle, rhs);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBxNull(adsk.core.CobaltKeystoneHandle* handle, void* unused)
    {
        return *(long*)handle == 0L;
    }

    /// <summary>
    /// Zeroes only the first 64-bit word, so later null tests on this handle report null. Nothing
    /// the word referred to is released by this call. The same pointer is returned, which lets
    /// calls be chained.
    /// </summary>
    internal static unsafe adsk.core.CobaltKeystoneHandle* ClearBx(adsk.core.CobaltKeystoneHandle* handle)
    {
        *(long*)handle = 0L;
        return handle;
    }

    internal static unsafe adsk.core.Vector3D* GetVector3DPointer(adsk.core.IvoryEstuaryHandle* handle)
    {
        return (adsk.core.Vector3D*)*(long*)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualBim(adsk.core.BlockRecord05* handle, adsk.core.BlockRecord05* rhs)
    {
        return !rps(handle, rhs);
    }

    internal static unsafe adsk.core.Base* GetBasePointer(adsk.core.NativeHandle0592* handle)
    {
        return (adsk.core.Base*)*(long*)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasBtValue(adsk.core.bt* handle)
    {
        return *(long*)handle != 0L;
    }

    internal static unsafe adsk.core.Appearance* GetAppearancePointer(adsk.core.NativeHandle050* handle)
    {
        return (adsk.core.Appearance*)*(long*)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAmjNull(adsk.core.NativeHandle050* handle, void* unused)
    {
        return *(long*)handle == 0L;
    }

    /// <summary>
    /// Treats the container's first word as the base address of an array of 8-byte elements and
    /// returns base + _Pos * 8. For example, _Pos 2 gives base + 16. Callers must keep _Pos below
    /// the number of stored elements.
    /// </summary>
    internal static unsafe adsk.core.cp* GetElementAddress(std.ck* container, ulong _Pos)
    {
        return (adsk.core.cp*)(*(long*)container + (long)(_Pos * 8UL));
    }

    /// <summary>
    /// Hands the container to rqc.
    /// </summary>
    internal static unsafe void ReleaseCkBuffer(std.ck* container)
    {
        rqc(container);
    }

    internal static unsafe adsk.fusion.Feature* GetFeaturePointer(adsk.core.cb* handle)
    {
        return (adsk.fusion.Feature*)*(long*)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAlbValue(adsk.core.OpaqueHandle113* handle)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAlkValue(adsk.core.OpaqueHandle114* handle)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAmaValue(adsk.core.JasperJuniperHandle* handle)
    {
        return *(long*)handle != 0L;
    }

    /// <summary>
    /// Reinterprets the asx storage as an array of cp pointers without moving any data.
    /// ViewAsxAsCpPointers performs the identical cast.
    /// </summary>
    internal static unsafe adsk.core.cp** CastToCpPointers(std.asx* buffer)
    {
        return (adsk.core.cp**)buffer;
    }

    internal static unsafe adsk.core.cp** ViewAsxAsCpPointers(std.asx* buffer)
    {
        return (adsk.core.cp**)buffer;
    }

    internal static unsafe std.asy* CastToAsyPointer(std.asx* buffer)
    {
        return (std.asy*)buffer;
    }

    internal static unsafe void ResetAobBuffer(std.aob* buffer, std.atd* _Al)
    {
    }

    internal static unsafe std.cd* AddCdPointers(std.cd* left, std.cd* _Right)
    {
        return rpj(left, _Right);
    }

    /// <summary>
    /// Follows the same destroy pattern as DestroyAlu, but the teardown step is rnp. The handle is
    /// deleted only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyBz(adsk.core.bz* handle, uint flags)
    {
        rnp(handle);
        if ((flags & 1U) != 0)
        {
            delete(handle, 8UL);
        }
        return handle;
    }

    /// <summary>
    /// Writes zero into the first word so that HasAlbValue reports false afterwards, then returns
    /// the same pointer.
    /// </summary>
    internal static unsafe adsk.core.OpaqueHandle113* ClearAlb(adsk.core.OpaqueHandle113* handle)
    {
        *(long*)handle = 0L;
        return handle;
    }

    /// <summary>
    /// Clears a bt handle in the same way, so HasBtValue then returns false.
    /// </summary>
    internal static unsafe adsk.core.bt* ClearBt(adsk.core.bt* handle)
    {
        *(long*)handle = 0L;
        return handle;
    }

    internal static unsafe void ExchangeAsv(std.asv* buffer, std.asv* _Right)
    {
    }

    internal static unsafe std.asy* CastAwoToAsy(std.awo* buffer)
    {
        return (std.asy*)buffer;
    }

    internal static unsafe std.awp* CastAsxToAwp(std.asx* buffer)
    {
        return (std.awp*)buffer;
    }

    internal static unsafe std.awp* ViewAsxAsAwp(std.asx* buffer)
    {
        return (std.awp*)buffer;
    }

    internal static unsafe void ExchangeAsxBuffers(std.asx* buffer, std.asx* _Right)
    {
    }

    internal static unsafe void ReleaseAsxBuffer(std.asx* buffer)
    {
    }

    /// <summary>
    /// Passes _First and _Last unchanged to rsi, together with the container pointer recast as asy.
    /// The container's own address is reused rather than copied.
    /// </summary>
    internal static unsafe void AssignCpRange(std.ck* container, adsk.core.cp* _First, adsk.core.cp* _Last)
    {
        rsi(_First, _Last, (std.asy*)container);
    }

    internal static unsafe std.awp* CastAwoToAwp(std.awo* buffer)
    {
        return (std.awp*)buffer;
    }

    internal static unsafe std.awp* ViewAwoAsAwp(std.awo* buffer)
    {
        return (std.awp*)buffer;
    }

    /// <summary>
    /// The forward_iterator_tag holds no data. Its type is the only thing it contributes to the rtd
    /// call.
    /// </summary>
    internal static unsafe void CopyPoint3DRange(std.ck* container, adsk.core.Point3D** _First, adsk.core.Point3D** _Last)
    {
        std.forward_iterator_tag tag = default;
        rtd(container, _First, _Last, tag);
    }

    /// <summary>
    /// Casts the array to Base** before calling upi, whereas ReleaseDoubleArray passes its double*
    /// as is. The two helpers therefore reach upi with different pointer types.
    /// </summary>
    internal static unsafe void ReleasePoint3DArray(adsk.core.Point3D** p)
    {
        upi((adsk.core.Base**)p);
    }

    /// <summary>
    /// Mirrors CopyPoint3DRange for double ranges, sending the cl container and a default tag to
    /// rtg.
    /// </summary>
    internal static unsafe void CopyDoubleRange(std.cl* container, double* _First, double* _Last)
    {
        std.forward_iterator_tag tag = default;
        rtg(container, _First, _Last, tag);
    }

    internal static unsafe void ReleaseDoubleArray(double* p)
    {
        upi(p);
    }

    internal static unsafe std.asw* PassAswPointer(std.asw* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cl* PassClPointer(std.cl* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.asy* PassAsyPointer(std.asy* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ck* PassCkPointer(std.ck* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cd* ForwardCdPointer(std.cd* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Compares the two stored words. This tells whether both handles hold the same address, not
    /// whether the referenced objects have equal contents. EqualAma and EqualCg compare the same
    /// way.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualAlk(adsk.core.OpaqueHandle114* handle, adsk.core.OpaqueHandle114* rhs)
    {
        return *(long*)handle == *(long*)rhs;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualAma(adsk.core.JasperJuniperHandle* handle, adsk.core.JasperJuniperHandle* rhs)
    {
        return *(long*)handle == *(long*)rhs;
    }

    internal static unsafe void SwapAtdPair(std.atd* _Left, std.atd* _Right)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAchValue(adsk.core.OpaqueHandle039* handle)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAdcValue(adsk.core.NativeHandle0852* handle)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAipValue(adsk.core.EmberAnchorHandle* handle)
    {
        return *(long*)handle != 0L;
    }

    /// <summary>
    /// Reinterprets the stored word of an OpaqueHandle114 as a SketchCurves pointer. HasAlkValue
    /// and EqualAlk work on the same handle type.
    /// </summary>
    internal static unsafe adsk.fusion.SketchCurves* GetSketchCurves(adsk.core.OpaqueHandle114* handle)
    {
        return (adsk.fusion.SketchCurves*)*(long*)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAlqValue(adsk.core.OpaqueHandle037* handle)
    {
        return *(long*)handle != 0L;
    }

    /// <summary>
    /// Reinterprets a JasperJuniperHandle's word as a BRepBodies pointer. HasAmaValue can be used
    /// first to rule out a null result.
    /// </summary>
    internal static unsafe adsk.fusion.BRepBodies* GetBRepBodies(adsk.core.JasperJuniperHandle* handle)
    {
        return (adsk.fusion.BRepBodies*)*(long*)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasFdValue(adsk.core.NativeHandle0592* handle)
    {
        return *(long*)handle != 0L;
    }

    internal static unsafe std.asw* PassAswBuffer(std.asw* _Srcarg)
    {
        return _Srcarg;
    }

    internal static unsafe std.asy* PassAsyBuffer(std.asy* _Src)
    {
        return _Src;
    }

    internal static unsafe void ExchangePoint3DIterators(adsk.core.Point3D*** _First, adsk.core.Point3D*** _Last)
    {
    }

    internal static unsafe adsk.core.Point3D** PassPoint3DPointer(adsk.core.Point3D** _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void ExchangeDoubleIterators(double** _First, double** _Last)
    {
    }

    internal static unsafe double* PassDoublePointer(double* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.asw* ForwardAswPointer(std.asw* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.asy* ForwardAsyPointer(std.asy* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void SwapAtdPairWithFlag(std.atd* _Left, std.atd* _Right, std.dn flag)
    {
    }

    /// <summary>
    /// The constant is 2^61 - 1, the largest count whose byte size at 8 bytes per element (2^64 -
    /// 8) still fits in a ulong. The same limit is returned for every container and allocator here,
    /// whatever the argument.
    /// </summary>
    internal static unsafe ulong GetClMaxSize(std.cl* container)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong GetCkMaxSize(std.ck* container)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong GetAswMaxSize(std.asw* allocator)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe std.asw* CastAsvToAsw2(std.asv* buffer)
    {
        return (std.asw*)buffer;
    }

    internal static unsafe ulong GetAsyMaxSize(std.asy* allocator)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe std.asy* ViewAsxAsAsy(std.asx* buffer)
    {
        return (std.asy*)buffer;
    }

    /// <summary>
    /// Allocates room for _Count doubles. The size computation and the choice of allocation routine
    /// are shown step by step below.
    /// </summary>
    internal static unsafe double* AllocateDoubleBuffer(std.asw* allocator, ulong _Count)
    {
        // Each double takes 8 bytes, so 100 doubles give 800 bytes.
        ulong byteCount = _Count * 8UL;
        // A count above 2^61 - 1 would wrap when multiplied by 8. In that case the size is forced
        // to ulong.MaxValue instead, which then takes the large-request branch.
        if (2305843009213693951UL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        void* buffer;
        // Requests of 4096 bytes or more go to qxm, for example 600 doubles (4800 bytes). Smaller
        // nonzero requests go to @new, for example 100 doubles (800 bytes).
        if (byteCount >= 4096UL)
        {
            buffer = qxm(byteCount);
        }
        else if (byteCount != 0UL)
        {
            buffer = @new(byteCount);
        }
        else
        {
            // A zero count returns null without calling either allocation routine.
            buffer = null;
        }
        return (double*)buffer;
    }

    /// <summary>
    /// Uses the same sizing, overflow cap and 4096-byte split as AllocateDoubleBuffer, applied to
    /// 8-byte cp elements.
    /// </summary>
    internal static unsafe adsk.core.cp* AllocateCpBuffer(std.asy* allocator, ulong _Count)
    {
        ulong byteCount = _Count * 8UL;
        if (2305843009213693951UL < _Count)
        {
            byteCount = ulong.MaxValue;
        }
        void* buffer;
        if (byteCount >= 4096UL)
        {
            buffer = qxm(byteCount);
        }
        else if (byteCount != 0UL)
        {
            buffer = @new(byteCount);
        }
        else
        {
            buffer = null;
        }
        return (adsk.core.cp*)buffer;
    }

    internal static unsafe std.asw* CastAwmToAsw2(std.awm* buffer)
    {
        return (std.asw*)buffer;
    }

    internal static unsafe std.asy* ViewAwoAsAsy(std.awo* buffer)
    {
        return (std.asy*)buffer;
    }

    /// <summary>
    /// Returns rve's result unchanged. The container is passed recast as asy, in the last argument
    /// position.
    /// </summary>
    internal static unsafe adsk.core.cp* CopyPoint3DRangeToCp(std.ck* container, adsk.core.Point3D** _First, adsk.core.Point3D** _Last, adsk.core.cp* _Dest)
    {
        return rve(_First, _Last, _Dest, (std.asy*)container);
    }

    /// <summary>
    /// Mirrors CopyPoint3DRangeToCp for doubles, with rvk and the container recast as asw.
    /// </summary>
    internal static unsafe double* CopyDoubleRangeTo(std.cl* container, double* _First, double* _Last, double* _Dest)
    {
        return rvk(_First, _Last, _Dest, (std.asw*)container);
    }

    internal static unsafe adsk.core.cp* PassCpPointer(adsk.core.cp* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Calls rpg on _Ptr alone. The allocator argument has no effect on the result.
    /// </summary>
    internal static unsafe void ReleaseCpBuffer(std.asy* allocator, adsk.core.cp* _Ptr)
    {
        rpg(_Ptr);
    }

    /// <summary>
    /// Returns the byte size for _Count 8-byte elements, for example 10 gives 80. Counts above 2^61
    /// - 1, such as 2^61, give ulong.MaxValue. This is the same formula the allocation helpers
    /// compute inline.
    /// </summary>
    internal static ulong ClampMaxCount(ulong _Count)
    {
        return (_Count <= 2305843009213693951UL) ? _Count * 8UL : ulong.MaxValue;
    }

    /// <summary>
    /// Runs rpg on the cp handle, then deletes the 8-byte slot only if bit 0 of flags is set. The
    /// address is returned either way.
    /// </summary>
    internal static unsafe void* DestroyCp(adsk.core.cp* handle, uint flags)
    {
        rpg(handle);
        if ((flags & 1U) != 0)
        {
            delete(handle, 8UL);
        }
        return handle;
    }

    /// <summary>
    /// Divides the byte distance between the two stored addresses by 8, using a right shift. If the
    /// iterators hold 4096 and 4128, the distance is 32 bytes and the result is 4 elements. A _Last
    /// below _First gives a negative count.
    /// </summary>
    internal static unsafe long CountPoint3DRange(adsk.core.Point3D*** _First, adsk.core.Point3D*** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    /// <summary>
    /// Moves the stored address by _Off elements of 8 bytes each. An _Off of 3 adds 24 bytes, and a
    /// negative _Off moves backwards.
    /// </summary>
    internal static unsafe void AdvancePoint3DIterator(adsk.core.Point3D*** _Where, long _Off)
    {
        *(long*)_Where = *(long*)_Where + _Off * 8L;
    }

    /// <summary>
    /// Uses the same 8-byte count as CountPoint3DRange, applied to double iterators.
    /// </summary>
    internal static unsafe long CountDoubleRange(double** _First, double** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    internal static unsafe void AdvanceDoubleIterator(double** _Where, long _Off)
    {
        *(long*)_Where = *(long*)_Where + _Off * 8L;
    }

    /// <summary>
    /// Returns _Src as is, whatever value count has.
    /// </summary>
    internal static unsafe adsk.core.cp* PassCpIterator(adsk.core.cp* _Src, long count)
    {
        return _Src;
    }

    /// <summary>
    /// Overwrites the iterator slot with _UIt's address.
    /// </summary>
    internal static unsafe void AssignCpIterator(adsk.core.cp** _It, adsk.core.cp* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    /// <summary>
    /// Applies the same 8-byte step as AdvancePoint3DIterator. The random_access tag only
    /// distinguishes this overload.
    /// </summary>
    internal static unsafe void AdvancePoint3DIteratorTag(adsk.core.Point3D*** _Where, long _Off, std.random_access_iterator_tag tag)
    {
        *(long*)_Where = *(long*)_Where + _Off * 8L;
    }

    internal static unsafe double* PassDoubleIterator(double* _Src, long count)
    {
        return _Src;
    }

    internal static unsafe void AssignDoubleIterator(double** _It, double* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    /// <summary>
    /// Tagged version of AdvanceDoubleIterator, with the identical arithmetic.
    /// </summary>
    internal static unsafe void AdvanceDoubleIteratorTag(double** _Where, long _Off, std.random_access_iterator_tag tag)
    {
        *(long*)_Where = *(long*)_Where + _Off * 8L;
    }

    internal static unsafe adsk.core.Point3D** PassPoint3DArg(adsk.core.Point3D** _Arg)
    {
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBixNull(adsk.core.NativeHandle1042* handle, void* unused)
    {
        return *(long*)handle == 0L;
    }

    internal static unsafe adsk.core.ValueInput* GetValueInput(adsk.core.IvoryCanyonHandle* handle)
    {
        return (adsk.core.ValueInput*)*(long*)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCnNull(adsk.core.cn* handle, void* unused)
    {
        return *(long*)handle == 0L;
    }

    /// <summary>
    /// Reinterprets an ack handle as a ConstructionPlane pointer. HasAckValue and IsAckSet both
    /// test the same word.
    /// </summary>
    internal static unsafe adsk.fusion.ConstructionPlane* GetConstructionPlane(adsk.core.NativeHandle101* handle)
    {
        return (adsk.fusion.ConstructionPlane*)*(long*)handle;
    }

    /// <summary>
    /// Tears down with rxd, then deletes the 8-byte slot when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyAck(adsk.core.NativeHandle101* handle, uint flags)
    {
        rxd(handle);
        if ((flags & 1U) != 0)
        {
            delete(handle, 8UL);
        }
        return handle;
    }

    /// <summary>
    /// Returns _Right only when *_Left &lt; *_Right holds strictly. Otherwise it returns _Left, so
    /// on ties, for example 2.0 and 2.0, the left pointer wins. When either value is NaN the
    /// comparison is false, so the left pointer is also returned.
    /// </summary>
    internal static unsafe double* MaxDoublePointer(double* _Left, double* _Right)
    {
        return (*_Left < *_Right) ? _Right : _Left;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAckValue(adsk.core.NativeHandle101* handle)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasZuValue(adsk.core.NativeHandle1022* handle)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasBvValue(adsk.core.bv* handle)
    {
        return *(long*)handle != 0L;
    }

    internal static unsafe adsk.fusion.Snapshot* GetSnapshot(adsk.core.qe* handle)
    {
        return (adsk.fusion.Snapshot*)*(long*)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasBzValue(adsk.core.bz* handle, void* unused)
    {
        return *(long*)handle != 0L;
    }

    /// <summary>
    /// Gives the same answer as HasAckValue for the same handle. The extra pointer argument does
    /// not affect the result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAckSet(adsk.core.NativeHandle101* handle, void* unused)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBvSet(adsk.core.bv* handle, void* unused)
    {
        return *(long*)handle != 0L;
    }

    /// <summary>
    /// IsBvNull and IsBvSet are exact opposites for any bv handle.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBvNull(adsk.core.bv* handle, void* unused)
    {
        return *(long*)handle == 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFdNull(adsk.core.NativeHandle0592* handle, void* unused)
    {
        return *(long*)handle == 0L;
    }

    /// <summary>
    /// Reinterprets a bv handle's word as a TimelineObject pointer. HasBvValue can be used first to
    /// rule out a null result.
    /// </summary>
    internal static unsafe adsk.fusion.TimelineObject* GetTimelineObject(adsk.core.bv* handle)
    {
        return (adsk.fusion.TimelineObject*)*(long*)handle;
    }

    /// <summary>
    /// Zeroes the aer handle's word and returns the same pointer, without running rza.
    /// </summary>
    internal static unsafe adsk.core.aer* ClearAer(adsk.core.aer* handle)
    {
        *(long*)handle = 0L;
        return handle;
    }

    /// <summary>
    /// Runs rza, then deletes the slot when bit 0 of flags is set. If ClearAer runs before this
    /// call, rza receives a handle whose word is already zero.
    /// </summary>
    internal static unsafe void* DestroyAer(adsk.core.aer* handle, uint flags)
    {
        rza(handle);
        if ((flags & 1U) != 0)
        {
            delete(handle, 8UL);
        }
        return handle;
    }

    /// <summary>
    /// Registers sbz with _atexit_m. RegisterExitActionD does the same for scb.
    /// </summary>
    internal static unsafe void RegisterExitActionC()
    {
        _atexit_m((delegate*<void>)(&sbz));
    }

    internal static unsafe void RegisterExitActionD()
    {
        _atexit_m((delegate*<void>)(&scb));
    }

    /// <summary>
    /// Divides the value returned by sce by 1000, so 2500 becomes 2.5 and 0 stays 0.
    /// </summary>
    internal static unsafe double GetElapsedSeconds(Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.SimpleTimer* timer)
    {
        return sce(timer) / 1000d;
    }

    /// <summary>
    /// Resets the 64-bit count held by the duration to zero and returns the same pointer.
    /// </summary>
    internal static unsafe std.chrono.bjb* ClearChronoBjb(std.chrono.bjb* duration)
    {
        *(long*)duration = 0L;
        return duration;
    }

    /// <summary>
    /// Upcasts the handler to EventHandler* so that one upc routine handles every handler type. The
    /// four release helpers that follow do the same.
    /// </summary>
    internal static unsafe void ReleaseAppCommandHandler(adsk.core.ApplicationCommandEventHandler* handler)
    {
        upc((adsk.core.EventHandler*)handler);
    }

    internal static unsafe void ReleaseCommandCreatedHandler(adsk.core.CommandCreatedEventHandler* handler)
    {
        upc((adsk.core.EventHandler*)handler);
    }

    internal static unsafe void ReleaseRibbonExecutedHandler(Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.CommandExecutedRibbonHandler* handler)
    {
        upc((adsk.core.EventHandler*)handler);
    }

    internal static unsafe void ReleaseCommandHandler(adsk.core.CommandEventHandler* handler)
    {
        upc((adsk.core.EventHandler*)handler);
    }

    internal static unsafe void ReleaseTerminatedRibbonHandler(Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.HandlerTerminatedRibbon* handler)
    {
        upc((adsk.core.EventHandler*)handler);
    }

    /// <summary>
    /// Returns the raw 64-bit count stored in the duration.
    /// </summary>
    internal static unsafe long GetChronoBjhValue(std.chrono.bjh* duration)
    {
        return *(long*)duration;
    }

    internal static unsafe std.chrono.bje* ClearChronoBje(std.chrono.bje* duration)
    {
        *(long*)duration = 0L;
        return duration;
    }

    /// <summary>
    /// Negates sgm, so the result is true exactly when sgm reports the two records as not equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualBjd(adsk.core.BlockRecord09* handle, adsk.core.BlockRecord09* rhs)
    {
        return !sgm(handle, rhs);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAcnNull(adsk.core.OpaqueHandle043* handle, void* unused)
    {
        return *(long*)handle == 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAecValue(adsk.core.HollowCanyonHandle* handle)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasFjValue(adsk.core.NativeHandle0762* handle)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasFfValue(adsk.core.NativeHandle0772* handle)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAgbValue(adsk.core.NativeHandle055* handle)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAgfSet(adsk.core.FrostBeaconHandle* handle, void* unused)
    {
        return *(long*)handle != 0L;
    }

    /// <summary>
    /// Reinterprets a NativeHandle100 as a DataProject pointer. HasAigValue tests the same word,
    /// and DestroyAig tears it down.
    /// </summary>
    internal static unsafe adsk.core.DataProject* GetDataProject(adsk.core.NativeHandle100* handle)
    {
        return (adsk.core.DataProject*)*(long*)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAigValue(adsk.core.NativeHandle100* handle)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasFeValue(adsk.core.NativeHandle119* handle)
    {
        return *(long*)handle != 0L;
    }

    /// <summary>
    /// Reinterprets an aks handle's word as a Document pointer.
    /// </summary>
    internal static unsafe adsk.core.Document* GetDocument(adsk.core.aks* handle)
    {
        return (adsk.core.Document*)*(long*)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAksValue(adsk.core.aks* handle)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCgNull(adsk.core.OpaqueHandle0392* handle, void* unused)
    {
        return *(long*)handle == 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasChValue(adsk.core.ch* handle)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualBjc(adsk.core.BlockRecord14* handle, adsk.core.BlockRecord14* rhs)
    {
        return !sgs(handle, rhs);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAluValue(adsk.core.NativeHandle0942* handle)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCnSet(adsk.core.cn* handle, void* unused)
    {
        return *(long*)handle != 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAmqValue(adsk.core.amq* handle)
    {
        return *(long*)handle != 0L;
    }

    /// <summary>
    /// Zeroes the cc handle's first word and returns the same pointer.
    /// </summary>
    internal static unsafe adsk.core.cc* ClearCc(adsk.core.cc* handle)
    {
        *(long*)handle = 0L;
        return handle;
    }

    internal static unsafe adsk.core.NamedValues* GetNamedValues(adsk.core.CobaltDeltaHandle* handle)
    {
        return (adsk.core.NamedValues*)*(long*)handle;
    }

    internal static long GetZeroLong()
    {
        return 0L;
    }

    /// <summary>
    /// Reads an aer handle as a ToolbarTab pointer. This is the same handle type that ClearAer and
    /// DestroyAer operate on.
    /// </summary>
    internal static unsafe adsk.core.ToolbarTab* GetToolbarTab(adsk.core.aer* handle)
    {
        return (adsk.core.ToolbarTab*)*(long*)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasCgValue(adsk.core.OpaqueHandle0392* handle)
    {
        return *(long*)handle != 0L;
    }

    internal static unsafe adsk.core.ToolbarPanel* GetToolbarPanel(adsk.core.cf* handle)
    {
        return (adsk.core.ToolbarPanel*)*(long*)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAlzValue(adsk.core.OpaqueHandle005* handle)
    {
        return *(long*)handle != 0L;
    }

    /// <summary>
    /// Tears down with qzo, then frees the 8-byte slot only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyAig(adsk.core.NativeHandle100* handle, uint flags)
    {
        qzo(handle);
        if ((flags & 1U) != 0)
        {
            delete(handle, 8UL);
        }
        return handle;
    }

    /// <summary>
    /// Returns shl's comparison of the cd value against the sbyte string unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsCdString(std.cd* _Left, sbyte* _Right)
    {
        return shl(_Left, _Right);
    }

    /// <summary>
    /// Copies the 64-bit value at _Val into the duration and returns the duration for chaining.
    /// _Val itself is left unchanged.
    /// </summary>
    internal static unsafe std.chrono.bje* AssignChronoBje(std.chrono.bje* duration, long* _Val)
    {
        *(long*)duration = *_Val;
        return duration;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualCg(adsk.core.OpaqueHandle0392* handle, adsk.core.OpaqueHandle0392* rhs)
    {
        return *(long*)handle == *(long*)rhs;
    }
}
