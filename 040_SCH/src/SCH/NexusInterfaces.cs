namespace SCH;

/// <summary>
/// Interface supporting the Nexus device tree within the device management section of the
/// Melnotro Designer application. The NexusDevice tree supports a wide range of nexus
/// devices such as FPGA processor cores.
///
/// The Nexus-aware devices show in the device management section as the .NxD document
/// type and each .NxD can have sub-devices to control various cores within the device such as
/// the FPGA's core processors.
///
/// </summary>
/// <remarks>
/// Use this interface to execute the common debugging interface functions that all device
/// cores within a Nexus device share. This includes setting JTAG channel encoding and ports,
/// download HEX files etc.
///
/// Specific Nexus device cores will possess their own interfaces. Currently there is no
/// enumeration method within the cores interfaces so you will need to track the order that cores
/// are added into the NexusDevice. Typically this will start with the program processor core
/// being the first added.
/// </remarks>
///
/// <usedby>
/// INexusDeviceHelper.
/// </usedby>
public static class INexusDeviceHelper
{
	/// <summary>
	/// Each getter in these helpers turns the loose object from the matching Internal_ call into
	/// its typed interface, giving null on a mismatch.
	/// </summary>
	public static IJTagChannel JTagChannel(this INexusDevice nexusdeviceIntf)
	{
		// The "as" cast yields null when the underlying object is missing or is not an
		// IJTagChannel, so callers must check for null rather than expect an exception.
		return nexusdeviceIntf.Internal_JTagChannel() as IJTagChannel;
	}

	public static IJtagPort JtagPort(this INexusDevice nexusdeviceIntf)
	{
		return nexusdeviceIntf.Internal_JtagPort() as IJtagPort;
	}

	/// <summary>
	/// Each setter in these helpers passes the typed argument on as a plain object, because the
	/// underlying members take object parameters. A null argument is forwarded unchanged.
	/// </summary>
	public static void SetJTagChannel(this INexusDevice nexusdeviceIntf, IJTagChannel argJTagChannel)
	{
		object param0Ref = argJTagChannel;

		nexusdeviceIntf.SetJTagChannel(param0Ref);
		return;
	}

	public static void SetJtagPort(this INexusDevice nexusdeviceIntf, IJtagPort argPort)
	{
		object param0Ref = argPort;

		nexusdeviceIntf.SetJtagPort(param0Ref);
		return;
	}

	public static INexusDriver NexusDriver(this INexusDevice nexusdeviceIntf)
	{
		return nexusdeviceIntf.Internal_NexusDriver() as INexusDriver;
	}

	public static TDeviceState GetDeviceState(this INexusDevice nexusdeviceIntf)
	{
		// This is an explicit enum cast, so an underlying value outside the defined TDeviceState
		// members still comes through as an undefined enum value rather than failing.
		return (TDeviceState) (nexusdeviceIntf.Internal_GetDeviceState());
	}

	public static IProcessFlow FlowStage_Build(this INexusDevice nexusdeviceIntf)
	{
		return nexusdeviceIntf.Internal_FlowStage_Build() as IProcessFlow;
	}

	public static IProcessFlow FlowStage_Download(this INexusDevice nexusdeviceIntf)
	{
		return nexusdeviceIntf.Internal_FlowStage_Download() as IProcessFlow;
	}

	/// <summary>
	/// The handle arrives as an object and is converted to nuint through UIntPtrHelper, so its
	/// width follows the process pointer size.
	/// </summary>
	public static nuint BitmapHandle(this INexusDevice nexusdeviceIntf)
	{
		return UIntPtrHelper.FromObject(nexusdeviceIntf.Internal_BitmapHandle());
	}

	public static IMemorySpace GetMemorySpace(this INexusDevice nexusdeviceIntf, int argIndex)
	{
		return nexusdeviceIntf.Internal_GetMemorySpace(argIndex) as IMemorySpace;
	}

	public static IProcessorRegister GetProcessorRegister(this INexusDevice nexusdeviceIntf, int argIndex)
	{
		return nexusdeviceIntf.Internal_GetProcessorRegister(argIndex) as IProcessorRegister;
	}

	public static IProcessorRegister GetProcessorRegister_PC(this INexusDevice nexusdeviceIntf)
	{
		return nexusdeviceIntf.Internal_GetProcessorRegister_PC() as IProcessorRegister;
	}

	public static IProcessorRegister GetProcessorRegister_SP(this INexusDevice nexusdeviceIntf)
	{
		return nexusdeviceIntf.Internal_GetProcessorRegister_SP() as IProcessorRegister;
	}

	public static IMemorySpace GetMemorySpace_Program(this INexusDevice nexusdeviceIntf)
	{
		return nexusdeviceIntf.Internal_GetMemorySpace_Program() as IMemorySpace;
	}

	public static IInstrumentView GetViewer(this INexusDevice nexusdeviceIntf)
	{
		return nexusdeviceIntf.Internal_GetViewer() as IInstrumentView;
	}

	public static bool ConfigureFpgaProject(this INexusDevice nexusdeviceIntf, EDP.IProject argProject)
	{
		object param0Ref = argProject;

		return nexusdeviceIntf.ConfigureFpgaProject(param0Ref);
	}

	public static void EPM_SetPercentCallBack(this INexusDevice nexusdeviceIntf, IPercentCallback argCallBack)
	{
		object param0Ref = argCallBack;

		nexusdeviceIntf.EPM_SetPercentCallBack(param0Ref);
		return;
	}

	public static TNexusDriverStatus GetDriverStatus(this INexusDevice nexusdeviceIntf)
	{
		return (TNexusDriverStatus) (nexusdeviceIntf.Internal_GetDriverStatus());
	}

	/// <summary>
	/// The memory space is passed as an int index and the address as a 64-bit long, together
	/// identifying the breakpoint location.
	/// </summary>
	public static ISoftBreakpoint GetSoftBreakpoint(this INexusDevice nexusdeviceIntf, int argMemorySpace, long argddress)
	{
		return nexusdeviceIntf.Internal_GetSoftBreakpoint(argMemorySpace, argddress) as ISoftBreakpoint;
	}

