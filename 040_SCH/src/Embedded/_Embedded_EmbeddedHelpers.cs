#nullable disable

namespace Embedded;

/// <summary>
/// Helper to convert from uses object instead of unsigned
/// </summary>
public static class UIntPtrHelper
{
  /// <summary>
  /// A negative int is reinterpreted bit for bit, so -1 becomes 0xFFFFFFFF on 32-bit and all ones
  /// on 64-bit; Convert would throw on a negative value instead.
  /// </summary>
  public static nuint FromObject(object value)
  {
    if (System.UIntPtr.Size == 4)
      return value is int intOn32Bit && intOn32Bit < 0 ? (uint) intOn32Bit : System.Convert.ToUInt32(value);
    return value is int intOn64Bit && intOn64Bit < 0 ? (nuint) (long) intOn64Bit : (nuint) System.Convert.ToUInt64(value);
  }

  /// <summary>
  /// Boxes as uint or ulong by pointer size so the host receives an unsigned integer of the native
  /// width.
  /// </summary>
  public static object ToObject(nuint value)
  {
    return System.IntPtr.Size == 4 ? (object) (uint) value : (object) (ulong) value;
  }
}

/// <summary>
/// Interface Class IEmbeddedMemory
/// </summary>
public static class IEmbeddedMemoryHelper
{
  /// <summary>
  /// Method IEmbeddedMemory.GetInterrupts
  /// <para>
  /// uses Return Type IInterruptManager
  /// </para>
  /// </summary>
  public static IInterruptManager GetInterrupts(this IEmbeddedMemory embeddedmemoryIntf)
  {
    return embeddedmemoryIntf.Internal_GetInterrupts() as IInterruptManager;
  }

  /// <summary>
  /// Method IEmbeddedMemory.GetHexFileName
  /// <para>
  /// uses parameter argEmbeddedProject with Interface Type EDP.IProject
  /// </para>
  /// 
  /// </summary>
  public static string GetHexFileName(this IEmbeddedMemory embeddedmemoryIntf, EDP.IProject argEmbeddedProject)
  {
    // Widened to object to match the untyped host signature.
    object i = argEmbeddedProject;
    return embeddedmemoryIntf.GetHexFileName(i);
  }
}

/// <summary>
/// Interface Class IEmbeddedMemories
/// </summary>
public static class IEmbeddedMemoriesHelper
{
  /// <summary>
  /// Method IEmbeddedMemories.GetReadTarget
  /// <para>
  /// uses Return Type SCH.TMemoryFlattenType
  /// </para>
  /// </summary>
  public static SCH.TMemoryFlattenType GetReadTarget(this IEmbeddedMemories embeddedmemoriesIntf)
  {
    return (SCH.TMemoryFlattenType) embeddedmemoriesIntf.Internal_GetReadTarget();
  }

  /// <summary>
  /// Method IEmbeddedMemories.SetReadTarget
  /// <para>
  /// uses parameter argValue with Enumerated Type SCH.TMemoryFlattenType
  /// </para>
  /// 
  /// </summary>
  public static void SetReadTarget(this IEmbeddedMemories embeddedmemoriesIntf, SCH.TMemoryFlattenType argValue)
  {
    // The enum is sent as its underlying integer, so its numbering must match the host's.
    int i = (int) argValue;
    embeddedmemoriesIntf.SetReadTarget(i);
  }

  /// <summary>
  /// Method IEmbeddedMemories.GetMemory
  /// <para>
  /// uses Return Type IEmbeddedMemory
  /// </para>
  /// </summary>
  public static IEmbeddedMemory GetMemory(this IEmbeddedMemories embeddedmemoriesIntf, int argIndex)
  {
    return embeddedmemoriesIntf.Internal_GetMemory(argIndex) as IEmbeddedMemory;
  }

  /// <summary>
  /// Method IEmbeddedMemories.FindRom
  /// <para>
  /// uses Return Type IEmbeddedMemory
  /// </para>
  /// </summary>
  public static IEmbeddedMemory FindRom(this IEmbeddedMemories embeddedmemoriesIntf)
  {
    return embeddedmemoriesIntf.Internal_FindRom() as IEmbeddedMemory;
  }

