/*
 * Extension methods give typed access to a tree of Ibis model objects. Lists are read by index,
 * and some also by name, to reach pins, differential pins, pin mappings, series switch groups,
 * nodes, port maps, circuit calls and Emi entries, while packages and corners hand out IIbisRange
 * values. Every object is narrowed with as, so a missing or wrongly typed object yields null.
 * Every status is an Int32 cast to TIbisNumStatus or TIbisComponentEmiDomain without checking that
 * the number is named. A caller walking from IIbisComponentEmi to IIbisPinEmiList to IIbisPinEmi
 * must check each step for null.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class IIbisRangeHelper
    {
        /// <summary>
        /// Each of the three getters reads its own Int32 status from the range and casts it
        /// independently of the other two.
        /// </summary>
        public static TIbisNumStatus GetTypStatus(this IIbisRange ibisrangeIntf)
        {
            System.Int32 obj = ibisrangeIntf.Internal_GetTypStatus();
            return (TIbisNumStatus)obj;
        }

        public static TIbisNumStatus GetMinStatus(this IIbisRange ibisrangeIntf)
        {
            System.Int32 obj = ibisrangeIntf.Internal_GetMinStatus();
            return (TIbisNumStatus)obj;
        }

        public static TIbisNumStatus GetMaxStatus(this IIbisRange ibisrangeIntf)
        {
            System.Int32 obj = ibisrangeIntf.Internal_GetMaxStatus();
            return (TIbisNumStatus)obj;
        }
    }

    /// <summary>
    /// Gives index-based access to an IIbisHeaderList. argIndex is passed on unchecked, and a
    /// result that is not an IIbisHeader becomes null.
    /// </summary>
    public static class IIbisHeaderListHelper
    {
        public static IIbisHeader GetHeader(this IIbisHeaderList ibisheaderlistIntf, System.Int32 argIndex)
        {
            object obj = ibisheaderlistIntf.Internal_GetHeader(argIndex);
            return obj as IIbisHeader;
        }
    }

    /// <summary>
    /// The three IIbisPackage getters each return an IIbisRange, so the package's resistance,
    /// inductance and capacitance all expose the Typ, Min and Max status getters of
    /// IIbisRangeHelper above.
    /// </summary>
    public static class IIbisPackageHelper
    {
        public static IIbisRange GetResistance(this IIbisPackage ibispackageIntf)
        {
            object obj = ibispackageIntf.Internal_GetResistance();
            return obj as IIbisRange;
        }

        public static IIbisRange GetInductance(this IIbisPackage ibispackageIntf)
        {
            object obj = ibispackageIntf.Internal_GetInductance();
            return obj as IIbisRange;
        }

        public static IIbisRange GetCapacitance(this IIbisPackage ibispackageIntf)
        {
            object obj = ibispackageIntf.Internal_GetCapacitance();
            return obj as IIbisRange;
        }
    }

    /// <summary>
    /// Unlike IIbisPackage, an IIbisPin reports its Res, Ind and Cap statuses directly as
    /// TIbisNumStatus values instead of handing out IIbisRange objects.
    /// </summary>
    public static class IIbisPinHelper
    {
        public static TIbisNumStatus GetResStatus(this IIbisPin ibispinIntf)
        {
            System.Int32 obj = ibispinIntf.Internal_GetResStatus();
            return (TIbisNumStatus)obj;
        }

        public static TIbisNumStatus GetIndStatus(this IIbisPin ibispinIntf)
        {
            System.Int32 obj = ibispinIntf.Internal_GetIndStatus();
            return (TIbisNumStatus)obj;
        }

        public static TIbisNumStatus GetCapStatus(this IIbisPin ibispinIntf)
        {
            System.Int32 obj = ibispinIntf.Internal_GetCapStatus();
            return (TIbisNumStatus)obj;
        }
    }

    /// <summary>
    /// IIbisPinList can be read by position with GetPin or by name with GetPinByName. Both narrow
    /// the result with as, so a null or non-IIbisPin result comes back as null.
    /// </summary>
    public static class IIbisPinListHelper
    {
        public static IIbisPin GetPin(this IIbisPinList ibispinlistIntf, System.Int32 argIndex)
        {
            object obj = ibispinlistIntf.Internal_GetPin(argIndex);
            return obj as IIbisPin;
        }

        public static IIbisPin GetPinByName(this IIbisPinList ibispinlistIntf, System.String argName)
        {
            object obj = ibispinlistIntf.Internal_GetPinByName(argName);
            return obj as IIbisPin;
        }
    }

    /// <summary>
    /// Provides the same index-or-name pair as IIbisPinListHelper, here for IIbisPinMapping
    /// entries.
    /// </summary>
    public static class IIbisPinMappingListHelper
    {
        public static IIbisPinMapping GetPinMapping(this IIbisPinMappingList ibispinmappinglistIntf, System.Int32 argIndex)
        {
            object obj = ibispinmappinglistIntf.Internal_GetPinMapping(argIndex);
            return obj as IIbisPinMapping;
        }

        public static IIbisPinMapping GetPinMappingByName(this IIbisPinMappingList ibispinmappinglistIntf, System.String argName)
        {
            object obj = ibispinmappinglistIntf.Internal_GetPinMappingByName(argName);
            return obj as IIbisPinMapping;
        }
    }

    /// <summary>
    /// An IIbisDiffPin carries four statuses, one for Vdiff and one each for Tdelay Typ, Min and
    /// Max, each read by its own Internal_ call.
    /// </summary>
    public static class IIbisDiffPinHelper
    {
        public static TIbisNumStatus GetVdiffStatus(this IIbisDiffPin ibisdiffpinIntf)
        {
            System.Int32 obj = ibisdiffpinIntf.Internal_GetVdiffStatus();
            return (TIbisNumStatus)obj;
        }

        public static TIbisNumStatus GetTdelayTypStatus(this IIbisDiffPin ibisdiffpinIntf)
        {
            System.Int32 obj = ibisdiffpinIntf.Internal_GetTdelayTypStatus();
            return (TIbisNumStatus)obj;
        }

        public static TIbisNumStatus GetTdelayMinStatus(this IIbisDiffPin ibisdiffpinIntf)
        {
            System.Int32 obj = ibisdiffpinIntf.Internal_GetTdelayMinStatus();
            return (TIbisNumStatus)obj;
        }

        public static TIbisNumStatus GetTdelayMaxStatus(this IIbisDiffPin ibisdiffpinIntf)
        {
            System.Int32 obj = ibisdiffpinIntf.Internal_GetTdelayMaxStatus();
            return (TIbisNumStatus)obj;
        }
    }

    /// <summary>
    /// Provides index-or-name access to IIbisDiffPin entries, following the IIbisPinListHelper
    /// pattern.
    /// </summary>
    public static class IIbisDiffPinListHelper
    {
        public static IIbisDiffPin GetDiffPin(this IIbisDiffPinList ibisdiffpinlistIntf, System.Int32 argIndex)
        {
            object obj = ibisdiffpinlistIntf.Internal_GetDiffPin(argIndex);
            return obj as IIbisDiffPin;
        }

        public static IIbisDiffPin GetDiffPinByName(this IIbisDiffPinList ibisdiffpinlistIntf, System.String argName)
        {
            object obj = ibisdiffpinlistIntf.Internal_GetDiffPinByName(argName);
            return obj as IIbisDiffPin;
        }
    }

    /// <summary>
    /// GetFunctions returns the group's functions as IIbisStrings, narrowed with as like every
    /// other object in this file.
    /// </summary>
    public static class IIbisSeriesSwitchGroupHelper
    {
        public static IIbisStrings GetFunctions(this IIbisSeriesSwitchGroup ibisseriesswitchgroupIntf)
        {
            object obj = ibisseriesswitchgroupIntf.Internal_GetFunctions();
            return obj as IIbisStrings;
        }
    }

    /// <summary>
    /// Series switch groups, series pin mappings, alternate package models and nodes are reachable
    /// by index only; none of these lists has a by-name getter here.
    /// </summary>
    public static class IIbisSeriesSwitchGroupListHelper
    {
        public static IIbisSeriesSwitchGroup GetSeriesSwitchGroup(this IIbisSeriesSwitchGroupList ibisseriesswitchgrouplistIntf, System.Int32 argIndex)
        {
            object obj = ibisseriesswitchgrouplistIntf.Internal_GetSeriesSwitchGroup(argIndex);
            return obj as IIbisSeriesSwitchGroup;
        }
    }

    public static class IIbisSeriesPinMappingListHelper
    {
        public static IIbisSeriesPinMapping GetSeriesPinMapping(this IIbisSeriesPinMappingList ibisseriespinmappinglistIntf, System.Int32 argIndex)
        {
            object obj = ibisseriespinmappinglistIntf.Internal_GetSeriesPinMapping(argIndex);
            return obj as IIbisSeriesPinMapping;
        }
    }

    public static class IIbisAlternatePackageModelListHelper
    {
        public static IIbisAlternatePackageModel GetAlternatePackageModel(this IIbisAlternatePackageModelList ibisalternatepackagemodellistIntf, System.Int32 argIndex)
        {
            object obj = ibisalternatepackagemodellistIntf.Internal_GetAlternatePackageModel(argIndex);
            return obj as IIbisAlternatePackageModel;
        }
    }

    public static class IIbisSNodeListHelper
    {
        public static IIbisSNode GetNode(this IIbisSNodeList ibissnodelistIntf, System.Int32 argIndex)
        {
            object obj = ibissnodelistIntf.Internal_GetNode(argIndex);
            return obj as IIbisSNode;
        }
    }

    /// <summary>
    /// Gives indexed access to single IIbisPortMap entries of an IIbisPortMapList.
    /// </summary>
    public static class IIbisPortMapListHelper
    {
        public static IIbisPortMap GetPortMap(this IIbisPortMapList ibisportmaplistIntf, System.Int32 argIndex)
        {
            object obj = ibisportmaplistIntf.Internal_GetPortMap(argIndex);
            return obj as IIbisPortMap;
        }
    }

    public static class IIbisCircuitCallHelper
    {
        /// <summary>
        /// This GetPortMap takes no index and returns the whole IIbisPortMapList. The indexed
        /// GetPortMap on that list then yields single entries, so the same name covers two steps of
        /// the walk.
        /// </summary>
        public static IIbisPortMapList GetPortMap(this IIbisCircuitCall ibiscircuitcallIntf)
        {
            object obj = ibiscircuitcallIntf.Internal_GetPortMap();
            return obj as IIbisPortMapList;
        }
    }

    /// <summary>
    /// Circuit calls come from an IIbisCircuitCallList by index; each returned IIbisCircuitCall
    /// then leads to its port map list.
    /// </summary>
    public static class IIbisCircuitCallListHelper
    {
        public static IIbisCircuitCall GetCircuitCall(this IIbisCircuitCallList ibiscircuitcalllistIntf, System.Int32 argIndex)
        {
            object obj = ibiscircuitcalllistIntf.Internal_GetCircuitCall(argIndex);
            return obj as IIbisCircuitCall;
        }
    }

    /// <summary>
    /// Each IIbisPinEmi exposes a single status, ClockDiv, as a TIbisNumStatus.
    /// </summary>
    public static class IIbisPinEmiHelper
    {
        public static TIbisNumStatus GetClockDivStatus(this IIbisPinEmi ibispinemiIntf)
        {
            System.Int32 obj = ibispinemiIntf.Internal_GetClockDivStatus();
            return (TIbisNumStatus)obj;
        }
    }

    /// <summary>
    /// IIbisPinEmiList, the type returned by IIbisComponentEmi.GetPinEmis, is read by index only.
    /// </summary>
    public static class IIbisPinEmiListHelper
    {
        public static IIbisPinEmi GetPinEmi(this IIbisPinEmiList ibispinemilistIntf, System.Int32 argIndex)
        {
            object obj = ibispinemilistIntf.Internal_GetPinEmi(argIndex);
            return obj as IIbisPinEmi;
        }
    }

    /// <summary>
    /// Each IIbisPinEmiDomain exposes one value status, cast from Int32 like the others.
    /// </summary>
    public static class IIbisPinEmiDomainHelper
    {
        public static TIbisNumStatus GetValueStatus(this IIbisPinEmiDomain ibispinemidomainIntf)
        {
            System.Int32 obj = ibispinemidomainIntf.Internal_GetValueStatus();
            return (TIbisNumStatus)obj;
        }
    }

    /// <summary>
    /// IIbisPinEmiDomainList, the type returned by IIbisComponentEmi.GetPinEmiDomains, is likewise
    /// read by index only.
    /// </summary>
    public static class IIbisPinEmiDomainListHelper
    {
        public static IIbisPinEmiDomain GetPinEmiDomain(this IIbisPinEmiDomainList ibispinemidomainlistIntf, System.Int32 argIndex)
        {
            object obj = ibispinemidomainlistIntf.Internal_GetPinEmiDomain(argIndex);
            return obj as IIbisPinEmiDomain;
        }
    }

    /// <summary>
    /// IIbisComponentEmi is the root of the Emi branch. It gives its domain as a
    /// TIbisComponentEmiDomain, the pin Emi and pin Emi domain lists, and three statuses of its
    /// own: Cpd, CHeatsinkGnd and CHeatsinkFloat.
    /// </summary>
    public static class IIbisComponentEmiHelper
    {
        /// <summary>
        /// The domain is cast from Int32 to TIbisComponentEmiDomain, a different enum from the
        /// TIbisNumStatus used by the status getters, with no check that the number is named.
        /// </summary>
        public static TIbisComponentEmiDomain GetDomain(this IIbisComponentEmi ibiscomponentemiIntf)
        {
            System.Int32 obj = ibiscomponentemiIntf.Internal_GetDomain();
            return (TIbisComponentEmiDomain)obj;
        }

        public static IIbisPinEmiList GetPinEmis(this IIbisComponentEmi ibiscomponentemiIntf)
        {
            object obj = ibiscomponentemiIntf.Internal_GetPinEmis();
            return obj as IIbisPinEmiList;
        }

        public static IIbisPinEmiDomainList GetPinEmiDomains(this IIbisComponentEmi ibiscomponentemiIntf)
        {
            object obj = ibiscomponentemiIntf.Internal_GetPinEmiDomains();
            return obj as IIbisPinEmiDomainList;
        }

        public static TIbisNumStatus GetCpdStatus(this IIbisComponentEmi ibiscomponentemiIntf)
        {
            System.Int32 obj = ibiscomponentemiIntf.Internal_GetCpdStatus();
            return (TIbisNumStatus)obj;
        }

        public static TIbisNumStatus GetCHeatsinkGndStatus(this IIbisComponentEmi ibiscomponentemiIntf)
        {
            System.Int32 obj = ibiscomponentemiIntf.Internal_GetCHeatsinkGndStatus();
            return (TIbisNumStatus)obj;
        }

        public static TIbisNumStatus GetCHeatsinkFloatStatus(this IIbisComponentEmi ibiscomponentemiIntf)
        {
            System.Int32 obj = ibiscomponentemiIntf.Internal_GetCHeatsinkFloatStatus();
            return (TIbisNumStatus)obj;
        }
    }

    /// <summary>
    /// An IIbisCCompCorner hands out five IIbisRange objects: the CComp range and the CCompPullup,
    /// CCompPulldown, CCompPowerClamp and CCompGndClamp ranges. Each is read through its own
    /// Internal_ call and narrowed with as.
    /// </summary>
    public static class IIbisCCompCornerHelper
    {
        /// <summary>
        /// The returned ranges feed IIbisRangeHelper's status getters. Check for null first,
        /// because those extensions dereference the range and would throw NullReferenceException on
        /// null.
        /// </summary>
        public static IIbisRange GetCComp(this IIbisCCompCorner ibisccompcornerIntf)
        {
            object obj = ibisccompcornerIntf.Internal_GetCComp();
            return obj as IIbisRange;
        }

        public static IIbisRange GetCCompPullup(this IIbisCCompCorner ibisccompcornerIntf)
        {
            object obj = ibisccompcornerIntf.Internal_GetCCompPullup();
            return obj as IIbisRange;
        }

        public static IIbisRange GetCCompPulldown(this IIbisCCompCorner ibisccompcornerIntf)
        {
            object obj = ibisccompcornerIntf.Internal_GetCCompPulldown();
            return obj as IIbisRange;
        }

        public static IIbisRange GetCCompPowerClamp(this IIbisCCompCorner ibisccompcornerIntf)
        {
            object obj = ibisccompcornerIntf.Internal_GetCCompPowerClamp();
            return obj as IIbisRange;
        }

        public static IIbisRange GetCCompGndClamp(this IIbisCCompCorner ibisccompcornerIntf)
        {
            object obj = ibisccompcornerIntf.Internal_GetCCompGndClamp();
            return obj as IIbisRange;
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