	/// <summary>
	/// Takes the same memory space and address pair as GetSoftBreakpoint; the result is cast to
	/// ISoftBreakpoint and is null if the underlying object is of another type.
	/// </summary>
	public static ISoftBreakpoint AddSoftBreakpoint(this INexusDevice nexusdeviceIntf, int argMemorySpace, long argddress)
	{
		return nexusdeviceIntf.Internal_AddSoftBreakpoint(argMemorySpace, argddress) as ISoftBreakpoint;
	}
}

/// <summary>
/// Common interface for all device rack/paged instrument view controls.
/// </summary>
/// <remarks>
/// Use this interface to send user input notifications to controls that support this interface.
/// </remarks>
///
/// <usedby>
/// IInstrumentViewHelper.
/// </usedby>
public static class IInstrumentViewHelper
{
	public static bool LiveUpdateNet(this IInstrumentView instrumentviewIntf, EDP.INet argNet, bool argUpdateEnabled)
	{
		object param0Ref = argNet;

		return instrumentviewIntf.LiveUpdateNet(param0Ref, argUpdateEnabled);
	}

	public static void ReceiveNotification(this IInstrumentView instrumentviewIntf, DXP.INotification argNotification)
	{
		object param0Ref = argNotification;

		instrumentviewIntf.ReceiveNotification(param0Ref);
		return;
	}
}

/// <summary>
/// A process flow is a stage of an overall solution process, such as Verify, Download, Program etc. Each one
/// consists of a number of Process Stages which are executed in turn to advance the flow state to
/// Completed.
///
/// Process Flows are typically hierarchical, with parent flows containing one or more Child Flows and each
/// of these may have grandchild Flows beneath them.  Child flows can be bypassed unless specifically
/// forced to run using a Dependency. Dependencies are links to Flows from other processing areas of the
/// overall device control process,
///
/// </summary>
/// <remarks>
/// Use this interface to run any IProcessFlow. You can query a flow for its current status and allocated
/// processing time.
///
/// FlowStages will ask the IProcessFlowRunner for permission to continue after certain select stages. You
/// can return false to this request to abort the stage and stop the process flow running.
///
/// You can make use of the whole stage call or the stage-step call if you want to perform sub-steps during
/// the overall flow. (making use of the whole/stage/step back callbacks)
///
/// </remarks>
///
/// <usedby>
/// IProcessFlowHelper.
/// </usedby>
public static class IProcessFlowHelper
{
	/// <summary>
	/// The runner is passed as object, and the raw result is cast straight to TFlowRunResult, so
	/// values outside the defined members pass through unchecked.
	/// </summary>
	public static TFlowRunResult Run(this IProcessFlow processflowIntf, IProcessFlowRunner argRunner)
	{
		object param0Ref = argRunner;

		return (TFlowRunResult) (processflowIntf.Internal_Run(param0Ref));
	}

	/// <summary>
	/// Same conversion as Run; only the underlying Internal_RunIfOutOfDate call differs.
	/// </summary>
	public static TFlowRunResult RunIfOutOfDate(this IProcessFlow processflowIntf, IProcessFlowRunner argRunner)
	{
		object param0Ref = argRunner;

		return (TFlowRunResult) (processflowIntf.Internal_RunIfOutOfDate(param0Ref));
	}

	/// <summary>
	/// Same conversion as Run; only the underlying Internal_RunAll call differs.
	/// </summary>
	public static TFlowRunResult RunAll(this IProcessFlow processflowIntf, IProcessFlowRunner argRunner)
	{
		object param0Ref = argRunner;

		return (TFlowRunResult) (processflowIntf.Internal_RunAll(param0Ref));
	}

	/// <summary>
	/// Same conversion as Run; only the underlying Internal_RunWholeStage call differs.
	/// </summary>
	public static TFlowRunResult RunWholeStage(this IProcessFlow processflowIntf, IProcessFlowRunner argRunner)
	{
		object param0Ref = argRunner;

		return (TFlowRunResult) (processflowIntf.Internal_RunWholeStage(param0Ref));
	}

	public static TProcessFlowState FlowState(this IProcessFlow processflowIntf)
	{
		return (TProcessFlowState) (processflowIntf.Internal_FlowState());
	}

	/// <summary>
	/// Gives null when there is no stage to return or the stage is not an IProcessFlow.
	/// </summary>
	public static IProcessFlow RunningStage(this IProcessFlow processflowIntf)
	{
		return processflowIntf.Internal_RunningStage() as IProcessFlow;
	}

	public static TFlowRunResult LastRunResult(this IProcessFlow processflowIntf)
	{
		return (TFlowRunResult) (processflowIntf.Internal_LastRunResult());
	}

	public static IProcessFlow GetParentStage(this IProcessFlow processflowIntf)
	{
		return processflowIntf.Internal_GetParentStage() as IProcessFlow;
	}

	public static void SetParentStage(this IProcessFlow processflowIntf, IProcessFlow argStage)
	{
		object param0Ref = argStage;

		processflowIntf.SetParentStage(param0Ref);
		return;
	}

	/// <summary>
	/// The index is forwarded unchanged; its range checking happens in the underlying member, not
	/// here.
	/// </summary>
	public static IProcessFlow GetChildStage(this IProcessFlow processflowIntf, int argIndex)
	{
		return processflowIntf.Internal_GetChildStage(argIndex) as IProcessFlow;
	}

	public static void AddChildStage(this IProcessFlow processflowIntf, IProcessFlow argStage)
	{
		object param0Ref = argStage;

		processflowIntf.AddChildStage(param0Ref);
		return;
	}

	public static IProcessFlow GetDependency(this IProcessFlow processflowIntf, int argIndex)
	{
		return processflowIntf.Internal_GetDependency(argIndex) as IProcessFlow;
	}

	public static void AddDependency(this IProcessFlow processflowIntf, IProcessFlow argStage)
	{
		object param0Ref = argStage;

		processflowIntf.AddDependency(param0Ref);
		return;
	}
}