  /// <summary>
  /// Method IEmbeddedMemories.FromEmbeddedProject
  /// <para>
  /// uses parameter argEmbeddedProject with Interface Type EDP.IProject
  /// </para>
  /// 
  /// </summary>
  public static void FromEmbeddedProject(this IEmbeddedMemories embeddedmemoriesIntf, EDP.IProject argEmbeddedProject, bool argCanUseDefault)
  {
    object i = argEmbeddedProject;
    embeddedmemoriesIntf.FromEmbeddedProject(i, argCanUseDefault);
  }

  /// <summary>
  /// Method IEmbeddedMemories.FromEmbeddedProjectDefault
  /// <para>
  /// uses parameter argEmbeddedProject with Interface Type EDP.IProject
  /// </para>
  /// 
  /// </summary>
  public static void FromEmbeddedProjectDefault(this IEmbeddedMemories embeddedmemoriesIntf, EDP.IProject argEmbeddedProject)
  {
    object i = argEmbeddedProject;
    embeddedmemoriesIntf.FromEmbeddedProjectDefault(i);
  }
}

/// <summary>
/// Interface Class IEmbeddedMemoryManager
/// </summary>
public static class IEmbeddedMemoryManagerHelper
{
  /// <summary>
  /// Method IEmbeddedMemoryManager.ConfigureComponent
  /// <para>
  /// uses parameter argComponent with Value Type SCH.ISch_Component
  /// </para>
  /// <para>
  /// uses parameter argTarget with Enumerated Type SCH.TMemoryFlattenType
  /// </para>
  /// 
  /// </summary>
  public static bool ConfigureComponent(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, SCH.ISch_Component argComponent, SCH.TMemoryFlattenType argTarget)
  {
    // Both arguments are converted to the loosely typed forms the host call accepts: the component
    // as object and the target as its integer value.
    object i1 = argComponent;
    int i2 = (int) argTarget;
    return embeddedmemorymanagerIntf.ConfigureComponent(i1, i2);
  }

  /// <summary>
  /// Method IEmbeddedMemoryManager.ConfigureEmbeddedProject
  /// <para>
  /// uses parameter argComponent with Value Type SCH.ISch_Component
  /// </para>
  /// 
  /// </summary>
  public static void ConfigureEmbeddedProject(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, SCH.ISch_Component argComponent)
  {
    object i = argComponent;
    embeddedmemorymanagerIntf.ConfigureEmbeddedProject(i);
  }

  /// <summary>
  /// Method IEmbeddedMemoryManager.CreateEmbeddedMemories
  /// <para>
  /// uses parameter argTarget with Enumerated Type SCH.TMemoryFlattenType
  /// </para>
  /// <para>
  /// uses Return Type <see cref="T:Embedded.IEmbeddedMemories" />
  /// </para>
  /// </summary>
  public static IEmbeddedMemories CreateEmbeddedMemories(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, SCH.TMemoryFlattenType argTarget)
  {
    // The target enum crosses as an integer; a returned object without the IEmbeddedMemories
    // interface comes back as null.
    int i = (int) argTarget;
    return embeddedmemorymanagerIntf.Internal_CreateEmbeddedMemories(i) as IEmbeddedMemories;
  }

  /// <summary>
  /// Method IEmbeddedMemoryManager.EmbeddedProjectHasExistingMemoryConfiguration
  /// <para>
  /// uses parameter argEmbeddedProject with Interface Type EDP.IProject
  /// </para>
  /// 
  /// </summary>
  public static bool EmbeddedProjectHasExistingMemoryConfiguration(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, EDP.IProject argEmbeddedProject)
  {
    object i = argEmbeddedProject;
    return embeddedmemorymanagerIntf.EmbeddedProjectHasExistingMemoryConfiguration(i);
  }

  /// <summary>
  /// Method IEmbeddedMemoryManager.EraseEmbeddedProjectMemoryConfiguration
  /// <para>
  /// uses parameter argEmbeddedProject with Interface Type EDP.IProject
  /// </para>
  /// 
  /// </summary>
  public static void EraseEmbeddedProjectMemoryConfiguration(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, EDP.IProject argEmbeddedProject)
  {
    object i = argEmbeddedProject;
    embeddedmemorymanagerIntf.EraseEmbeddedProjectMemoryConfiguration(i);
  }

