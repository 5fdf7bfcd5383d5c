/*
 * Extension methods that give the embedded-memory, toolchain and stage-listener interfaces
 * strongly typed signatures over their loosely typed members. Each method either widens an
 * argument (to object, or an enum to int) before forwarding it, or takes an object or int result
 * from an Internal_ member and narrows it with an as cast or an enum cast. No state is kept, and
 * each method makes a single forwarding call on the receiver, so any call order is set by the
 * wrapped interfaces, not here.
 */
namespace SCH
{
}

namespace Embedded
{
  public static class IEmbeddedMemoryHelper
  {
    public static IInterruptManager GetInterrupts(this IEmbeddedMemory embeddedmemoryIntf)
    {
      // The raw result arrives as object and must be narrowed before callers can use it.
      object rawResult = embeddedmemoryIntf.Internal_GetInterrupts();
      // The as cast yields null, not an exception, when the result is null or doesn't implement
      // IInterruptManager, so callers must check for null.
      return rawResult as IInterruptManager;
    }

    public static string GetHexFileName(this IEmbeddedMemory embeddedmemoryIntf, EDP.IProject argEmbeddedProject)
    {
      // Holding the project as object means the call below can't bind back to this extension,
      // which accepts only EDP.IProject, so it reaches the interface's own member.
      object _argEmbeddedProject = argEmbeddedProject;
      { var ret_value = embeddedmemoryIntf.GetHexFileName(_argEmbeddedProject); return ret_value; }
    }
  }
  public static class IEmbeddedMemoriesHelper
  {
    public static SCH.TMemoryFlattenType GetReadTarget(this IEmbeddedMemories embeddedmemoriesIntf)
    {
      int rawResult = embeddedmemoriesIntf.Internal_GetReadTarget();
      // The enum cast does no range check: an int with no named TMemoryFlattenType member still
      // becomes an enum value without error.
      return (SCH.TMemoryFlattenType) rawResult;
    }

    public static void SetReadTarget(this IEmbeddedMemories embeddedmemoriesIntf, SCH.TMemoryFlattenType argValue)
    {
      // An enum argument would only match this extension again; passing the int makes the call
      // resolve to the interface member.
      int _argValue = (int) argValue;
      embeddedmemoriesIntf.SetReadTarget(_argValue);
    }

    public static IEmbeddedMemory GetMemory(this IEmbeddedMemories embeddedmemoriesIntf, int argIndex)
    {
      // argIndex is forwarded unchanged, so the wrapped member decides which indexes are valid; a
      // result that isn't an IEmbeddedMemory becomes null.
      object rawResult = embeddedmemoriesIntf.Internal_GetMemory(argIndex);
      return rawResult as IEmbeddedMemory;
    }

    public static IEmbeddedMemory FindRom(this IEmbeddedMemories embeddedmemoriesIntf)
    {
      object rawResult = embeddedmemoriesIntf.Internal_FindRom();
      // Null comes back both when the raw result is null and when it is some other type, so the
      // two cases can't be told apart here.
      return rawResult as IEmbeddedMemory;
    }

    public static void FromEmbeddedProject(this IEmbeddedMemories embeddedmemoriesIntf, EDP.IProject argEmbeddedProject, bool argCanUseDefault)
    {
      object _argEmbeddedProject = argEmbeddedProject;
      // Only the project is widened to object; argCanUseDefault already matches the wrapped member
      // and passes through as is.
      embeddedmemoriesIntf.FromEmbeddedProject(_argEmbeddedProject, argCanUseDefault);
    }

    public static void FromEmbeddedProjectDefault(this IEmbeddedMemories embeddedmemoriesIntf, EDP.IProject argEmbeddedProject)
    {
      object _argEmbeddedProject = argEmbeddedProject;
      embeddedmemoriesIntf.FromEmbeddedProjectDefault(_argEmbeddedProject);
    }
  }
  public static class IEmbeddedMemoryManagerHelper
  {
    public static bool ConfigureComponent(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, SCH.ISch_Component argComponent, SCH.TMemoryFlattenType argTarget)
    {
      object _argComponent = argComponent;
      // Both arguments are converted, the component to object and the target enum to its int
      // value, before forwarding.
      int _argTarget = (int) argTarget;
      { var ret_value = embeddedmemorymanagerIntf.ConfigureComponent(_argComponent, _argTarget); return ret_value; }
    }

    public static void ConfigureEmbeddedProject(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, SCH.ISch_Component argComponent)
    {
      object _argComponent = argComponent;
      embeddedmemorymanagerIntf.ConfigureEmbeddedProject(_argComponent);
    }

    public static IEmbeddedMemories CreateEmbeddedMemories(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, SCH.TMemoryFlattenType argTarget)
    {
      int _argTarget = (int) argTarget;
      // The target goes out as its int value and the result comes back as object, so a result of
      // any other type is returned as null.
      object rawResult = embeddedmemorymanagerIntf.Internal_CreateEmbeddedMemories(_argTarget);
      return rawResult as IEmbeddedMemories;
    }