/// <summary>
/// Interface to allow for IProcessFlow callback routines during the process flow processing.
/// </summary>
/// <remarks>
/// Use this interface to run any IProcessFlow. You can query a flow for its current status and allocated
/// processing time.
/// </remarks>
///
/// <usedby>
/// IProcessFlowRunnerHelper.
/// </usedby>
public static class IProcessFlowRunnerHelper
{
	public static void FlowStageStarting(this IProcessFlowRunner processflowrunnerIntf, IProcessFlow argStage)
	{
		object param0Ref = argStage;

		processflowrunnerIntf.FlowStageStarting(param0Ref);
		return;
	}
}

/// <summary>
/// Nexus Driver interface used to represent control of a Nexus device cores. The implementation can vary
/// depending on the family of devices so this Interface defines some useful common functions and also
/// provides links to sub-control interfaces for Flash and/or EEPROM memory.
/// </summary>
/// <remarks>
/// Some functions are available for all Nexus devices and some may be specific to certain families.
/// </remarks>
///
/// <usedby>
/// INexusDriverHelper.
/// </usedby>
public static class INexusDriverHelper
{
	public static INexusDevice GetNexusDevice(this INexusDriver nexusdriverIntf)
	{
		return nexusdriverIntf.Internal_GetNexusDevice() as INexusDevice;
	}

	public static bool SetNexusDevice(this INexusDriver nexusdriverIntf, INexusDevice argNexusDevice)
	{
		object param0Ref = argNexusDevice;

		return nexusdriverIntf.SetNexusDevice(param0Ref);
	}

	public static nuint GetBitmapHandle(this INexusDriver nexusdriverIntf)
	{
		return UIntPtrHelper.FromObject(nexusdriverIntf.Internal_GetBitmapHandle());
	}

	public static IInstrumentView GetRackViewer(this INexusDriver nexusdriverIntf)
	{
		return nexusdriverIntf.Internal_GetRackViewer() as IInstrumentView;
	}

	public static TMemoryKind GetMemorySpaceKind(this INexusDriver nexusdriverIntf, int argMemorySpaceIndex)
	{
		return (TMemoryKind) (nexusdriverIntf.Internal_GetMemorySpaceKind(argMemorySpaceIndex));
	}

	public static TDeviceState GetDeviceState(this INexusDriver nexusdriverIntf)
	{
		return (TDeviceState) (nexusdriverIntf.Internal_GetDeviceState());
	}

	public static IProcessFlow FlowStage_Build(this INexusDriver nexusdriverIntf)
	{
		return nexusdriverIntf.Internal_FlowStage_Build() as IProcessFlow;
	}

	public static IProcessFlow FlowStage_Download(this INexusDriver nexusdriverIntf)
	{
		return nexusdriverIntf.Internal_FlowStage_Download() as IProcessFlow;
	}

	public static bool ConfigureFpgaProject(this INexusDriver nexusdriverIntf, EDP.IProject argProject)
	{
		object param0Ref = argProject;

		return nexusdriverIntf.ConfigureFpgaProject(param0Ref);
	}

	public static void EPM_SetPercentCallBack(this INexusDriver nexusdriverIntf, IPercentCallback argCallBack)
	{
		object param0Ref = argCallBack;

		nexusdriverIntf.EPM_SetPercentCallBack(param0Ref);
		return;
	}

	public static IClockCoreGenerator ClockCoreGenerator(this INexusDriver nexusdriverIntf)
	{
		return nexusdriverIntf.Internal_ClockCoreGenerator() as IClockCoreGenerator;
	}

	public static IClockCoreTemplateGenerator ClockCoreTemplateGenerator(this INexusDriver nexusdriverIntf)
	{
		return nexusdriverIntf.Internal_ClockCoreTemplateGenerator() as IClockCoreTemplateGenerator;
	}

	public static ITargetCoreGenerator ClockGeneratorTargetCore(this INexusDriver nexusdriverIntf)
	{
		return nexusdriverIntf.Internal_ClockGeneratorTargetCore() as ITargetCoreGenerator;
	}

	/// <summary>
	/// The enum is narrowed to its int value before the call, the reverse of the result casts used
	/// elsewhere in these helpers.
	/// </summary>
	public static ICustomCoreGenerator CustomCoreGenerator(this INexusDriver nexusdriverIntf, TModuleType argModuleType)
	{
		// The enum is cast to int because the underlying member expects an int, not the enum type.
		int param0Ref = (int) (argModuleType);

		return nexusdriverIntf.Internal_CustomCoreGenerator(param0Ref) as ICustomCoreGenerator;
	}
}

/// <summary>
/// Common interface for a device Memory space.
/// </summary>
/// <remarks>
/// Use this interface to query a memory space for its controlling manager object and its type.
/// </remarks>
///
/// <usedby>
/// IMemorySpaceHelper.
/// </usedby>
public static class IMemorySpaceHelper
{
	public static INexusDevice GetNexusDevice(this IMemorySpace memoryspaceIntf)
	{
		return memoryspaceIntf.Internal_GetNexusDevice() as INexusDevice;
	}

	public static TMemoryKind GetKind(this IMemorySpace memoryspaceIntf)
	{
		return (TMemoryKind) (memoryspaceIntf.Internal_GetKind());
	}
}

/// <summary>
/// Common interface for a device register.
/// </summary>
/// <remarks>
/// Use this interface to query a register for its controlling manager object (Nexus Device).
/// </remarks>
///
/// <usedby>
/// IProcessorRegisterHelper.
/// </usedby>
public static class IProcessorRegisterHelper
{
	public static INexusDevice GetNexusDevice(this IProcessorRegister processorregisterIntf)
	{
		return processorregisterIntf.Internal_GetNexusDevice() as INexusDevice;
	}
}

/// <summary>
/// Common interface for Nexus breakpoint types.
/// </summary>
/// <remarks>
/// Use this interface to query breakpoint status and memory space and change various parameters.
/// </remarks>
///
/// <usedby>
/// INexusBreakpointHelper.
/// </usedby>
public static class INexusBreakpointHelper
{
	public static INexusDevice GetNexusDevice(this INexusBreakpoint nexusbreakpointIntf)
	{
		return nexusbreakpointIntf.Internal_GetNexusDevice() as INexusDevice;
	}