  /// <summary>
  /// Method IEmbeddedMemoryManager.GetToolchainNameFromEmbeddedProject
  /// <para>
  /// uses parameter argEmbeddedProject with Interface Type EDP.IProject
  /// </para>
  /// 
  /// </summary>
  public static string GetToolchainNameFromEmbeddedProject(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, EDP.IProject argEmbeddedProject)
  {
    object i = argEmbeddedProject;
    return embeddedmemorymanagerIntf.GetToolchainNameFromEmbeddedProject(i);
  }

  /// <summary>
  /// Method IEmbeddedMemoryManager.UpdateComponentBuses
  /// <para>
  /// uses parameter argProcessor with Value Type SCH.ISch_Component
  /// </para>
  /// 
  /// </summary>
  public static void UpdateComponentBuses(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, SCH.ISch_Component argProcessor)
  {
    object i = argProcessor;
    embeddedmemorymanagerIntf.UpdateComponentBuses(i);
  }

  /// <summary>
  /// Method IEmbeddedMemoryManager.AutoConfigureOpenBusProcessor
  /// <para>
  /// uses parameter argProcessor with Interface Type SCH.IOpenBus_Component
  /// </para>
  /// 
  /// </summary>
  public static void AutoConfigureOpenBusProcessor(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, SCH.IOpenBus_Component argProcessor)
  {
    object i = argProcessor;
    embeddedmemorymanagerIntf.AutoConfigureOpenBusProcessor(i);
  }
}

/// <summary>
/// Interface Class IToolchainManagerConfigurationListener
/// 
/// <para>
/// Published in Server module :  <see cref="M:Embedded.IToolchainManagerOptionDlg.AddListener(Embedded.IToolchainManagerConfigurationListener)" />
/// </para>
/// </summary>
public static class IToolchainManagerConfigurationListenerHelper
{
  /// <summary>
  /// Method IToolchainManagerConfigurationListener.Event_ConfigurationChange
  /// <para>
  /// uses parameter argProcessorInfo with Value Type SCH.INexusDriver
  /// </para>
  /// 
  /// </summary>
  public static void Event_ConfigurationChange(this IToolchainManagerConfigurationListener toolchainmanagerconfigurationlistenerIntf, SCH.INexusDriver argProcessorInfo)
  {
    // The driver is passed as object because the listener's raw event takes an untyped argument.
    object i = argProcessorInfo;
    toolchainmanagerconfigurationlistenerIntf.Event_ConfigurationChange(i);
  }
}

/// <summary>
/// Interface Class IToolchainManagerOptionDlg
/// 
/// <para>
/// Access from server module :  <see cref="M:Embedded.IToolchainManager.GetOptionsDialog" />
/// </para>
/// </summary>
public static class IToolchainManagerOptionDlgHelper
{
  /// <summary>
  /// Method IToolchainManagerOptionDlg.AddListener
  /// <para>
  /// uses parameter argListener with Value Type Embedded.IToolchainManagerConfigurationListener
  /// </para>
  /// 
  /// </summary>
  public static void AddListener(this IToolchainManagerOptionDlg toolchainmanageroptiondlgIntf, IToolchainManagerConfigurationListener argListener)
  {
    object i = argListener;
    toolchainmanageroptiondlgIntf.AddListener(i);
  }
}

/// <summary>
/// Interface Class IStageStateListener
/// 
/// <para>
/// Published in Server module :  <see cref="M:Embedded.IToolchainManager.AddStageStateListener(Embedded.IStageStateListener)" />
/// </para>
/// </summary>
public static class IStageStateListenerHelper
{
  /// <summary>
  /// Method IStageStateListener.Stage_Start
  /// <para>
  /// uses parameter argProcessFlowRunner with Value Type SCH.IProcessFlowRunner
  /// </para>
  /// 
  /// </summary>
  public static void Stage_Start(this IStageStateListener stagestatelistenerIntf, string argToolId, string argStageFileFullPath, SCH.IProcessFlowRunner argProcessFlowRunner)
  {
    // The runner is widened to object for the untyped host call; the two strings pass through
    // unchanged.
    object i = argProcessFlowRunner;
    stagestatelistenerIntf.Stage_Start(argToolId, argStageFileFullPath, i);
  }

