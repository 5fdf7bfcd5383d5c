using System;
using System.Text;

namespace Melnotro.Designer.Mechatronic.Contracts.Server
{
    /// <summary>
    /// Bit flags for what the server supports. Combine them with | and test them with HasFlag or a
    /// mask.
    /// </summary>
    [Flags]
    public enum CollaborationCapabilities : ulong
    {
        /// <summary>
        /// Values are ulong shifts, so flags up to bit 63 fit.
        /// </summary>
        RestAPI = 1 << 0,

        /// <summary>
        /// Has the same bit as RestAPI, so HasFlag on either name gives the same result.
        /// </summary>
        CreateModelsFolder = 1 << 0,//same as RestAPI, -- legacy name

        /// <summary>
        /// The name the MCAD add-ins' repository service (041) tests; the same bit as RestAPI.
        /// </summary>
        RestApi = RestAPI,

        /// <summary>
        /// This capability - means that revision property works corretly (the same revision means the same content)
        /// </summary>
        GoodRevisions = 1 << 1,// HAR2-2270

        /// <summary>
        /// Means that mcad pull capability is supported
        /// </summary>
        MCADPull = 1 << 2,
        
        /// <summary>
        /// Bit 4. Bit 3 is not assigned here.
        /// </summary>
        ProjectWasEverPulledChecking = 1 << 4, //HAR2-2317

        /// <summary>
        /// The name 041's repository service tests before asking /api/v1.0/Mcad/wasProjectEverPulled; the same bit.
        /// </summary>
        PullLatestIfNotShown = ProjectWasEverPulledChecking,
        
        /// <summary>
        /// This capability - means that server chechs the every body part of push-gz-ed content has defined Content-Disposition and correct content-encoding 
        /// 1) Content-Encoding: gzip or no Content-Encoding at all or some Content-Encoding which not empty
        /// 2) Content-Disposition should contain a field that allows to detect what is inside
        /// Servers with this capability will return an error if those requirements are not met:
        /// Error code: HttpStatusCode Conflicts, ErrorCode:10. // HAR2-3460
        /// </summary>
        PushGZipContent = 1 << 5,

        /// <summary>
        /// The server takes the host product (?mcad=) on a pull.
        /// </summary>
        McadPlatformId = 1 << 6,

        /// <summary>
        /// The server picks the last good revision itself (?goodOnly=true).
        /// </summary>
        PullGoodOption = 1 << 7
    }
}