	public static TNexusBreakpointKind GetKind(this INexusBreakpoint nexusbreakpointIntf)
	{
		return (TNexusBreakpointKind) (nexusbreakpointIntf.Internal_GetKind());
	}

	/// <summary>
	/// The enum is passed as its int value; this mirrors GetKind, which casts the int result back
	/// to TNexusBreakpointKind.
	/// </summary>
	public static void SetKind(this INexusBreakpoint nexusbreakpointIntf, TNexusBreakpointKind argValue)
	{
		int param0Ref = (int) (argValue);

		nexusbreakpointIntf.SetKind(param0Ref);
		return;
	}
}

/// <summary>
/// Interface used to represent control of a JTAG Parallel Port. (used by Jtag Master JTAG scan chains)
/// </summary>
/// <remarks>
/// Some functions allow the customization of the port pins.
/// </remarks>
///
/// <usedby>
/// IJtagParallelPortHelper.
/// </usedby>
public static class IJtagParallelPortHelper
{
	public static EDP.IParallelPort GetParallelPort(this IJtagParallelPort jtagparallelportIntf)
	{
		return jtagparallelportIntf.Internal_GetParallelPort() as EDP.IParallelPort;
	}
}

/// <summary>
/// Interface that serves as the driver for Segger's J-Link USB device.
/// </summary>
/// <remarks>
/// Use this interface to query the driver for its associated J-Link driver. You can use the J-Link driver
/// to find out character information (The supported Flash device, the number of such devices, and the
/// capacity of each device).
/// </remarks>
///
/// <usedby>
/// IJlinkPortHelper.
/// </usedby>
public static class IJlinkPortHelper
{
	public static IJlinkDriver GetJlinkDriver(this IJlinkPort jlinkportIntf)
	{
		return jlinkportIntf.Internal_GetJlinkDriver() as IJlinkDriver;
	}
}

/// <summary>
/// Common interface for a logical memory section.
/// </summary>
/// <remarks>
/// Use this interface to get basic information about logical sections.
/// </remarks>
///
/// <usedby>
/// IDeviceMemoryLogicalSectionHelper.
/// </usedby>
public static class IDeviceMemoryLogicalSectionHelper
{
	public static IDeviceMemoryArchitectureSection GetParentMap(this IDeviceMemoryLogicalSection devicememorylogicalsectionIntf)
	{
		return devicememorylogicalsectionIntf.Internal_GetParentMap() as IDeviceMemoryArchitectureSection;
	}

	public static void SetParentMap(this IDeviceMemoryLogicalSection devicememorylogicalsectionIntf, IDeviceMemoryArchitectureSection argValue)
	{
		object param0Ref = argValue;

		devicememorylogicalsectionIntf.SetParentMap(param0Ref);
		return;
	}
}

/// <summary>
/// Common interface for a device memory architecture section.
/// </summary>
/// <remarks>
/// Use this interface to get/set certain architecture details that were read from the device during
/// information acquisition.
/// </remarks>
///
/// <usedby>
/// IDeviceMemoryArchitectureSectionHelper.
/// </usedby>
public static class IDeviceMemoryArchitectureSectionHelper
{
	/// <summary>
	/// Returns the int produced by the underlying AddLogicalSection call unchanged.
	/// </summary>
	public static int AddLogicalSection(this IDeviceMemoryArchitectureSection devicememoryarchitecturesectionIntf, IDeviceMemoryLogicalSection argNewMap)
	{
		object param0Ref = argNewMap;

		return devicememoryarchitecturesectionIntf.AddLogicalSection(param0Ref);
	}

	/// <summary>
	/// The index here is a uint, unlike the int indices used by most other getters in these
	/// helpers, so a negative value cannot be passed.
	/// </summary>
	public static IDeviceMemoryLogicalSection GetChildMap(this IDeviceMemoryArchitectureSection devicememoryarchitecturesectionIntf, uint argIndex)
	{
		return devicememoryarchitecturesectionIntf.Internal_GetChildMap(argIndex) as IDeviceMemoryLogicalSection;
	}
}

/// <summary>
/// Common interface for device memory information.
/// </summary>
/// <remarks>
/// Use this interface to get the different types of device memory architecture.
/// </remarks>
///
/// <usedby>
/// IDeviceMemoryInformationHelper.
/// </usedby>
public static class IDeviceMemoryInformationHelper
{
	public static IDeviceMemoryLogicalSection GetDefaultROMLogicalSection(this IDeviceMemoryInformation devicememoryinformationIntf)
	{
		return devicememoryinformationIntf.Internal_GetDefaultROMLogicalSection() as IDeviceMemoryLogicalSection;
	}

	public static IDeviceMemoryLogicalSection GetDefaultRAMLogicalSection(this IDeviceMemoryInformation devicememoryinformationIntf)
	{
		return devicememoryinformationIntf.Internal_GetDefaultRAMLogicalSection() as IDeviceMemoryLogicalSection;
	}

	public static IDeviceMemoryLogicalSection GetDefaultFlashLogicalSection(this IDeviceMemoryInformation devicememoryinformationIntf)
	{
		return devicememoryinformationIntf.Internal_GetDefaultFlashLogicalSection() as IDeviceMemoryLogicalSection;
	}

	/// <summary>
	/// The index is a uint, as for GetArchitectureSection below.
	/// </summary>
	public static IDeviceMemoryLogicalSection GetLogicalSection(this IDeviceMemoryInformation devicememoryinformationIntf, uint argIndex)
	{
		return devicememoryinformationIntf.Internal_GetLogicalSection(argIndex) as IDeviceMemoryLogicalSection;
	}

	public static IDeviceMemoryArchitectureSection GetArchitectureSection(this IDeviceMemoryInformation devicememoryinformationIntf, uint argIndex)
	{
		return devicememoryinformationIntf.Internal_GetArchitectureSection(argIndex) as IDeviceMemoryArchitectureSection;
	}