  /// <summary>
  /// Method IStageStateListener.Stage_End
  /// <para>
  /// uses parameter argProcessFlowRunner with Value Type SCH.IProcessFlowRunner
  /// </para>
  /// 
  /// </summary>
  public static void Stage_End(this IStageStateListener stagestatelistenerIntf, string argToolId, string argStageFileFullPath, SCH.IProcessFlowRunner argProcessFlowRunner)
  {
    object i = argProcessFlowRunner;
    stagestatelistenerIntf.Stage_End(argToolId, argStageFileFullPath, i);
  }

  /// <summary>
  /// Method IStageStateListener.Stage_Invalidate
  /// <para>
  /// uses parameter argProcessFlowRunner with Value Type SCH.IProcessFlowRunner
  /// </para>
  /// 
  /// </summary>
  public static void Stage_Invalidate(this IStageStateListener stagestatelistenerIntf, bool argInvalid, string argToolId, string argStageFileFullPath, SCH.IProcessFlowRunner argProcessFlowRunner)
  {
    object i = argProcessFlowRunner;
    stagestatelistenerIntf.Stage_Invalidate(argInvalid, argToolId, argStageFileFullPath, i);
  }

  /// <summary>
  /// Method IStageStateListener.Stage_Enabled
  /// <para>
  /// uses parameter argProcessFlowRunner with Value Type SCH.IProcessFlowRunner
  /// </para>
  /// 
  /// </summary>
  public static void Stage_Enabled(this IStageStateListener stagestatelistenerIntf, bool argEnabled, string argToolId, string argStageFileFullPath, SCH.IProcessFlowRunner argProcessFlowRunner)
  {
    object i = argProcessFlowRunner;
    stagestatelistenerIntf.Stage_Enabled(argEnabled, argToolId, argStageFileFullPath, i);
  }

  /// <summary>
  /// Method IStageStateListener.Stage_Info
  /// <para>
  /// uses parameter argProcessFlowRunner with Value Type SCH.IProcessFlowRunner
  /// </para>
  /// 
  /// </summary>
  public static void Stage_Info(this IStageStateListener stagestatelistenerIntf, string argInfo, string argToolId, string argStageFileFullPath, SCH.IProcessFlowRunner argProcessFlowRunner)
  {
    object i = argProcessFlowRunner;
    stagestatelistenerIntf.Stage_Info(argInfo, argToolId, argStageFileFullPath, i);
  }
}

/// <summary>
/// Interface Class IToolchainManager
/// </summary>
public static class IToolchainManagerHelper
{
  /// <summary>
  /// Method IToolchainManager.GetOptionsDialog
  /// <para>
  /// uses Return Type <see cref="T:Embedded.IToolchainManagerOptionDlg" />
  /// </para>
  /// </summary>
  public static IToolchainManagerOptionDlg GetOptionsDialog(this IToolchainManager toolchainmanagerIntf, string argFileName, string argFocusedToolId)
  {
    // Null if the host returns no dialog or one not implementing IToolchainManagerOptionDlg.
    return toolchainmanagerIntf.Internal_GetOptionsDialog(argFileName, argFocusedToolId) as IToolchainManagerOptionDlg;
  }

  /// <summary>
  /// Method IToolchainManager.GetFilesWithOptionsDialog
  /// <para>
  /// uses Return Type <see cref="T:Embedded.IToolchainManagerGenericOptionDlg" />
  /// </para>
  /// </summary>
  public static IToolchainManagerGenericOptionDlg GetFilesWithOptionsDialog(this IToolchainManager toolchainmanagerIntf)
  {
    return toolchainmanagerIntf.Internal_GetFilesWithOptionsDialog() as IToolchainManagerGenericOptionDlg;
  }

