/*
 * Names the host products and gets portal endpoint addresses. Each service (base, live, IDS, SSO,
 * action wait) has production, dev and UAT getters, and the variant can be read or set.
 */
namespace Melnotro.Designer.Mechatronic.Contracts;

using Melnotro.Designer.Mechatronic.Contracts.Harness;
using System;

public enum HostProduct
{
    MelnotroDesigner,
    Nexus,
    Solidworks,
    Creo,
    Inventor,
    Fusion,
    CircuitStudio,
    CircuitMaker,
    NX,
    Unknown,
    CircuitMakerFree,
    PadsProfessional,
    PadsStandard,
    /// <summary>
    /// A separate member from Solidworks with its own value. Members are numbered in order, so
    /// adding one before the end changes the numbers already stored.
    /// </summary>
    SolidWorks,
    /// <summary>Products 044's views tell apart that no host of the suite names itself as yet.</summary>
    ES,
    MCAD
}

public interface IPortalEndpointProvider
{
    bool IsGlobalPortal { get; }

    PortalVariant GetVariant();

    Uri GetBaseUri();
    Uri GetDevBaseUri();
    Uri GetUatBaseUri();

    Uri GetBaseLiveUri();

    Uri GetBaseIDSUri();
    Uri GetDevBaseIDSUri();
    Uri GetUatBaseIDSUri();

    void SetVariant(PortalVariant variant);
    Uri GetDevLiveUri();
    Uri GetUatLiveUri();
    Uri GetBaseSSOUri();
    Uri GetDevBaseSSOUri();
    Uri GetUatBaseSSOUri();
    Uri GetBaseActionWaitUri();
    Uri GetDevActionWaitUri();
    Uri GetUatActionWaitUri();
}