	public static int AddArchitectureSection(this IDeviceMemoryInformation devicememoryinformationIntf, IDeviceMemoryArchitectureSection argNewMap)
	{
		object param0Ref = argNewMap;

		return devicememoryinformationIntf.AddArchitectureSection(param0Ref);
	}

	public static int AddLogicalSection(this IDeviceMemoryInformation devicememoryinformationIntf, IDeviceMemoryLogicalSection argNewMap)
	{
		object param0Ref = argNewMap;

		return devicememoryinformationIntf.AddLogicalSection(param0Ref);
	}

	public static int AddDefaultSection(this IDeviceMemoryInformation devicememoryinformationIntf, IDeviceMemoryLogicalSection argNewMap)
	{
		object param0Ref = argNewMap;

		return devicememoryinformationIntf.AddDefaultSection(param0Ref);
	}
}

/// <summary>
/// Common interface for a device specific debug manager.
/// </summary>
/// <remarks>
/// Use this interface to get access to the various breakpoint management methods.
/// </remarks>
///
/// <usedby>
/// IDeviceDebugManagerHelper.
/// </usedby>
public static class IDeviceDebugManagerHelper
{
	/// <summary>
	/// Returns the uint from the underlying AddHardBreakPoint call without any checking.
	/// </summary>
	public static uint AddHardBreakPoint(this IDeviceDebugManager devicedebugmanagerIntf, IHardBreakpoint argNewBP)
	{
		object param0Ref = argNewBP;

		return devicedebugmanagerIntf.AddHardBreakPoint(param0Ref);
	}

	public static IHardBreakpoint GetNewHardBreakpoint(this IDeviceDebugManager devicedebugmanagerIntf)
	{
		return devicedebugmanagerIntf.Internal_GetNewHardBreakpoint() as IHardBreakpoint;
	}

	public static ISoftBreakpoint GetNewSoftBreakpoint(this IDeviceDebugManager devicedebugmanagerIntf)
	{
		return devicedebugmanagerIntf.Internal_GetNewSoftBreakpoint() as ISoftBreakpoint;
	}

	public static IHardBreakpoint GetSystemBreakpoint(this IDeviceDebugManager devicedebugmanagerIntf)
	{
		return devicedebugmanagerIntf.Internal_GetSystemBreakpoint() as IHardBreakpoint;
	}

	/// <summary>
	/// Takes an ISoftBreakpoint as declared; the argument is forwarded as object with no further
	/// checks.
	/// </summary>
	public static void ReleaseBreakpoint(this IDeviceDebugManager devicedebugmanagerIntf, ISoftBreakpoint argBreakpoint)
	{
		object param0Ref = argBreakpoint;

		devicedebugmanagerIntf.ReleaseBreakpoint(param0Ref);
		return;
	}

	public static ISoftBreakpoint GetAllocatedSoftBreakpointByIndex(this IDeviceDebugManager devicedebugmanagerIntf, int argIndex)
	{
		return devicedebugmanagerIntf.Internal_GetAllocatedSoftBreakpointByIndex(argIndex) as ISoftBreakpoint;
	}

	public static IHardBreakpoint GetAllocatedHardBreakpointByIndex(this IDeviceDebugManager devicedebugmanagerIntf, int argIndex)
	{
		return devicedebugmanagerIntf.Internal_GetAllocatedHardBreakpointByIndex(argIndex) as IHardBreakpoint;
	}

	/// <summary>
	/// The mode is passed as its int value; the bool result comes back from the underlying call
	/// unchanged.
	/// </summary>
	public static bool SetBreakpointMode(this IDeviceDebugManager devicedebugmanagerIntf, TBreakpointMode argNewMode)
	{
		int param0Ref = (int) (argNewMode);

		return devicedebugmanagerIntf.SetBreakpointMode(param0Ref);
	}

	/// <summary>
	/// The mode is passed as its int value.
	/// </summary>
	public static void SetDebuggerMode(this IDeviceDebugManager devicedebugmanagerIntf, TDebuggerMode argNewMode)
	{
		int param0Ref = (int) (argNewMode);

		devicedebugmanagerIntf.SetDebuggerMode(param0Ref);
		return;
	}

	public static TBreakpointMode GetBreakpointMode(this IDeviceDebugManager devicedebugmanagerIntf)
	{
		return (TBreakpointMode) (devicedebugmanagerIntf.Internal_GetBreakpointMode());
	}

	public static TDebuggerMode GetDebuggerMode(this IDeviceDebugManager devicedebugmanagerIntf)
	{
		return (TDebuggerMode) (devicedebugmanagerIntf.Internal_GetDebuggerMode());
	}

	/// <summary>
	/// Takes the same memory space index and 64-bit address pair as GetBreakpointByAddress.
	/// </summary>
	public static ISoftBreakpoint GetNewBreakpoint(this IDeviceDebugManager devicedebugmanagerIntf, int argMemorySpace, long argAddress)
	{
		return devicedebugmanagerIntf.Internal_GetNewBreakpoint(argMemorySpace, argAddress) as ISoftBreakpoint;
	}

	public static ISoftBreakpoint GetBreakpointByAddress(this IDeviceDebugManager devicedebugmanagerIntf, int argMemorySpace, long argAddress)
	{
		return devicedebugmanagerIntf.Internal_GetBreakpointByAddress(argMemorySpace, argAddress) as ISoftBreakpoint;
	}

	/// <summary>
	/// Looks up a breakpoint by a 64-bit data value; the result is null if the underlying object is
	/// not an IHardBreakpoint.
	/// </summary>
	public static IHardBreakpoint GetBreakpointByData(this IDeviceDebugManager devicedebugmanagerIntf, long argData)
	{
		return devicedebugmanagerIntf.Internal_GetBreakpointByData(argData) as IHardBreakpoint;
	}
}

