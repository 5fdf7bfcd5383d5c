/*
 * Low-level helpers for Module1 that work directly on native memory. Most of them treat an object
 * as one 64-bit word: they test it for zero, write zero into it, or copy it from another object.
 * Many others just cast a pointer or return it unchanged. The allocation helpers size a request
 * from an element count, guard the multiplication against 64-bit wraparound, and send large
 * requests to qxm, small ones to @new and zero-byte ones to null. Three reflection methods find an
 * add-in assembly beside the executing assembly and invoke a static, parameterless method on one
 * type, turning any exception into a quiet failure.
 */
using m1 = Module1;  
using sc = System.Collections;
using scg = System.Collections.Generic;
using sio = System.IO;
using static Module1;
using cli = System.Runtime.InteropServices;

internal partial class Module1
{
/// <summary>
/// Returns the given address untouched and ignores _Size. Construction therefore happens in memory
/// the caller already has, and nothing is allocated here.
/// </summary>
internal static unsafe void* PlacementNew(
    ulong _Size, 
    void *_Where)
{
    return _Where;
}

internal static unsafe void DestroyExceptionPtr(std.exception_ptr *b)
{
  __ExceptionPtrDestroy(b);
}

[System.Runtime.CompilerServices.SpecialName]
internal static unsafe std.exception_ptr* AssignExceptionPtr(std.exception_ptr *b, std.exception_ptr *_Rhs)
{
  __ExceptionPtrCopy(b, _Rhs);
  return b;
}

internal static long MaxSignedValue()
{
  return long.MaxValue;
}

internal static unsafe sbyte* CopyMemory(sbyte *_First1, sbyte *_First2, ulong _Count)
{
  // memmove copes with overlapping source and destination, so callers may shift bytes within one
  // buffer. The value returned is _First1 cast back to sbyte*.
  return (sbyte *)memmove(_First1, _First2, _Count);
}

internal static unsafe void CopyByte(sbyte *_Left, sbyte *_Right)
{
  *_Left = *_Right;
}

/// <summary>
/// Has no body, so calling it leaves b unchanged.
/// </summary>
internal static unsafe void InitContainerBase(std._Container_base0 *b)
{
}

/// <summary>
/// Writes zero into the first word of b and does not read A_0. The assigned container therefore
/// keeps nothing of A_0's word.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
internal static unsafe std._Container_base12* AssignEmptyContainer(std._Container_base12 *b, std._Container_base12 *A_0)
{
  *(long *)b = 0L;
  return b;
}

internal static unsafe void CopyIteratorFromParent(std._Iterator_base12 *b, std._Container_base12 *_Parent)
{
  // With a null parent the iterator's first word keeps its previous value; otherwise it receives
  // the parent's first word.
  if (_Parent != null)
    *(long *)b = *(long *)_Parent;
}

internal static ulong IdentityCount(ulong _Count)
{
  return _Count;
}

internal static unsafe void* AllocateBytes(ulong _Bytes)
{
  return m1.@new(_Bytes);
}

internal static ulong IdentityLength(ulong _Len)
{
  return _Len;
}

[System.Runtime.CompilerServices.SpecialName]
internal static unsafe std.ex* AssignErrorInfo(std.ex *b, std.ex *A_0)
{
  return b;
}


internal static string GetPluginAssemblyName()
{
            // This is a full type name, and the three reflection methods below repeat the same
            // literal. Changing one spelling without the others makes them disagree.
            const string implClass = "Melnotro.Designer.Mechatronic.FusionAddIn.MechatronicAddIn";
            return implClass;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool LoadAddInInteropassembly()
{
            // Every step, from finding the file to exceptions thrown by the invoked method itself,
            // sits inside this try. Any failure therefore ends in a false return rather than
            // propagating to the caller.
            try
            {
                // The add-in file is looked for in the directory of the executing assembly, not in
                // the process's current directory.
                var directory = sio.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                var pluginPath = sio.Path.Combine(directory, "Melnotro.Designer.Mechatronic.FusionAddIn.dll");
                System.Reflection.Assembly pluginAssembly = System.Reflection.Assembly.LoadFrom(pluginPath);
                // GetType returns null for an unknown name. The GetMethod call on the next line
                // then throws inside the try, which also yields false.
                var type = pluginAssembly.GetType("Melnotro.Designer.Mechatronic.FusionAddIn.MechatronicAddIn");
                var method = type.GetMethod("ConnectToFusion");
                // A null target and a null argument list mean only a static method with no
                // parameters can be invoked successfully here.
                method.Invoke(null, null);
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool UnloadAddInInteropAssembly()
{
            try
            {
                // Resolves the same file and type as LoadAddInInteropassembly; only the name of
                // the invoked method differs.
                var directory = sio.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                var pluginPath = sio.Path.Combine(directory, "Melnotro.Designer.Mechatronic.FusionAddIn.dll");
                System.Reflection.Assembly pluginAssembly = System.Reflection.Assembly.LoadFrom(pluginPath);
                var type = pluginAssembly.GetType("Melnotro.Designer.Mechatronic.FusionAddIn.MechatronicAddIn");
                var method = type.GetMethod("DisconnectFromFusion");
                method.Invoke(null, null);
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
}

internal static void RunAddInCommand()
{
            // Uses the same lookup as the two methods above, but returns nothing. A failure is
            // swallowed, and the caller cannot tell it apart from success.
            try
            {
                var directory = sio.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                var pluginPath = sio.Path.Combine(directory, "Melnotro.Designer.Mechatronic.FusionAddIn.dll");
                System.Reflection.Assembly pluginAssembly = System.Reflection.Assembly.LoadFrom(pluginPath);
                var type = pluginAssembly.GetType("Melnotro.Designer.Mechatronic.FusionAddIn.MechatronicAddIn");
                var method = type.GetMethod("ExecuteCommand");
                method.Invoke(null, null);
            }
            catch (System.Exception)
            {
                return;
            }
}

internal static unsafe void RegisterExitHandler()
{
  // Passes the address of lvd to _atexit_m. RegisterSecondExitHandler does the same with lvf.
  m1._atexit_m(&lvd);
}

internal static unsafe void RegisterSecondExitHandler()
{
  m1._atexit_m(&lvf);
}

internal static unsafe void ReleaseDocumentActivatedHandler(Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.FusionDocumentActivatedEventHandler *b)
{
  // All three handler-release helpers cast their argument to the shared EventHandler pointer type
  // and pass it to upc, so they share one release path whatever the concrete handler type.
  m1.upc((adsk.core.EventHandler *)b);
}

internal static unsafe void ReleaseDocumentHandler(adsk.core.DocumentEventHandler *b)
{
  m1.upc((adsk.core.EventHandler *)b);
}

internal static unsafe void ReleaseDocumentSavedHandler(Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.FusionDocumentSavedEventHandler *b)
{
  m1.upc((adsk.core.EventHandler *)b);
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsFlHandleValid(NativeHandle0782 *b)
{
  // A handle counts as valid exactly when its first 64-bit word is nonzero. The same test is
  // repeated in every Is...HandleValid helper in this class.
  return *(long *)b != 0L;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsFmHandleValid(NativeHandle0752 *b)
{
  return *(long *)b != 0L;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsFgHandleValid(NativeHandle0722 *b)
{
  return *(long *)b != 0L;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsFcHandleValid(NativeHandle1072 *b)
{
  return *(long *)b != 0L;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsFaHandleValid(NativeHandle053 *b)
{
  return *(long *)b != 0L;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsCfHandleValid(adsk.core.cf *b)
{
  return *(long *)b != 0L;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsFbHandleValid(HollowKeystoneHandle *b)
{
  return *(long *)b != 0L;
}

/// <summary>
/// Zeroes the stored word and returns b so the reset can sit inside an expression. Any previous
/// value is not passed to a release call here.
/// </summary>
internal static unsafe adsk.core.bw* ResetBw(adsk.core.bw *b)
{
  *(long *)b = 0L;
  return b;
}

internal static unsafe adsk.core.cn* ResetCn(adsk.core.cn *b)
{
  *(long *)b = 0L;
  return b;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsCiHandleValid(NativeHandle0732 *b)
{
  return *(long *)b != 0L;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsEzHandleValid(GraniteJuniperHandle *b)
{
  return *(long *)b != 0L;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsEyHandleValid(NativeHandle0742 *b)
{
  return *(long *)b != 0L;
}

internal static unsafe adsk.core.CommandDefinition* GetCommandDefinition(adsk.core.cj *b)
{
  // Reinterprets the word held in b as a CommandDefinition pointer. The result is null whenever
  // IsCjHandleValid would return false.
  return (adsk.core.CommandDefinition *)*(long *)b;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsCjHandleValid(adsk.core.cj *b)
{
  return *(long *)b != 0L;
}

/// <summary>
/// Has no body, so releasing one of these leaves memory and contents untouched.
/// </summary>
internal static unsafe void ReleaseAobA(std.aob *b)
{
}

internal static unsafe void ReleaseAofA(std.aof *b)
{
}

internal static unsafe void ReleaseAojA(std.aoj *b)
{
}

internal static unsafe adsk.core.cf* ResetCf(adsk.core.cf *b)
{
  *(long *)b = 0L;
  return b;
}

internal static unsafe void ReleaseBxty(std.aoj._Bxty *b)
{
}

/// <summary>
/// Returns b and ignores _Al, so the allocator already in b is kept.
/// </summary>
internal static unsafe std.atd* SelectAllocator(std.atd *b, std.atd *_Al)
{
  return b;
}

internal static unsafe std.aoj* CastAobToAoj(std.aob *b)
{
  // Reinterprets the same address as another type with no offset, so both views must begin at the
  // same place in memory.
  return (std.aoj *)b;
}

internal static unsafe std.aoj *CastAobToAojAlt(std.aob *b)
{
  return (std.aoj *)b;
}

internal static unsafe std.atd* CastAobToAtd(std.aob *b)
{
  return (std.atd *)b;
}

internal static unsafe std.atd *CastAobToAtdAlt(std.aob *b)
{
  return (std.atd *)b;
}

internal static unsafe void ReleaseAob(std.aob *b)
{
}

internal static unsafe ulong MaxByteCount(std.cd *b)
{
  // Reports long.MaxValue, converted to ulong, as the limit.
  return long.MaxValue;
}

internal static unsafe ulong* MaxULongPtr(ulong *_Left, ulong *_Right)
{
  // Returns the pointer to the larger value, and _Left on a tie. Example: *_Left = 3 and *_Right =
  // 5 gives _Right.
  return *_Left < *_Right ? _Right : _Left;
}

internal static unsafe sbyte* AllocateArray(std.atd *b, ulong _Count)
{
  // _Count is used directly as a byte count. Zero returns null, 1 to 4095 go to @new, and 4096 or
  // more go to qxm. Example: 100 is served by @new, 5000 by qxm.
  return !(_Count < 4096UL) ? (sbyte *)m1.qxm(_Count) : (_Count == 0UL ? (sbyte *)0L : (sbyte *)m1.@new(_Count));
}

internal static unsafe void* DestroyCfAndFree(adsk.core.cf *b, uint deleteFlags)
{
  m1.mzs(b);
  // Bit 0 of deleteFlags decides whether the 8-byte object is also freed after being torn down. Without
  // that bit the memory stays with the caller.
  if ((deleteFlags & 1U) != 0U)
    m1.delete(b, 8UL);
  return b;
}

internal static unsafe void* DestroyCbAndFree(adsk.core.cb *b, uint deleteFlags)
{
  // Follows the same flag rule as DestroyCfAndFree, with naf as the teardown call. b is returned
  // even when it has just been freed.
  m1.naf(b);
  if ((deleteFlags & 1U) != 0U)
    m1.delete(b, 8UL);
  return b;
}

internal static unsafe void* DestroyBwAndFree(adsk.core.bw *b, uint deleteFlags)
{
  // Uses the same flag rule as DestroyCfAndFree, with nbt as the teardown call.
  m1.nbt(b);
  if ((deleteFlags & 1U) != 0U)
    m1.delete(b, 8UL);
  return b;
}

internal static unsafe void* DestroyBvAndFree(adsk.core.bv *b, uint deleteFlags)
{
  // Uses the same flag rule as DestroyCfAndFree, with nbj as the teardown call.
  m1.nbj(b);
  if ((deleteFlags & 1U) != 0U)
    m1.delete(b, 8UL);
  return b;
}

internal static unsafe void* DestroyBtAndFree(adsk.core.bt *b, uint deleteFlags)
{
  // Uses the same flag rule as DestroyCfAndFree, with nbr as the teardown call.
  m1.nbr(b);
  if ((deleteFlags & 1U) != 0U)
    m1.delete(b, 8UL);
  return b;
}

internal static unsafe std.aoj* CastAofToAoj(std.aof *b)
{
  return (std.aoj *)b;
}

internal static unsafe std.aoj *CastAofToAojAlt(std.aof *b)
{
  return (std.aoj *)b;
}

internal static unsafe std.atd* CastAofToAtd(std.aof *b)
{
  return (std.atd *)b;
}

internal static unsafe std.atd *CastAofToAtdAlt(std.aof *b)
{
  return (std.atd *)b;
}

internal static unsafe ulong MaxAtdCount(std.atd *A_0)
{
  // Reports ulong.MaxValue, so no count is rejected by this limit.
  return ulong.MaxValue;
}

internal static unsafe ulong* MaxULongPtrReverse(ulong *_Left, ulong *_Right)
{
  // Returns the pointer to the smaller value, and _Left on a tie. Example: *_Left = 3 and *_Right
  // = 5 gives _Left.
  return *_Right < *_Left ? _Right : _Left;
}

internal static unsafe sbyte* IdentitySbytePtr(sbyte *_Ptr)
{
  return _Ptr;
}

internal static unsafe sbyte** IdentityPtrPtr(sbyte **_Val)
{
  return _Val;
}

internal static unsafe void ReleaseAtdPtr(std.atd *__unnamed000, sbyte **_Ptr)
{
}

/// <summary>
/// Copies the pointer held at b into the slot at _Ptr; the first argument is not read.
/// </summary>
internal static unsafe void CopyPtrValue(std.atd *__unnamed000, sbyte **_Ptr, sbyte **b)
{
  *(long *)_Ptr = *(long *)b;
}

internal static unsafe void* AllocateBytesChecked(ulong _Bytes)
{
  // Uses the same three-way split as AllocateArray: 0 bytes gives null, 1 to 4095 go to @new, and
  // 4096 or more go to qxm.
  return _Bytes < 4096UL ? (_Bytes == 0UL ? (void *)null : m1.@new(_Bytes)) : m1.qxm(_Bytes);
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsCbHandleValid(adsk.core.cb *b)
{
  return *(long *)b != 0L;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsCcHandleValid(adsk.core.cc *b)
{
  return *(long *)b != 0L;
}

internal static unsafe std.atd* IdentityAtd(std.atd *b)
{
  return b;
}

internal static unsafe std.aoj._Bxty* IdentityBxty(std.aoj._Bxty *b)
{
  return b;
}

internal static unsafe std.atd* IdentityAtdArg(std.atd *_Arg)
{
  return _Arg;
}

internal static unsafe sbyte** IdentityPtrArg(sbyte **_Arg)
{
  return _Arg;
}

internal static unsafe void ReleaseIteratorBase(std._Iterator_base0 *b, void *A_0)
{
}

internal static unsafe sbyte* ReleaseAndTakeHandle(InteropHandleA *b)
{
  // The pointer is read before the slot is cleared, and that order matters. Afterwards b reads as
  // empty, and only the returned pointer still refers to the memory.
  sbyte *longPtr = (sbyte *)*(long *)b;
  *(long *)b = 0L;
  return longPtr;
}

internal static unsafe sbyte* GetBgxHandle(InteropHandleA *b)
{
  return (sbyte *)*(long *)b;
}

internal static unsafe void FreeBgxHandle(InteropHandleA *b)
{
  // Passes the stored word to upg without clearing it, so b still holds the same value afterwards.
  m1.upg(*(long *)b);
}

internal static unsafe InteropHandleA* AssignBgxAlloc(InteropHandleA *b, ulong _size)
{
  *(long *)b = (long)m1.uph(_size);
  return b;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool AreBgzNotEqual(std.bgz *b, std.bgz *_Right)
{
  // Compares only the first words, so two values differ exactly when they hold different pointers.
  return *(long *)b != *(long *)_Right;
}

internal static unsafe std.bha* ResetBha(std.bha *b)
{
  // Treats b as a bgz and resets it through qzs; ResetBgs uses the same call.
  m1.qzs((std.bgz *)b);
  return b;
}

internal static unsafe std.bgw* GetBgwFromBha(std.bha *b)
{
  // Adds 32 bytes to the pointer stored in b and returns that address. GetBgwFromBgz uses the same
  // offset, so the two must stay in step.
  return (std.bgw *)(*(long *)b + 32L);
}

internal static unsafe std.bha* CopyBhaFromBhb(std.bhb *b, std.bha *g)
{
  *(long *)g = *(long *)b;
  // Copies only the first word of b into g and returns g, so the result can be chained.
  return g;
}

internal static unsafe void ReleaseClBuffer(std.cl *b)
{
  m1.raf(b);
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsAksNull(adsk.core.aks *b, void *A_0)
{
  // The second argument is not read. The result is true exactly when the first word is zero, the
  // inverse of the Is...HandleValid tests.
  return *(long *)b == 0L;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsAluNull(NativeHandle0942 *b, void *A_0)
{
  return *(long *)b == 0L;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsBwHandleAlive(adsk.core.bw *b, void *A_0)
{
  // Gives the same result as IsBwHandleValid; the extra argument is ignored.
  return *(long *)b != 0L;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsBwHandleValid(adsk.core.bw *b)
{
  return *(long *)b != 0L;
}

internal static unsafe void AssignCdValue(std.co *b, std.cd *_Val)
{
  m1.qzg(b, _Val);
}

internal static unsafe void ReleaseCo(std.co *b)
{
  m1.ram(b);
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool IsAigNull(NativeHandle100 *b, void *A_0)
{
  return *(long *)b == 0L;
}

internal static unsafe NativeHandle100* ResetAig(NativeHandle100 *b)
{
  *(long *)b = 0L;
  return b;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool AreBgzEqual(std.bgz *b, std.bgz *_Right)
{
  return *(long *)b == *(long *)_Right;
}

internal static unsafe std.bgw *GetBgwFromBgz(std.bgz *b)
{
  return (std.bgw *)(*(long *)b + 32L);
}

internal static unsafe std.bha* InitBhaNode(std.bha *b, std.bhd *_Pnode, std.bhe *_Plist)
{
  *(long *)b = (long)_Pnode;
  return b;
}

internal static unsafe std.bhd** GetBhdPtrFromBhe(std.bhe *b)
{
  // Reads the first word of b as the address of a node-pointer slot.
  return (std.bhd **)*(long *)b;
}

internal static unsafe std.bhe* CastBhfToBhe(std.bhf *b)
{
  return (std.bhe *)b;
}

internal static unsafe void DestroyBhfNode(std.bhf *b)
{
  // Frees the node whose address is stored in b's first word through DeallocateBhdNode, which
  // always releases 72 bytes.
  m1.DeallocateBhdNode((std.bho *)b, (std.bhd *)*(long *)b);
}

internal static unsafe void DestroyBhhNode(std.bhh *b)
{
  m1.DeallocateBhmNode((std.bhr *)b, (std.bhm *)*(long *)b);
}

internal static unsafe double** CastAsvToDoublePtrPtr(std.asv *b)
{
  return (double **)b;
}

internal static unsafe std.asw* CastAsvToAsw(std.asv *b)
{
  return (std.asw *)b;
}

internal static unsafe std.cd** CastAsrToCdPtrPtr(std.asr *b)
{
  return (std.cd **)b;
}

internal static unsafe std.cd **CastAsrToCdPtrPtrAlt(std.asr *b)
{
  return (std.cd **)b;
}

internal static unsafe std.ass* CastAsrToAss(std.asr *b)
{
  return (std.ass *)b;
}

internal static unsafe void ReleaseCoRange(std.co *b, std.cd *A_0, std.cd *A_1)
{
}

internal static unsafe ulong MaxCoCount(std.co *b)
{
  // This is ulong.MaxValue divided by 32 and rounded down, the largest count whose 32-byte total
  // still fits in 64 bits. AllocateAssArray and MaxAssByteCount use the same bound.
  return 576460752303423487UL;
}

internal static unsafe void* DestroyAksAndFree(adsk.core.aks *b, uint deleteFlags)
{
  // Uses the same flag rule as DestroyCfAndFree, with qyv as the teardown call.
  m1.qyv(b);
  if ((deleteFlags & 1U) != 0U)
    m1.delete(b, 8UL);
  return b;
}

internal static unsafe void* DestroyQeAndFree(adsk.core.qe *b, uint deleteFlags)
{
  // Uses the same flag rule as DestroyCfAndFree, with qyw as the teardown call.
  m1.qyw(b);
  if ((deleteFlags & 1U) != 0U)
    m1.delete(b, 8UL);
  return b;
}

internal static unsafe void* DestroyAjwAndFree(adsk.core.ajw *b, uint deleteFlags)
{
  // Uses the same flag rule as DestroyCfAndFree, with qzp as the teardown call.
  m1.qzp(b);
  if ((deleteFlags & 1U) != 0U)
    m1.delete(b, 8UL);
  return b;
}

internal static unsafe std.bhj* CastBhiToBhj(std.bhi *b)
{
  return (std.bhj *)b;
}

internal static unsafe std.bhe* CastBhjToBhe(std.bhj *b)
{
  return (std.bhe *)b;
}

internal static unsafe std.bgz* InitBgzNode(std.bgz *b, std.bhd *_Pnode, std.bhe *_Plist)
{
  *(long *)b = (long)_Pnode;
  return b;
}

internal static unsafe void DestroyBhfNodeAt(std.bhf *b, std.bhd *_Pnode)
{
  m1.DeallocateBhdNode((std.bho *)b, _Pnode);
}

internal static unsafe std.bhk* CopyBhkFromBhb(std.bhb *b, std.bhk *g)
{
  *(long *)g = *(long *)b;
  return g;
}

internal static unsafe std.bhl* CastBhhToBhl(std.bhh *b)
{
  return (std.bhl *)b;
}

internal static unsafe void DestroyBhhNodeAt(std.bhh *b, std.bhm *_Pnode)
{
  m1.DeallocateBhmNode((std.bhr *)b, _Pnode);
}

internal static unsafe std.bhn* CopyBhnFromBhc(std.bhc *b, std.bhn *g)
{
  *(long *)g = *(long *)b;
  return g;
}

internal static unsafe std.asw* CastAwmToAsw(std.awm *b)
{
  return (std.asw *)b;
}

internal static unsafe double **CastAsvToDoublePtrPtrAlt(std.asv *b)
{
  return (double **)b;
}

internal static unsafe std.awn* CastAsvToAwn(std.asv *b)
{
  return (std.awn *)b;
}

internal static unsafe void ReleaseAsv(std.asv *b)
{
}

internal static unsafe void ReleaseClRange(std.cl *b, double *_First, double *_Last)
{
}

internal static unsafe std.ass* CastAwjToAss(std.awj *b)
{
  return (std.ass *)b;
}

internal static unsafe ulong MaxAssCount(std.ass *A_0)
{
  return 576460752303423487UL;
}

internal static unsafe std.awk* CastAsrToAwk(std.asr *b)
{
  return (std.awk *)b;
}

internal static unsafe std.awk *CastAsrToAwkAlt(std.asr *b)
{
  return (std.awk *)b;
}

internal static unsafe std.ass *CastAsrToAssAlt(std.asr *b)
{
  return (std.ass *)b;
}

internal static unsafe void ReleaseAsr(std.asr *b)
{
}

internal static unsafe void CopyCoRange(std.co *b, std.cd *_First, std.cd *_Last)
{
  // Forwards the range to rep, with b reinterpreted as std.ass*.
  m1.rep(_First, _Last, (std.ass *)b);
}

internal static unsafe void MoveCoRange(std.co *b, std.cd *_First, std.cd *_Last, std.cd *_Dest)
{
  // Hands the move to rev and discards its result; MoveCoRangeResult returns that result instead.
  m1.rev(_First, _Last, _Dest, (std.ass *)b);
}

internal static unsafe std.cd* AllocateAssArray(std.ass *b, ulong _Count)
{
  ulong ul1 = (ulong) _Count * 32UL;
  // The 32-byte product can wrap past 64 bits. For any _Count above the bound, the request becomes
  // ulong.MaxValue instead of a small wrapped size.
  ulong ul2 = 576460752303423487UL < _Count ? ulong.MaxValue : ul1;
  // Example: _Count = 2 asks @new for 64 bytes, _Count = 200 asks qxm for 6400 bytes, and _Count =
  // 0 returns null without calling either.
  void *pv = ul2 >= 4096UL ? m1.qxm(ul2) : (ul2 != 0UL ? m1.@new(ul2) : (void *)null);
  return (std.cd *)pv;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool AreBgsNotEqual(std.bgs *b, std.bgs *_Right)
{
  return *(long *)b != *(long *)_Right;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool AreBgsEqual(std.bgs *b, std.bgs *_Right)
{
  return *(long *)b == *(long *)_Right;
}

internal static unsafe std.bhk* InitBhkNode(std.bhk *b, std.bhd *_Pnode, std.bhe *_Plist)
{
  *(long *)b = (long)_Pnode;
  return b;
}

internal static unsafe std.bho* CastBhfToBho(std.bhf *b)
{
  return (std.bho *)b;
}

internal static unsafe void ResetBhfHead(std.bhf *b)
{
  *(long *)b = (long)m1.rdb(b);
}

internal static unsafe std.bhq* CastBhpToBhq(std.bhp *b)
{
  return (std.bhq *)b;
}

internal static unsafe std.bhl* CastBhqToBhl(std.bhq *b)
{
  return (std.bhl *)b;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool AreBgtNotEqual(std.bgt *b, std.bgt *_Right)
{
  return *(long *)b != *(long *)_Right;
}

[return: cli.MarshalAs(cli.UnmanagedType.U1)]
internal static unsafe bool AreBgtEqual(std.bgt *b, std.bgt *_Right)
{
  return *(long *)b == *(long *)_Right;
}

internal static unsafe std.bhn* InitBhnNode(std.bhn *b, std.bhm *_Pnode, std.bhl *_Plist)
{
  *(long *)b = (long)_Pnode;
  return b;
}

internal static unsafe std.bhm** GetBhmPtrFromBhl(std.bhl *b)
{
  // Reads the first word of b as the address of a node-pointer slot, as GetBhdPtrFromBhe does for
  // the other node type.
  return (std.bhm **)*(long *)b;
}

internal static unsafe std.bhr* CastBhhToBhr(std.bhh *b)
{
  return (std.bhr *)b;
}

internal static unsafe void ResetBhhHead(std.bhh *b)
{
  *(long *)b = (long)m1.rdi(b);
}

internal static unsafe std.awn* CastAwmToAwn(std.awm *b)
{
  return (std.awn *)b;
}

internal static unsafe std.awn *CastAsvToAwnAlt(std.asv *b)
{
  return (std.awn *)b;
}

internal static unsafe std.awk* CastAwjToAwk(std.awj *b)
{
  return (std.awk *)b;
}

internal static unsafe std.awk *CastAwjToAwkAlt(std.awj *b)
{
  return (std.awk *)b;
}

internal static unsafe std.ass *CastAwjToAss2(std.awj *b)
{
  return (std.ass *)b;
}

internal static unsafe void MoveCoRangeTagged(std.co *b, std.cd *_First, std.cd *_Last, std.cd *_Dest, std.ct __unnamed003)
{
  // The std.ct argument is not read, so this behaves exactly like MoveCoRange.
  m1.rev(_First, _Last, _Dest, (std.ass *)b);
}

internal static unsafe std.bho* CastBhjToBho(std.bhj *b)
{
  return (std.bho *)b;
}

internal static unsafe std.bgs* ResetBgs(std.bgs *b)
{
  m1.qzs((std.bgz *)b);
  return b;
}

internal static unsafe std.bgs* InitBgsNode(std.bgs *b, std.bhd *_Pnode, std.bhe *_Plist)
{
  *(long *)b = (long)_Pnode;
  return b;
}

internal static unsafe std.bhd** GetBhdHeadSlot(std.bhe *b)
{
  // Returns the address 16 bytes past the pointer stored in b. GetBhdTailSlot uses 8 bytes, so the
  // two slots lie 8 bytes apart in the pointed-to object.
  return (std.bhd **)(*(long *)b + 16L);
}

internal static unsafe std.bhd** GetBhdTailSlot(std.bhe *b)
{
  return (std.bhd **)(*(long *)b + 8L);
}

internal static unsafe std.bhr* CastBhqToBhr(std.bhq *b)
{
  return (std.bhr *)b;
}

internal static unsafe std.bgt* ResetBgt(std.bgt *b)
{
  // Unlike ResetBgs and ResetBha, which go through qzs, this reset calls rdp with b viewed as
  // std.bhs*.
  m1.rdp((std.bhs *)b);
  return b;
}

internal static unsafe std.bgt* InitBgtNode(std.bgt *b, std.bhm *_Pnode, std.bhl *_Plist)
{
  *(long *)b = (long)_Pnode;
  return b;
}

internal static unsafe std.bhm** GetBhmHeadSlot(std.bhl *b)
{
  // Uses the same 16- and 8-byte offsets as the bhd slot helpers, applied to the pointer stored in
  // a bhl.
  return (std.bhm **)(*(long *)b + 16L);
}

internal static unsafe std.bhm** GetBhmTailSlot(std.bhl *b)
{
  return (std.bhm **)(*(long *)b + 8L);
}

internal static unsafe std.awn *CastAwmToAwnAlt(std.awm *b)
{
  return (std.awn *)b;
}

internal static unsafe std.bhd* AllocateBhdArray(std.bho *b, ulong _Count)
{
  ulong ul1 = (ulong) _Count * 72UL;
  // 256204778801521550 is ulong.MaxValue divided by 72 and rounded down, so any larger _Count
  // would wrap the 72-byte product; such counts request ulong.MaxValue instead. Example: _Count =
  // 1 asks @new for 72 bytes, and _Count = 57 asks qxm for 4104 bytes.
  ulong ul2 = 256204778801521550UL < _Count ? ulong.MaxValue : ul1;
  void *pv = ul2 >= 4096UL ? m1.qxm(ul2) : (ul2 != 0UL ? m1.@new(ul2) : (void *)null);
  return (std.bhd *)pv;
}

internal static unsafe std.bhs* InitBhsNode(std.bhs *b, std.bhm *_Pnode, std.bhl *_Plist)
{
  *(long *)b = (long)_Pnode;
  return b;
}

internal static unsafe std.bhm* AllocateBhmArray(std.bhr *b, ulong _Count)
{
  ulong rhs = _Count * 72UL;
  // Uses the same bound and sizing as AllocateBhdArray. The literal carries a U suffix here, but
  // its value is identical.
  ulong ul = 256204778801521550U < _Count ? ulong.MaxValue : rhs;
  void *pv = ul >= 4096UL ? m1.qxm(ul) : (ul != 0UL ? m1.@new(ul) : (void *)null);
  return (std.bhm *)pv;
}

internal static unsafe void ReleaseBytes(sbyte *p)
{
  m1.upi(p);
}

internal static unsafe std.cd* IdentityCd(std.cd *_Arg)
{
  return _Arg;
}

internal static unsafe std.cd* IdentityCdPtr(std.cd *_Ptr)
{
  return _Ptr;
}

internal static unsafe std.atd* IdentityAtdPtr(std.atd *_Arg)
{
  return _Arg;
}

internal static unsafe std.cd* IdentityCdArg(std.cd *_Arg)
{
  return _Arg;
}

internal static unsafe std.aoj* IdentityAoj(std.aoj *_Val)
{
  return _Val;
}

internal static unsafe void DeallocateBhdNode(std.bho *_Al, std.bhd *_Ptr)
{
  // Always frees 72 bytes, matching the per-node size used by AllocateBhdArray. The allocator
  // argument is not used.
  delete(_Ptr, 72UL);
}

internal static unsafe std.bhe* IdentityBhe(std.bhe *_Val)
{
  return _Val;
}

internal static unsafe void DeallocateBhmNode(std.bhr *_Al, std.bhm *_Ptr)
{
  // Always frees 72 bytes, matching AllocateBhmArray. The allocator argument is not used.
  delete(_Ptr, 72UL);
}

internal static unsafe std.bhl* IdentityBhl(std.bhl *_Val)
{
  return _Val;
}

internal static unsafe void ReleaseDoubleRange(double *_First, double *_Last, std.asw *_Al)
{
}

internal static ulong MaxAssByteCount(ulong _Count)
{
  ulong ul = _Count * 32UL;
  // Returns the 32-byte total without allocating, or ulong.MaxValue once _Count passes the wrap
  // bound. Example: 10 gives 320.
  return 576460752303423487UL < _Count ? ulong.MaxValue : ul;
}

internal static unsafe std.bgw* IdentityBgw(std.bgw *_Val)
{
  return _Val;
}

internal static unsafe std.bhu* IdentityBhu(std.bhu *_Val)
{
  return _Val;
}

internal static unsafe long CountCdRange(std.cd **_First, std.cd **_Last)
{
  // Subtracts the two stored addresses and shifts right by 5, dividing the byte distance by the
  // 32-byte element size. Example: 0x1000 to 0x1040 is 64 bytes, or 2 elements. A reversed range
  // gives a negative count.
  return (*(long *)_Last - *(long *)_First) >> 5;
}

internal static unsafe void SwapByte(sbyte *_Left, sbyte *_Right)
{
  // *_Left is held in a temporary before being overwritten. Passing the same address twice leaves
  // the byte unchanged.
  sbyte str1 = *_Left;
  *_Left = *_Right;
  *_Right = str1;
}

internal static unsafe std.bhd** IdentityBhdPtr(std.bhd **_Val)
{
  return _Val;
}

internal static unsafe void CopyBhdPtr(std.bho *__unnamed000, std.bhd **_Ptr, std.bhd **b)
{
  *(long *)_Ptr = *(long *)b;
}

internal static unsafe std.bhm** IdentityBhmPtr(std.bhm **_Val)
{
  return _Val;
}

internal static unsafe void CopyBhmPtr(std.bhr *__unnamed000, std.bhm **_Ptr, std.bhm **b)
{
  *(long *)_Ptr = *(long *)b;
}

internal static ulong MaxBhdByteCount(ulong _Count)
{
  ulong rhs = _Count * 72UL;
  // Uses the same guarded 72-byte sizing as AllocateBhdArray, but only reports the size.
  return 256204778801521550UL < _Count ? ulong.MaxValue : rhs;
}

internal static unsafe std.cd* MoveCoRangeResult(std.co *b, std.cd *_First, std.cd *_Last, std.cd *_Dest)
{
  // Returns rev's result, which MoveCoRange and MoveCoRangeTagged discard.
  return m1.rev(_First, _Last, _Dest, (std.ass *)b);
}

internal static unsafe std.ass* IdentityAss(std.ass *b)
{
  return b;
}

internal static unsafe void ReleaseBhdSlot(std.bho *__unnamed000, std.bhd **_Ptr)
{
}

internal static unsafe std.bhg* IdentityBhg(std.bhg *_Arg)
{
  return _Arg;
}

internal static unsafe std._Zero_then_variadic_args_t* IdentityZeroArgs(std._Zero_then_variadic_args_t *_Arg)
{
  return _Arg;
}

internal static unsafe void ReleaseBhmSlot(std.bhr *__unnamed000, std.bhm **_Ptr)
{
}

internal static unsafe void ReleaseDoubleRangeTagged(double *A_0, double *A_1, std.asw *A_2, std.ct A_3)
{
}

internal static unsafe std.cd* IdentityCdPointer(std.cd *_Ptr)
{
  return _Ptr;
}

internal static unsafe std.cd* IdentityCdOffset(std.cd *_Src, long __unnamed001)
{
  // Ignores the offset argument and returns _Src unchanged.
  return _Src;
}

internal static unsafe std._Unused_parameter* IdentityUnusedParam(std._Unused_parameter *b, std.ct *A_0)
{
  return b;
}

internal static unsafe void AssignCdIterator(std.cd **_It, std.cd *_UIt)
{
  *(long *)_It = (long)_UIt;
}

internal static unsafe sbyte* IdentitySbyte(sbyte *_Arg)
{
  return _Arg;
}

internal static unsafe std.bhd** IdentityBhdArg(std.bhd **_Arg)
{
  return _Arg;
}

internal static unsafe std.bhm** IdentityBhmArg(std.bhm **_Arg)
{
  return _Arg;
}
}