  /// <summary>
  /// Method IToolchainManager.ExecuteCompile
  /// <para>
  /// uses parameter argProcessFlowRunner with Value Type SCH.IProcessFlowRunner
  /// </para>
  /// 
  /// </summary>
  public static bool ExecuteCompile(this IToolchainManager toolchainmanagerIntf, string argSourceDocument, string argToolId, SCH.IProcessFlowRunner argProcessFlowRunner)
  {
    // The boolean result is the host's compile outcome, returned unchanged.
    object i = argProcessFlowRunner;
    return toolchainmanagerIntf.ExecuteCompile(argSourceDocument, argToolId, i);
  }

  /// <summary>
  /// Method IToolchainManager.ExecuteCompileNoDep
  /// <para>
  /// uses parameter argProcessFlowRunner with Value Type SCH.IProcessFlowRunner
  /// </para>
  /// 
  /// </summary>
  public static bool ExecuteCompileNoDep(this IToolchainManager toolchainmanagerIntf, string argSrcDocFullPath, string argToolId, SCH.IProcessFlowRunner argProcessFlowRunner)
  {
    object i = argProcessFlowRunner;
    return toolchainmanagerIntf.ExecuteCompileNoDep(argSrcDocFullPath, argToolId, i);
  }

  /// <summary>
  /// Method IToolchainManager.ExecuteBuild
  /// <para>
  /// uses parameter argProcessFlowRunner with Value Type SCH.IProcessFlowRunner
  /// </para>
  /// 
  /// </summary>
  public static bool ExecuteBuild(this IToolchainManager toolchainmanagerIntf, SCH.IProcessFlowRunner argProcessFlowRunner)
  {
    object i = argProcessFlowRunner;
    return toolchainmanagerIntf.ExecuteBuild(i);
  }

  /// <summary>
  /// Method IToolchainManager.ExecuteRebuild
  /// <para>
  /// uses parameter argProcessFlowRunner with Value Type SCH.IProcessFlowRunner
  /// </para>
  /// 
  /// </summary>
  public static bool ExecuteRebuild(this IToolchainManager toolchainmanagerIntf, SCH.IProcessFlowRunner argProcessFlowRunner)
  {
    object i = argProcessFlowRunner;
    return toolchainmanagerIntf.ExecuteRebuild(i);
  }

  /// <summary>
  /// Method IToolchainManager.AddStageStateListener
  /// <para>
  /// uses parameter argListener with Interface Type Embedded.IStageStateListener
  /// </para>
  /// 
  /// </summary>
  public static void AddStageStateListener(this IToolchainManager toolchainmanagerIntf, IStageStateListener argListener)
  {
    object i = argListener;
    toolchainmanagerIntf.AddStageStateListener(i);
  }

  /// <summary>
  /// Method IToolchainManager.SetStageCreatedListener
  /// <para>
  /// uses parameter argListener with Interface Type Embedded.IStageCreatedListener
  /// </para>
  /// 
  /// </summary>
  public static void SetStageCreatedListener(this IToolchainManager toolchainmanagerIntf, IStageCreatedListener argListener)
  {
    object i = argListener;
    toolchainmanagerIntf.SetStageCreatedListener(i);
  }

  /// <summary>
  /// Method IToolchainManager.SetOptionsStore
  /// <para>
  /// uses parameter argOptionsStore with Interface Type DXP.IOptionsStorage
  /// </para>
  /// 
  /// </summary>
  public static void SetOptionsStore(this IToolchainManager toolchainmanagerIntf, DXP.IOptionsStorage argOptionsStore)
  {
    object i = argOptionsStore;
    toolchainmanagerIntf.SetOptionsStore(i);
  }

  /// <summary>
  /// Method IToolchainManager.GetOptionsStore
  /// <para>
  /// uses Return Type DXP.IOptionsStorage
  /// </para>
  /// </summary>
  public static DXP.IOptionsStorage GetOptionsStore(this IToolchainManager toolchainmanagerIntf)
  {
    return toolchainmanagerIntf.Internal_GetOptionsStore() as DXP.IOptionsStorage;
  }
}