/// <summary>
/// Common interface for device family manager.
/// </summary>
/// <remarks>
/// Use this interface to query the device family manager for the process flow and family for a supplied
/// family name.
/// </remarks>
///
/// <usedby>
/// IDeviceFamilyManagerHelper.
/// </usedby>
public static class IDeviceFamilyManagerHelper
{
	/// <summary>
	/// The family name is forwarded as given, so how null or empty names are handled depends on the
	/// underlying lookup.
	/// </summary>
	public static IDeviceFamily GetFamily(this IDeviceFamilyManager devicefamilymanagerIntf, string argFamilyName)
	{
		return devicefamilymanagerIntf.Internal_GetFamily(argFamilyName) as IDeviceFamily;
	}

	public static IDeviceFamily GetFamilyByIndex(this IDeviceFamilyManager devicefamilymanagerIntf, int argIndex)
	{
		return devicefamilymanagerIntf.Internal_GetFamilyByIndex(argIndex) as IDeviceFamily;
	}
}

/// <summary>
/// Device manager interface that support access to various device management and control areas for the
/// device management portion of the Melnotro Designer application. From here you can access device
/// family, device target and device types managers.
/// </summary>
/// <remarks>
/// Use this interface to query the device manager for basic device information. You can also access
/// the next level of management hierarchy.
/// </remarks>
///
/// <usedby>
/// IDeviceManagerHelper.
/// </usedby>
public static class IDeviceManagerHelper
{
	public static IDeviceInformation GetDeviceInformation(this IDeviceManager devicemanagerIntf, string argDeviceName)
	{
		return devicemanagerIntf.Internal_GetDeviceInformation(argDeviceName) as IDeviceInformation;
	}

	public static INexusDevice GetDeviceFromDeviceId(this IDeviceManager devicemanagerIntf, string argnId)
	{
		return devicemanagerIntf.Internal_GetDeviceFromDeviceId(argnId) as INexusDevice;
	}

	public static INexusDevice GetDevice(this IDeviceManager devicemanagerIntf, string argDeviceName)
	{
		return devicemanagerIntf.Internal_GetDevice(argDeviceName) as INexusDevice;
	}

	public static void ReleaseDevice(this IDeviceManager devicemanagerIntf, INexusDevice argNexusDevice)
	{
		object param0Ref = argNexusDevice;

		devicemanagerIntf.ReleaseDevice(param0Ref);
		return;
	}

	public static IDeviceFamilyManager GetDeviceFamilyManager(this IDeviceManager devicemanagerIntf)
	{
		return devicemanagerIntf.Internal_GetDeviceFamilyManager() as IDeviceFamilyManager;
	}

	public static IGenericDeviceManager GetGenericDeviceManager(this IDeviceManager devicemanagerIntf)
	{
		return devicemanagerIntf.Internal_GetGenericDeviceManager() as IGenericDeviceManager;
	}

	/// <summary>
	/// Returns the underlying success flag and always gives back a DeviceCachedInformation, never
	/// another IDeviceCachedInformation type.
	/// </summary>
	public static bool GetDeviceCachedInfo(this IDeviceManager devicemanagerIntf, string argDeviceName, out DeviceCachedInformation argInformation)
	{
		// The out parameter is seeded with a concrete DeviceCachedInformation, so if the
		// underlying call leaves it untouched the caller still receives a usable object rather
		// than null.
		IDeviceCachedInformation param1 = new DeviceCachedInformation();

		var result = devicemanagerIntf.GetDeviceCachedInfo(argDeviceName, out param1);
		// The underlying call may hand back a different implementation of
		// IDeviceCachedInformation; wrapping it here lets the final cast to
		// DeviceCachedInformation succeed instead of throwing InvalidCastException.
		if (!(param1 is DeviceCachedInformation))
		{
			// If the underlying call sets the out value to null, it is passed to this constructor,
			// so how a null result is handled depends on that constructor.
			param1 = new DeviceCachedInformation(param1);
		}
		// By this point param1 has passed the type test or has just been rebuilt as
		// DeviceCachedInformation, so this cast cannot fail.
		argInformation = (DeviceCachedInformation) (param1);
		// The bool comes straight from the underlying call; argInformation is assigned on every
		// path, even when the result is false.
		return result;
	}
}

/// <summary>
/// This interface serves as Driver Manager for the Device Management section.
/// </summary>
/// <remarks>
/// Use this interface to query the driver manager for the device interface and other resources.
/// </remarks>
///
/// <usedby>
/// IDriverManagerHelper.
/// </usedby>
public static class IDriverManagerHelper
{
	public static INexusDevice GetDeviceInterface(this IDriverManager drivermanagerIntf, string argDeviceName)
	{
		return drivermanagerIntf.Internal_GetDeviceInterface(argDeviceName) as INexusDevice;
	}

	/// <summary>
	/// The result is typed only as DXP.IInterfaceList; its elements are not cast to any device
	/// interface here.
	/// </summary>
	public static DXP.IInterfaceList GetAllDevices(this IDriverManager drivermanagerIntf)
	{
		return drivermanagerIntf.Internal_GetAllDevices() as DXP.IInterfaceList;
	}
}

/// <summary>
/// Common interface for Nexus Workbench.
/// </summary>
/// <remarks>
/// Use this interface to get access to Nexus on the board resources.
/// The resources will be dependent on the version of INexusWorkbench that we are interfaced to
/// </remarks>
///
/// <usedby>
/// INexusWorkbenchHelper.
/// </usedby>
public static class INexusWorkbenchHelper
{
	public static INexusPort GetNexusPort(this INexusWorkbench nexusworkbenchIntf, int argIndex)
	{
		return nexusworkbenchIntf.Internal_GetNexusPort(argIndex) as INexusPort;
	}

	public static IProjectLink GetProjectLink(this INexusWorkbench nexusworkbenchIntf, int argIndex)
	{
		return nexusworkbenchIntf.Internal_GetProjectLink(argIndex) as IProjectLink;
	}

	public static IPCBProjectLink GetPCBProjectLink(this INexusWorkbench nexusworkbenchIntf, int argIndex)
	{
		return nexusworkbenchIntf.Internal_GetPCBProjectLink(argIndex) as IPCBProjectLink;
	}