    public static bool EmbeddedProjectHasExistingMemoryConfiguration(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, EDP.IProject argEmbeddedProject)
    {
      // The bool result is returned unchanged.
      object _argEmbeddedProject = argEmbeddedProject;
      { var ret_value = embeddedmemorymanagerIntf.EmbeddedProjectHasExistingMemoryConfiguration(_argEmbeddedProject); return ret_value; }
    }

    public static void EraseEmbeddedProjectMemoryConfiguration(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, EDP.IProject argEmbeddedProject)
    {
      object _argEmbeddedProject = argEmbeddedProject;
      embeddedmemorymanagerIntf.EraseEmbeddedProjectMemoryConfiguration(_argEmbeddedProject);
    }

    public static string GetToolchainNameFromEmbeddedProject(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, EDP.IProject argEmbeddedProject)
    {
      object _argEmbeddedProject = argEmbeddedProject;
      { var ret_value = embeddedmemorymanagerIntf.GetToolchainNameFromEmbeddedProject(_argEmbeddedProject); return ret_value; }
    }

    public static void UpdateComponentBuses(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, SCH.ISch_Component argProcessor)
    {
      // A schematic component is accepted here, whereas AutoConfigureOpenBusProcessor below takes
      // an open-bus component; both are widened to object the same way.
      object _argProcessor = argProcessor;
      embeddedmemorymanagerIntf.UpdateComponentBuses(_argProcessor);
    }

    public static void AutoConfigureOpenBusProcessor(this IEmbeddedMemoryManager embeddedmemorymanagerIntf, SCH.IOpenBus_Component argProcessor)
    {
      object _argProcessor = argProcessor;
      embeddedmemorymanagerIntf.AutoConfigureOpenBusProcessor(_argProcessor);
    }
  }
  public static class IToolchainManagerConfigurationListenerHelper
  {
    public static void Event_ConfigurationChange(this IToolchainManagerConfigurationListener toolchainmanagerconfigurationlistenerIntf, SCH.INexusDriver argProcessorInfo)
    {
      // The processor info is widened to object, and the call goes to the listener's own
      // Event_ConfigurationChange member.
      object _argProcessorInfo = argProcessorInfo;
      toolchainmanagerconfigurationlistenerIntf.Event_ConfigurationChange(_argProcessorInfo);
    }
  }
  public static class IToolchainManagerOptionDlgHelper
  {
    public static void AddListener(this IToolchainManagerOptionDlg toolchainmanageroptiondlgIntf, IToolchainManagerConfigurationListener argListener)
    {
      // The listener is widened to object before it is handed to the dialog.
      object _argListener = argListener;
      toolchainmanageroptiondlgIntf.AddListener(_argListener);
    }
  }
  public static class IStageStateListenerHelper
  {
    public static void Stage_Start(this IStageStateListener stagestatelistenerIntf, string argToolId, string argStageFileFullPath, SCH.IProcessFlowRunner argProcessFlowRunner)
    {
      // The tool id and stage path strings already match the wrapped member; only the flow runner
      // needs widening.
      object _argProcessFlowRunner = argProcessFlowRunner;
      stagestatelistenerIntf.Stage_Start(argToolId, argStageFileFullPath, _argProcessFlowRunner);
    }

    public static void Stage_End(this IStageStateListener stagestatelistenerIntf, string argToolId, string argStageFileFullPath, SCH.IProcessFlowRunner argProcessFlowRunner)
    {
      object _argProcessFlowRunner = argProcessFlowRunner;
      stagestatelistenerIntf.Stage_End(argToolId, argStageFileFullPath, _argProcessFlowRunner);
    }

    public static void Stage_Invalidate(this IStageStateListener stagestatelistenerIntf, bool argInvalid, string argToolId, string argStageFileFullPath, SCH.IProcessFlowRunner argProcessFlowRunner)
    {
      // The invalid flag comes first, ahead of the tool id, path and runner, and is passed through
      // unchanged.
      object _argProcessFlowRunner = argProcessFlowRunner;
      stagestatelistenerIntf.Stage_Invalidate(argInvalid, argToolId, argStageFileFullPath, _argProcessFlowRunner);
    }

    public static void Stage_Enabled(this IStageStateListener stagestatelistenerIntf, bool argEnabled, string argToolId, string argStageFileFullPath, SCH.IProcessFlowRunner argProcessFlowRunner)
    {
      // Same forwarding as Stage_Invalidate, with the enabled flag in the leading position.
      object _argProcessFlowRunner = argProcessFlowRunner;
      stagestatelistenerIntf.Stage_Enabled(argEnabled, argToolId, argStageFileFullPath, _argProcessFlowRunner);
    }

    public static void Stage_Info(this IStageStateListener stagestatelistenerIntf, string argInfo, string argToolId, string argStageFileFullPath, SCH.IProcessFlowRunner argProcessFlowRunner)
    {
      // The info string is passed first, followed by the same tool id, path and widened runner as
      // the other stage events.
      object _argProcessFlowRunner = argProcessFlowRunner;
      stagestatelistenerIntf.Stage_Info(argInfo, argToolId, argStageFileFullPath, _argProcessFlowRunner);
    }
  }
}