/// <summary>
/// Interface Class IEmbeddedStack
/// </summary>
public static class IEmbeddedStackHelper
{
  /// <summary>
  /// Method IEmbeddedStack.GetEmbeddedStackSyncInterface
  /// <para>
  /// uses Return Type IEmbeddedStackSync
  /// </para>
  /// </summary>
  public static IEmbeddedStackSync GetEmbeddedStackSyncInterface(this IEmbeddedStack embeddedstackIntf)
  {
    return embeddedstackIntf.Internal_GetEmbeddedStackSyncInterface() as IEmbeddedStackSync;
  }
}

/// <summary>
/// Interface Class IMemoryDownloader
/// </summary>
public static class IMemoryDownloaderHelper
{
  /// <summary>
  /// Method IMemoryDownloader.DownloadProgramMemory
  /// <para>
  /// uses parameter argEmbeddedProject with Interface Type EDP.IProject
  /// </para>
  /// <para>
  /// uses parameter argNexusDevice with Interface Type SCH.INexusDevice
  /// </para>
  /// 
  /// </summary>
  public static bool DownloadProgramMemory(this IMemoryDownloader memorydownloaderIntf, EDP.IProject argEmbeddedProject, SCH.INexusDevice argNexusDevice)
  {
    // Both the project and the device are widened to object for the host call, keeping argument
    // order project then device.
    object i1 = argEmbeddedProject;
    object i2 = argNexusDevice;
    return memorydownloaderIntf.DownloadProgramMemory(i1, i2);
  }

  /// <summary>
  /// Method IMemoryDownloader.SetupProgramMemory
  /// <para>
  /// uses parameter argEmbeddedProject with Interface Type EDP.IProject
  /// </para>
  /// <para>
  /// uses parameter argNexusDevice with Interface Type SCH.INexusDevice
  /// </para>
  /// 
  /// </summary>
  public static bool SetupProgramMemory(this IMemoryDownloader memorydownloaderIntf, EDP.IProject argEmbeddedProject, SCH.INexusDevice argNexusDevice)
  {
    object i1 = argEmbeddedProject;
    object i2 = argNexusDevice;
    return memorydownloaderIntf.SetupProgramMemory(i1, i2);
  }

  /// <summary>
  /// Method IMemoryDownloader.GetNewestFileDateTime
  /// <para>
  /// uses parameter argEmbeddedProject with Interface Type EDP.IProject
  /// </para>
  /// 
  /// </summary>
  public static double GetNewestFileDateTime(this IMemoryDownloader memorydownloaderIntf, EDP.IProject argEmbeddedProject)
  {
    object i = argEmbeddedProject;
    // The value is returned as the host gives it, as a double rather than a DateTime.
    return memorydownloaderIntf.GetNewestFileDateTime(i);
  }

  /// <summary>
  /// Method IMemoryDownloader.VerifyProgramMemory
  /// <para>
  /// uses parameter argEmbeddedProject with Interface Type EDP.IProject
  /// </para>
  /// <para>
  /// uses parameter argNexusDevice with Interface Type SCH.INexusDevice
  /// </para>
  /// 
  /// </summary>
  public static bool VerifyProgramMemory(this IMemoryDownloader memorydownloaderIntf, EDP.IProject argEmbeddedProject, SCH.INexusDevice argNexusDevice)
  {
    object i1 = argEmbeddedProject;
    object i2 = argNexusDevice;
    return memorydownloaderIntf.VerifyProgramMemory(i1, i2);
  }
}

/// <summary>
/// Interface Class IEmbeddedModule
/// </summary>
public static class IEmbeddedModuleHelper
{
  /// <summary>
  /// Method IEmbeddedModule.CompileAGUIDesign
  /// <para>
  /// uses parameter argServerDocument with Interface Type DXP.IServerDocument
  /// </para>
  /// <para>
  /// uses parameter argProject with Interface Type EDP.IProject
  /// </para>
  /// 
  /// </summary>
  public static bool CompileAGUIDesign(this IEmbeddedModule embeddedmoduleIntf, DXP.IServerDocument argServerDocument, EDP.IProject argProject)
  {
    object i1 = argServerDocument;
    object i2 = argProject;
    return embeddedmoduleIntf.CompileAGUIDesign(i1, i2);
  }
}