	public static IDeviceLink GetSoftDeviceFromDeviceId(this INexusWorkbench nexusworkbenchIntf, string argnId)
	{
		return nexusworkbenchIntf.Internal_GetSoftDeviceFromDeviceId(argnId) as IDeviceLink;
	}

	public static IDeviceLink GetProcessorDeviceFromDeviceId(this INexusWorkbench nexusworkbenchIntf, string argnId)
	{
		return nexusworkbenchIntf.Internal_GetProcessorDeviceFromDeviceId(argnId) as IDeviceLink;
	}

	public static IProcessFlowRunner ProcessFlowRunner(this INexusWorkbench nexusworkbenchIntf)
	{
		return nexusworkbenchIntf.Internal_ProcessFlowRunner() as IProcessFlowRunner;
	}

	public static INexusWorkbenchPreferences Preferences(this INexusWorkbench nexusworkbenchIntf)
	{
		return nexusworkbenchIntf.Internal_Preferences() as INexusWorkbenchPreferences;
	}

	/// <summary>
	/// Only the project is converted to object; the configuration string is passed through as is.
	/// </summary>
	public static void SynthesizeCoresForProject(this INexusWorkbench nexusworkbenchIntf, EDP.IAbstractVHDLProject argProject, string argConfiguration)
	{
		object param0Ref = argProject;

		nexusworkbenchIntf.SynthesizeCoresForProject(param0Ref, argConfiguration);
		return;
	}

	/// <summary>
	/// The designator string goes through unchanged and only the project is converted; the
	/// parameter order matches the underlying call.
	/// </summary>
	public static INexusCore GetCoreFromDesignator(this INexusWorkbench nexusworkbenchIntf, string argDesignator, EDP.IProject argProject)
	{
		object param1Ref = argProject;

		return nexusworkbenchIntf.Internal_GetCoreFromDesignator(argDesignator, param1Ref) as INexusCore;
	}

	public static INexusCore GetCoreFromDevice(this INexusWorkbench nexusworkbenchIntf, INexusDevice argNexusDevice)
	{
		object param0Ref = argNexusDevice;

		return nexusworkbenchIntf.Internal_GetCoreFromDevice(param0Ref) as INexusCore;
	}

	public static EDP.IProject GetProjectFromDevice(this INexusWorkbench nexusworkbenchIntf, INexusDevice argNexusDevice)
	{
		object param0Ref = argNexusDevice;

		return nexusworkbenchIntf.Internal_GetProjectFromDevice(param0Ref) as EDP.IProject;
	}

	public static IJtagPort GetJtagPort(this INexusWorkbench nexusworkbenchIntf, int argIndex)
	{
		return nexusworkbenchIntf.Internal_GetJtagPort(argIndex) as IJtagPort;
	}
}

/// <summary>
/// Common interface for a Nexus Design Core (Program or HDL function that will be embedded within FPGAs).
/// </summary>
/// <remarks>
/// Use this interface to query the cores for their associated type of core and the project it is contained
/// to. You can also get access to child cores it has within it. This interface also supports the property
/// and key for unique identity of the core.
/// </remarks>
///
/// <usedby>
/// INexusCoreHelper.
/// </usedby>
public static class INexusCoreHelper
{
	public static EDP.IProject GetEmbeddedProject(this INexusCore nexuscoreIntf)
	{
		return nexuscoreIntf.Internal_GetEmbeddedProject() as EDP.IProject;
	}

	public static EDP.IProject GetFPGAProject(this INexusCore nexuscoreIntf)
	{
		return nexuscoreIntf.Internal_GetFPGAProject() as EDP.IProject;
	}

	public static void DownloadProgramMemory(this INexusCore nexuscoreIntf, INexusDevice argNexusDevice)
	{
		object param0Ref = argNexusDevice;

		nexuscoreIntf.DownloadProgramMemory(param0Ref);
		return;
	}

	public static INexusWorkbench GetNexusWorkbench(this INexusCore nexuscoreIntf)
	{
		return nexuscoreIntf.Internal_GetNexusWorkbench() as INexusWorkbench;
	}

	public static TNexusCoreKind GetCoreKind(this INexusCore nexuscoreIntf)
	{
		return (TNexusCoreKind) (nexuscoreIntf.Internal_GetCoreKind());
	}

	public static TFlowState GetHexFileState(this INexusCore nexuscoreIntf)
	{
		return (TFlowState) (nexuscoreIntf.Internal_GetHexFileState());
	}

	public static bool MatchesOtherCore(this INexusCore nexuscoreIntf, INexusCore argCore)
	{
		object param0Ref = argCore;

		return nexuscoreIntf.MatchesOtherCore(param0Ref);
	}

	public static INexusCore GetChildCore(this INexusCore nexuscoreIntf, int argIndex)
	{
		return nexuscoreIntf.Internal_GetChildCore(argIndex) as INexusCore;
	}

	/// <summary>
	/// The nuint process id is boxed with UIntPtrHelper.ToObject, which mirrors the FromObject
	/// conversion used by the bitmap handle getters.
	/// </summary>
	public static void SetCrossViewProcessId(this INexusCore nexuscoreIntf, nuint argProcessID)
	{
		object param0Ref = UIntPtrHelper.ToObject(argProcessID);

		nexuscoreIntf.SetCrossViewProcessId(param0Ref);
		return;
	}

	public static INexusCore GetChildProgramMemoryCore(this INexusCore nexuscoreIntf, int argIndex)
	{
		return nexuscoreIntf.Internal_GetChildProgramMemoryCore(argIndex) as INexusCore;
	}

	public static void VerifyProgramMemory(this INexusCore nexuscoreIntf, INexusDevice argNexusDevice)
	{
		object param0Ref = argNexusDevice;

		nexuscoreIntf.VerifyProgramMemory(param0Ref);
		return;
	}
}

