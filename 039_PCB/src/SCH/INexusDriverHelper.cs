/*
 * Gives typed access to a Nexus driver: the device it serves, its viewer, memory-space kinds,
 * device state, flow stages and core generators. Getters cast object results with as and int
 * results to SCH enums. Setters and other calls widen typed arguments to object, or enums to int,
 * for the driver's own members of the same name, and they return any bool unchanged.
 * SetNexusDevice and GetNexusDevice form a pair, and INexusDeviceHelper.NexusDriver gives the link
 * in the other direction.
 */
namespace SCH
{
    public static class INexusDriverHelper
    {
        public static SCH.INexusDevice GetNexusDevice(this SCH.INexusDriver nexusdriverIntf)
        {
            object dmproxy_result = nexusdriverIntf.Internal_GetNexusDevice();
            return dmproxy_result as SCH.INexusDevice;
        }

        /// <summary>
        /// Returns the driver's bool as it is, and the driver decides what a false result means.
        /// </summary>
        public static bool SetNexusDevice(this SCH.INexusDriver nexusdriverIntf, SCH.INexusDevice argNexusDevice)
        {
            object dmproxy_temptargetargument_2 = argNexusDevice;
            bool dmproxy_result = nexusdriverIntf.SetNexusDevice(dmproxy_temptargetargument_2);
            return dmproxy_result;
        }

        public static SCH.IInstrumentView GetRackViewer(this SCH.INexusDriver nexusdriverIntf)
        {
            object dmproxy_result = nexusdriverIntf.Internal_GetRackViewer();
            return dmproxy_result as SCH.IInstrumentView;
        }

        /// <summary>
        /// Unlike IMemorySpace.GetKind, this reads the kind from the driver by int index, without
        /// first fetching a memory space.
        /// </summary>
        public static SCH.TMemoryKind GetMemorySpaceKind(this SCH.INexusDriver nexusdriverIntf, int argMemorySpaceIndex)
        {
            int dmproxy_result = nexusdriverIntf.Internal_GetMemorySpaceKind(argMemorySpaceIndex);
            return (SCH.TMemoryKind)(dmproxy_result);
        }

        public static SCH.TDeviceState GetDeviceState(this SCH.INexusDriver nexusdriverIntf)
        {
            int dmproxy_result = nexusdriverIntf.Internal_GetDeviceState();
            return (SCH.TDeviceState)(dmproxy_result);
        }

        public static SCH.IProcessFlow FlowStage_Build(this SCH.INexusDriver nexusdriverIntf)
        {
            object dmproxy_result = nexusdriverIntf.Internal_FlowStage_Build();
            return dmproxy_result as SCH.IProcessFlow;
        }

        public static SCH.IProcessFlow FlowStage_Download(this SCH.INexusDriver nexusdriverIntf)
        {
            object dmproxy_result = nexusdriverIntf.Internal_FlowStage_Download();
            return dmproxy_result as SCH.IProcessFlow;
        }

        public static bool ConfigureFpgaProject(this SCH.INexusDriver nexusdriverIntf, EDP.IProject argProject)
        {
            object dmproxy_temptargetargument_2 = argProject;
            bool dmproxy_result = nexusdriverIntf.ConfigureFpgaProject(dmproxy_temptargetargument_2);
            return dmproxy_result;
        }

        public static void EPM_SetPercentCallBack(this SCH.INexusDriver nexusdriverIntf, SCH.IPercentCallback argCallBack)
        {
            object dmproxy_temptargetargument_2 = argCallBack;
            nexusdriverIntf.EPM_SetPercentCallBack(dmproxy_temptargetargument_2);
        }

        /// <summary>
        /// The three clock generator getters return different interfaces; a null result means the
        /// driver returned null or an object of another type.
        /// </summary>
        public static SCH.IClockCoreGenerator ClockCoreGenerator(this SCH.INexusDriver nexusdriverIntf)
        {
            object dmproxy_result = nexusdriverIntf.Internal_ClockCoreGenerator();
            return dmproxy_result as SCH.IClockCoreGenerator;
        }

        public static SCH.IClockCoreTemplateGenerator ClockCoreTemplateGenerator(this SCH.INexusDriver nexusdriverIntf)
        {
            object dmproxy_result = nexusdriverIntf.Internal_ClockCoreTemplateGenerator();
            return dmproxy_result as SCH.IClockCoreTemplateGenerator;
        }

        public static SCH.ITargetCoreGenerator ClockGeneratorTargetCore(this SCH.INexusDriver nexusdriverIntf)
        {
            object dmproxy_result = nexusdriverIntf.Internal_ClockGeneratorTargetCore();
            return dmproxy_result as SCH.ITargetCoreGenerator;
        }

        /// <summary>
        /// The module type enum is sent as an int, and the generator that comes back is cast to
        /// ICustomCoreGenerator with as.
        /// </summary>
        public static SCH.ICustomCoreGenerator CustomCoreGenerator(this SCH.INexusDriver nexusdriverIntf, SCH.TModuleType argModuleType)
        {
            int dmproxy_temptargetargument_2 = (int)argModuleType;
            object dmproxy_result = nexusdriverIntf.Internal_CustomCoreGenerator(dmproxy_temptargetargument_2);
            return dmproxy_result as SCH.ICustomCoreGenerator;
        }
    }
}