/// <summary>
/// Common interface for a Device Link object.
/// </summary>
/// <remarks>
/// Use this interface to query the device link object for access to its flows, project, NexusDevice and cores.
/// </remarks>
///
/// <usedby>
/// IDeviceLinkHelper.
/// </usedby>
public static class IDeviceLinkHelper
{
	public static IProcessFlow ProcessFlow(this IDeviceLink devicelinkIntf)
	{
		return devicelinkIntf.Internal_ProcessFlow() as IProcessFlow;
	}

	public static IProcessFlow DownloadFlow(this IDeviceLink devicelinkIntf)
	{
		return devicelinkIntf.Internal_DownloadFlow() as IProcessFlow;
	}

	public static INexusDevice GetNexusDevice(this IDeviceLink devicelinkIntf)
	{
		return devicelinkIntf.Internal_GetNexusDevice() as INexusDevice;
	}

	public static INexusCore GetNexusCore(this IDeviceLink devicelinkIntf)
	{
		return devicelinkIntf.Internal_GetNexusCore() as INexusCore;
	}

	public static EDP.IProject GetProject(this IDeviceLink devicelinkIntf)
	{
		return devicelinkIntf.Internal_GetProject() as EDP.IProject;
	}

	public static IJTagDevice GetJTAGDevice(this IDeviceLink devicelinkIntf)
	{
		return devicelinkIntf.Internal_GetJTAGDevice() as IJTagDevice;
	}

	public static EDP.IProject GetFPGAProject(this IDeviceLink devicelinkIntf)
	{
		return devicelinkIntf.Internal_GetFPGAProject() as EDP.IProject;
	}

	public static IProcessFlow VerifyFlow(this IDeviceLink devicelinkIntf)
	{
		return devicelinkIntf.Internal_VerifyFlow() as IProcessFlow;
	}

	/// <summary>
	/// Returns a flow typed as IProcessFlow, the same as the other flow getters on IDeviceLink.
	/// </summary>
	public static IProcessFlow SubversionFlow(this IDeviceLink devicelinkIntf)
	{
		return devicelinkIntf.Internal_SubversionFlow() as IProcessFlow;
	}

	public static IProcessFlow VaultFlow(this IDeviceLink devicelinkIntf)
	{
		return devicelinkIntf.Internal_VaultFlow() as IProcessFlow;
	}
}

/// <summary>
/// Common interface for a Nexus Debug driver port for Nexus hardware support functions.
/// </summary>
/// <remarks>
/// Use this interface to query the port for its associated jtag_port and any device instances produced
/// during Multi-Node project opening, i.e. .PrjPcb or links.
/// </remarks>
///
/// <usedby>
/// INexusPortHelper.
/// </usedby>
public static class INexusPortHelper
{
	public static IJtagPort GetJtagPort(this INexusPort nexusportIntf)
	{
		return nexusportIntf.Internal_GetJtagPort() as IJtagPort;
	}

	public static IDeviceLink GetBoardDevice(this INexusPort nexusportIntf, int argIndex)
	{
		return nexusportIntf.Internal_GetBoardDevice(argIndex) as IDeviceLink;
	}

	public static IDeviceLink GetHardDevice(this INexusPort nexusportIntf, int argIndex)
	{
		return nexusportIntf.Internal_GetHardDevice(argIndex) as IDeviceLink;
	}

	public static IDeviceLink GetSoftDevice(this INexusPort nexusportIntf, int argIndex)
	{
		return nexusportIntf.Internal_GetSoftDevice(argIndex) as IDeviceLink;
	}

	public static IDeviceLink GetProcessorDevice(this INexusPort nexusportIntf, int argIndex)
	{
		return nexusportIntf.Internal_GetProcessorDevice(argIndex) as IDeviceLink;
	}
}

/// <summary>
/// Common interface for a device project link.
/// </summary>
/// <remarks>
/// Use this interface to query the device project link for the source EDA project and the Nexus core
/// instances controlled from it.
/// </remarks>
///
/// <usedby>
/// IProjectLinkHelper.
/// </usedby>
public static class IProjectLinkHelper
{
	public static EDP.IProject GetProject(this IProjectLink projectlinkIntf)
	{
		return projectlinkIntf.Internal_GetProject() as EDP.IProject;
	}

	/// <summary>
	/// Casts to EDP.IFPGAProject, whereas INexusCore.GetFPGAProject casts to the broader
	/// EDP.IProject, so a project that does not implement IFPGAProject comes back as null here.
	/// </summary>
	public static EDP.IFPGAProject GetFPGAProject(this IProjectLink projectlinkIntf)
	{
		return projectlinkIntf.Internal_GetFPGAProject() as EDP.IFPGAProject;
	}

	/// <summary>
	/// Casts to EDP.IEmbeddedProject; a project that does not implement it comes back as null.
	/// </summary>
	public static EDP.IEmbeddedProject GetEmbeddedProject(this IProjectLink projectlinkIntf)
	{
		return projectlinkIntf.Internal_GetEmbeddedProject() as EDP.IEmbeddedProject;
	}

	public static INexusCore GetCoreFromDesignator(this IProjectLink projectlinkIntf, string argDesignator)
	{
		return projectlinkIntf.Internal_GetCoreFromDesignator(argDesignator) as INexusCore;
	}

	public static INexusCore GetNexusCore_All(this IProjectLink projectlinkIntf, int argIndex)
	{
		return projectlinkIntf.Internal_GetNexusCore_All(argIndex) as INexusCore;
	}

	public static INexusCore GetNexusCore_Instrument(this IProjectLink projectlinkIntf, int argIndex)
	{
		return projectlinkIntf.Internal_GetNexusCore_Instrument(argIndex) as INexusCore;
	}
}

/// <summary>
/// Interface to a component within a Nexus Project.
/// </summary>
/// <remarks>
/// Use this interface to access properties of a component within a project, the project, etc.
/// </remarks>
///
/// <usedby>
/// ISchComponentLinkHelper.
/// </usedby>
public static class ISchComponentLinkHelper
{
	public static IProjectLink GetProjectLink(this ISchComponentLink schcomponentlinkIntf)
	{
		return schcomponentlinkIntf.Internal_GetProjectLink() as IProjectLink;
	}
}
