/*
 * Acts as the plugin's single gateway between its UI models and the host design environment, the
 * workspace server and the Belroza manufacturing operations. Most members read or update an
 * IProjectInfo: quoting and validation fill in its design data, quote request id and document
 * timestamps, and SubmitOrder later reads those values to commit the project, create an assembly
 * and an order, and open checkout. Several setters cast IProjectInfo to the concrete ProjectInfo,
 * so they work only on projects built by the plugin's own provider service. Connection-state,
 * login and dialog members pass through to DxpHelper, and a static flag caches the
 * terms-of-service answer held in the host options store.
 */
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model;
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using Melnotro.Galvaria.Contracts.Model.Validations;
using Melnotro.Galvaria.Contracts.Model.Workspaces;
using Melnotro.Galvaria.Contracts.Repositories;
using Melnotro.Galvaria.Contracts.Services;
using Melnotro.Galvaria.Plugin.DxpIntegration;
using Melnotro.Galvaria.Plugin.Extensions;
using Melnotro.Galvaria.Plugin.Infrastructure;
using Melnotro.Galvaria.Plugin.Models;
using Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;
using Melnotro.Galvaria.Plugin.Models.Validations;
using Melnotro.Galvaria.Plugin.Models.Workspaces;
using Melnotro.Galvaria.Plugin.BelrozaAPI.Operations;
using Melnotro.Galvaria.UI.Messages;
using Melnotro.Galvaria.UI.Properties;
using Melnotro.Galvaria.UI.ViewModels;
using Melnotro.Galvaria.UI.Views;
using DXP;
using EDP;
using Infrastructure.Messaging.Interfaces;
using PCB;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Rect = System.Windows.Rect;

namespace Melnotro.Galvaria.Plugin.Repositories
{
    /// <summary>
    /// Implements both IRepository and IIntegrationService, so one instance serves both roles and
    /// passes itself as the repository argument to the design-data, quote and validator services it
    /// calls.
    /// </summary>
    internal class Repository : IRepository, IIntegrationService
    {
        /// <summary>
        /// Class prefix for every feature ReportViolations sends, giving names of the form
        /// "Violations.&lt;name&gt;".
        /// </summary>
        private const string ViolationReportClass = "Violations";
        /// <summary>
        /// Static, so it is shared by all Repository instances for the process lifetime; null means
        /// the stored answer has not been read yet.
        /// </summary>
        private static bool? userAgreeWithTermsOfService = null;

        /// <summary>
        /// All five services come only from the constructor and are never replaced;
        /// analyticsMonitorService is the only one the code checks for null.
        /// </summary>
        private readonly IDesignDataProviderService designDataProviderService;
        private readonly IProjectInfoProviderService projectInfoProviderService;
        private readonly IRapidQuoteRequestService rapidQuoteRequestService;
        private readonly IDesignValidatorService designValidatorService;
        private readonly IAnalyticsMonitorService analyticsMonitorService;

        public Repository(IDesignDataProviderService designDataProviderService,
                          IProjectInfoProviderService projectInfoProviderService,
                          IRapidQuoteRequestService rapidQuoteRequestService,
                          IDesignValidatorService designValidatorService,
                          IAnalyticsMonitorService analyticsMonitorService)
        {
            this.designDataProviderService = designDataProviderService;
            this.projectInfoProviderService = projectInfoProviderService;
            this.rapidQuoteRequestService = rapidQuoteRequestService;
            this.designValidatorService = designValidatorService;
            this.analyticsMonitorService = analyticsMonitorService;

            // Runs before the constructor returns, so any cost of building the dialog is paid here
            // and not when the user first opens it.
            // Warm-up failures never stop the repository; where the dialog's assemblies cannot be
            // loaded at all, the failure comes at the call, before WarmUpDialog's own catch.
            try { WarmUpDialog(); } catch (Exception) { }
        }

        /// <summary>
        /// Builds the BOM issues view with a null project and renders it once into an off-screen 96
        /// DPI Pbgra32 bitmap sized to the dialog's Width and Height; the bitmap is then discarded.
        /// Any exception inside is swallowed.
        /// </summary>
        private void WarmUpDialog()
        {
            try
            {
                var dialog = new BomIssuesView(new BomIssuesViewModel(this, null));
                var size = new Size(dialog.Width, dialog.Height);
                var rtb = new RenderTargetBitmap((int)size.Width, (int)size.Height, 96d, 96d, PixelFormats.Pbgra32);
                DrawingVisual dv = new();
                using (var dc = dv.RenderOpen())
                {
                    // A VisualBrush of the dialog fills a rectangle of the dialog's own size, so
                    // rendering the DrawingVisual draws the whole view.
                    dc.DrawRectangle(new VisualBrush(dialog), null, new Rect(size));
                    dc.Close();
                }
                rtb.Render(dv);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Runs a batch design rule check on the project's PCB document; it does nothing when the
        /// project has no board path or the board cannot be loaded.
        /// </summary>
        public void RunDrcCheck(IProjectInfo projectInfo)
        {
            if (string.IsNullOrEmpty(projectInfo.PCBBoardDocumentPath)) return;

            var board = IPCB_ServerInterfaceHelper.LoadPCBBoardByPath(PCB.GlobalVars.PCBServer, projectInfo.PCBBoardDocumentPath);
            board?.RunBatchDesignRuleCheck(null, 0, false, false);
        }

        /// <summary>
        /// Returns the work-in-progress preview image bytes from the server's projects service, or
        /// null when the client is not connected or the project has no managed GUID.
        /// </summary>
        public async Task<byte[]> GetGetPreviewImageAsync(IProjectInfo projectInfo)
        {
            if (!DxpHelper.IsConnectedToServer)
            {
                return null;
            }

            var discoveryService = DxpHelper.GetDiscoveryService();
            var sessionId = DxpHelper.GetSessionHandle();
            var projectsServiceUrl = discoveryService.ProjectsServiceUrl();
            // The projects client takes the discovery service URL and carries the current session
            // handle on each call.
            var projectsServiceClient = new Sdk.DxpAppServer.ProjectsClientSM(projectsServiceUrl) { SessionID = sessionId };

            if (string.IsNullOrEmpty(projectInfo.ManagedProjectGUID)) return null;
            // The blocking service call runs on a thread-pool thread so the awaiting caller is not
            // held up.
            var file = await Task.Run(() => projectsServiceClient.GetWIPPreviewFile(projectInfo.ManagedProjectGUID, string.Empty));
            return file.Data;
        }

        /// <summary>
        /// Copies only the silk screen and solder mask colours onto the project's own
        /// BoardPreferences object; the cast requires that object to be the concrete
        /// BoardPreferences type.
        /// </summary>
        public void UpdateBoardPreferences(IProjectInfo projectInfo, IBoardPreferences boardPreferences)
        {
            var boardPref = ((BoardPreferences)projectInfo.BoardPreferences);
            boardPref.SilkScreenColor = boardPreferences.SilkScreenColor;
            boardPref.SolderMaskColor = boardPreferences.SolderMaskColor;
        }

        /// <summary>
        /// Lists the project's orders under its encoded Belroza project id and returns them newest
        /// first; a missing result or list gives an empty array, not null.
        /// </summary>
        public async Task<ISubmittedOrder[]> LoadSubmittedOrdersInfo(IProjectInfo projectInfo)
        {
            var projectId = GetBelrozaProjectId(projectInfo);
            var listProjectOrdersOperation = new ListProjectOrdersOperation(projectId);
            var operation = await listProjectOrdersOperation.ExecuteAsync();
            var list = operation?.ManListProjectOrders;
            if (list == null) return Array.Empty<ISubmittedOrder>();

            return list.Select(CreateSubmittedOrder).OrderByDescending(x => x.OrderDate).ToArray();
        }

        /// <summary>
        /// Maps one ManOrder to a SubmittedOrder; a missing creation or ship date becomes the
        /// type's default value, and the creator's email is null when no creator is given.
        /// </summary>
        private ISubmittedOrder CreateSubmittedOrder(ManOrder item)
        {
            var order = new SubmittedOrder()
            {
                OrderNumber = item.Reference,
                CheckoutUrl = item.CheckoutUrl,
                Stage = ConvertStatusToManufacturingStage(item.Status),
                OrderDate = item.CreatedAt.GetValueOrDefault(),
                ExpectedDate = item.ShipDate.GetValueOrDefault(),
                BoardName = item.BoardName,
                OrderedBy = item.CreatedBy?.Email
            };
            // Board count and price are set only when quote data is present, so orders without a
            // rapid quote keep the SubmittedOrder defaults for both.
            if (item.RapidQuote != null)
            {
                order.BoardCount = item.RapidQuote.QuoteRequest.Qty.Value;
                if (item.RapidQuote.SelectedQuote != null)
                {
                    order.Price = item.RapidQuote.SelectedQuote.Total.Value;
                }
            }
            return order;
        }

        /// <summary>
        /// Maps a server order status to the UI stage, which is usually one step further along:
        /// Quoting shows as OrderedState, and Placed shows as ReadyForProduction. A null status or
        /// any value not listed falls back to QuoteState.
        /// </summary>
        private ManufacturingStage ConvertStatusToManufacturingStage(ManOrderStatus? status)
        {
            if (status == null) return ManufacturingStage.QuoteState;

            return status.Value switch
            {
                ManOrderStatus.Quoting => ManufacturingStage.OrderedState,
                ManOrderStatus.PaymentProcessing => ManufacturingStage.OrderVerification,
                ManOrderStatus.Placed => ManufacturingStage.ReadyForProduction,
                ManOrderStatus.Processing => ManufacturingStage.Production,
                ManOrderStatus.Manufacturing => ManufacturingStage.Quality,
                ManOrderStatus.Shipping => ManufacturingStage.Delivery,
                ManOrderStatus.Cancelled => ManufacturingStage.Cancelled,
                ManOrderStatus.Complete => ManufacturingStage.Complete,
                _ => ManufacturingStage.QuoteState,
            };
        }

        /// <summary>
        /// Runs the design data provider synchronously and wraps its result in a completed task.
        /// </summary>
        public Task<IProjectDesignData> GetProjectDesignData(IProjectInfo projectInfo)
        {
            return Task.FromResult(designDataProviderService.GetProjectDesignData(projectInfo, this));
        }

        /// <summary>
        /// Fetches design data, stores it on the project, then asks the quote service for a rapid
        /// quote. A non-null response stores its request id and BOM issues URL. The current PCB and
        /// BOM modified dates are recorded in either case, so IsProjectStateChanged measures later
        /// edits from the moment of this quote.
        /// </summary>
        public async Task<IRapidQuoteResponse> GetRapidQuote(IProjectInfo projectInfo)
        {
            var designData = await GetProjectDesignData(projectInfo);
            SetProjectDesignData(projectInfo, designData);
            var quoteResponse = await rapidQuoteRequestService.RequestQuote(this, projectInfo, designData);
            if (quoteResponse != null)
            {
                SetRapidQuoteRequestInfo(projectInfo, quoteResponse);
            }
            SynchronizeStates(projectInfo);
            return quoteResponse;
        }

        /// <summary>
        /// Returns the part ids the PartIdsFromAlnevioIds operation maps the given ids to, or null
        /// when the operation returns no result.
        /// </summary>
        public async Task<IEnumerable<string>> GetPartIdsFromAlnevioIds(IEnumerable<string> alnevioIds)
        {
            var operation = new PartIdsFromAlnevioIds(alnevioIds);
            var operationResult = await operation.ExecuteAsync();
            return operationResult?.SupPartIdsFromAlnevioIds;
        }

        public async Task<IViolationInfo[]> GetProjectViolations(IProjectInfo projectInfo)
        {
            // The validator's result is copied into a new array so callers get a fixed snapshot.
            var violations = await designValidatorService.ValidateDesign(projectInfo, this);
            return violations.Select(x => x).ToArray();
        }

        /// <summary>
        /// Walks workspace, then project at the given path, then its version-control project; it
        /// returns false at the first link that is missing and leaves vcsProj null.
        /// </summary>
        private bool TryGetVcsProject(string projectFullPath, out IVcsProject vcsProj)
        {
            vcsProj = null;
            var dxpWorkspace = IClientHelper.GetDXPWorkspace(DXP.GlobalVars.Client);
            if (dxpWorkspace == null)
            {
                return false;
            }

            var project = IDXPWorkSpaceHelper.DM_GetProjectFromPath(dxpWorkspace, projectFullPath) as IProject;
            if (project == null)
            {
                return false;
            }

            vcsProj = ((IDMObject)project).DM_GetVCSProject() as IVcsProject;
            if (vcsProj == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lists the project file first, followed by the full path of each logical document in
        /// index order; CommitProject uses this list both for the commit and for its revision scan.
        /// </summary>
        public IList<string> GetProjectFiles(string projectFullPath)
        {
            var list = new List<string>();
            var project = (IProject)IDXPWorkSpaceHelper.DM_GetProjectFromPath(IClientHelper.GetDXPWorkspace(DXP.GlobalVars.Client), projectFullPath);
            list.Add(project.DM_ProjectFullPath());
            var logicalDocumentCount = project.DM_LogicalDocumentCount();
            for (var i = 0; i < logicalDocumentCount; i++)
            {
                list.Add(IProjectHelper.DM_LogicalDocuments(project, i).DM_FullPath());
            }
            return list;
        }

        /// <summary>
        /// Gives only the scheme and host of the cloud workspace hosting the project, dropping any
        /// port and path. It returns null when the project's ServerGUID matches no known
        /// connection, the match is not a cloud workspace, or it has no hosting URL.
        /// </summary>
        private string GetWorkspaceUrl(IProjectInfo projectInfo)
        {
            IList<IWorkspaceConnectionInfo> availableWorkspaceConnections = GetAvailableWorkspaceConnections();
            IWorkspaceConnectionInfo workspaceConnectionInfo = GetWorkspaceConnectionInfo(availableWorkspaceConnections, projectInfo.ServerGUID);
            // On-premise connections are built with a null hosting URL, so only cloud connections
            // can produce a workspace URL.
            if (workspaceConnectionInfo == null || workspaceConnectionInfo?.Type != WorkspaceConnectionType.Cloud)
            {
                return null;
            }

            string hostingUrl = workspaceConnectionInfo.HostingUrl;
            if (hostingUrl == null)
            {
                return null;
            }
            var uri = new Uri(hostingUrl);
            return uri.GetComponents(UriComponents.Scheme | UriComponents.Host, UriFormat.Unescaped);
        }

        public string GetSessionId()
        {
            return IClientHelper.GetDXPMelnotroPortal(DXP.GlobalVars.Client).PortalSessionHandle();
        }

        /// <summary>
        /// Builds the project id by Base64-encoding a UTF-8 text of the form "DesProject", newline,
        /// "d", workspace URL, "/|", managed GUID, "|", and a shared flag of 1 or 0. Example: a
        /// shared project gets "1" at the end. When no workspace URL is found the interpolation
        /// inserts nothing, leaving "d/|" before the GUID.
        /// </summary>
        public string GetBelrozaProjectId(IProjectInfo projectInfo)
        {
            var base_url = GetWorkspaceUrl(projectInfo);
            var isShared = projectInfo.IsSharedWithMe ? 1 : 0;
            var idData = $"DesProject\nd{base_url}/|{projectInfo.ManagedProjectGUID}|{isShared}";
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(idData));
        }

        /// <summary>
        /// Same scheme as GetBelrozaProjectId, but tagged "DesComponent" and keyed by revision GUID
        /// and component name, with no shared flag.
        /// </summary>
        public string GetBelrozaComponentId(IProjectInfo projectInfo, string revisionGuid, string componentName)
        {
            var base_url = GetWorkspaceUrl(projectInfo);
            var idData = $"DesComponent\nd{base_url}/|{revisionGuid}|{componentName}";
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(idData));
        }

        /// <summary>
        /// Creates a low-severity violation under the general limitations group that reports that
        /// no BOM document was found.
        /// </summary>
        public IViolationInfo CreateEmptyBomViolation()
        {
            return new ViolationInfo(Resources.GeneralLimitationsGroup, Resources.BomDocumentNotFound, ViolationSeverity.Low);
        }

        /// <summary>
        /// Commits every project file, then pushes, and returns the first space-separated token of
        /// the revision string of the file with the newest commit. It returns null when there is no
        /// version-control project, or when Commit or Push returns anything other than zero.
        /// </summary>
        public string CommitProject(IProjectInfo projectInfo, string comment)
        {
            if (!TryGetVcsProject(projectInfo.ProjectPath, out var vcsProj))
            {
                return null;
            }

            var vcsManagerService = DxpHelper.GetVcsManager();
            var vcsFileNamesFactory = IVcsManagerHelper.GetVcsFileNamesFactory(vcsManagerService);
            var projectFiles = GetProjectFiles(projectInfo.ProjectPath);
            var vcsFileNamesObject = vcsFileNamesFactory.CreateFromFileNames(projectFiles);
            if (vcsProj.Commit(vcsFileNamesObject, comment) != 0)
            {
                return null;
            }

            // The cast assumes the version-control project supports Push through IGitVcsProject.
            var gitVcsProject = (IGitVcsProject)vcsProj;
            if (gitVcsProject.Push() != 0)
            {
                return null;
            }
            // The refresh runs before the revision scan so the scan can see the commit just
            // pushed.
            vcsManagerService.Refresh(vcsFileNamesObject);
            // The date starts at zero, so the first revision with a positive commit date becomes
            // the current newest.
            var lastModifiedDate = 000d;
            string lastModifiedFile = null;
            foreach (var file in projectFiles)
            {
                var fileRevisions = vcsManagerService.GetRevisions(vcsProj, file);
                var count = fileRevisions.GetCount();
                // Pre-decrement visits indices from count minus one down to zero; a file with no
                // revisions skips the loop.
                while (--count >= 0)
                {
                    var commitDate = fileRevisions.GetItems(count).GetDateTime();
                    // A strict comparison keeps the first file met when two revisions share the
                    // newest date.
                    if (commitDate > lastModifiedDate)
                    {
                        lastModifiedDate = commitDate;
                        lastModifiedFile = file;
                    }
                }
            }
            var filerevs = vcsManagerService.GetRevisions(vcsProj, lastModifiedFile);
            var fileStatus = vcsManagerService.GetStatus(vcsProj, lastModifiedFile);
            var fileRevisionString = vcsManagerService.GetVcsRevisionString(filerevs, fileStatus);
            // Example: a revision string "X Y" yields "X"; a string without spaces is returned
            // whole.
            return fileRevisionString.Split(' ').FirstOrDefault();
        }

        /// <summary>
        /// Places a manufacturing order in stages: quote if needed, commit, create an assembly,
        /// create an order, then open checkout. At each stage a missing id or result ends the
        /// method quietly, and only the log shows how far it got.
        /// </summary>
        public async Task SubmitOrder(IProjectInfo projectInfo)
        {
            Logger.Info($"SubmitOrder initiated for project {projectInfo.ProjectPath}");
            // Only projects without a quote request id are re-quoted and checked for violations; a
            // project that already has an id skips both checks and goes straight to the commit.
            if (string.IsNullOrEmpty(projectInfo.RapidQuoteRequestId))
            {
                Logger.Info("Rapid quote not found, getting the rapid quote first");
                // GetRapidQuote stores the new request id on the ProjectInfo, and the later
                // CreateAssemblyOperation reads it back through projectInfo.RapidQuoteRequestId.
                var quoteInfo = await GetRapidQuote(projectInfo);
                if (quoteInfo == null || quoteInfo.Violations.Any())
                {
                    Logger.Info("Rapid quote is not received or contains violations. Submit cancelled");
                    return;
                }

                // Violations in the quote response and violations from the design validator both
                // block the submit.
                var allViolations = await GetProjectViolations(projectInfo);
                if (allViolations.Any())
                {
                    Logger.Info("Project contains violations. Sumbit cancelled");
                    return;
                }
            }

            Logger.Info($"Galvaria commiting project {projectInfo.ProjectPath}...");
            var commitId = this.CommitProject(projectInfo, "Galvaria commit");
            var projectId = GetBelrozaProjectId(projectInfo);
            Logger.Info($"Project commit ID received: {commitId}");
            if (!string.IsNullOrEmpty(commitId))
            {
                // The assembly ties together the quote request, the commit just pushed and the
                // encoded project id.
                var createAssemblyOperation = new CreateAssemblyOperation(projectInfo.RapidQuoteRequestId, commitId, projectId);
                var assemblyOperationResult = await createAssemblyOperation.ExecuteAsync();
                var manAssemblyResult = assemblyOperationResult?.ManCreateAssembly;
                if (!string.IsNullOrEmpty(manAssemblyResult?.Assembly?.Id))
                {
                    var assemblyId = manAssemblyResult.Assembly.Id;
                    Logger.Info($"Assembly response received, Assembly ID: {assemblyId}");
                    // The order uses the board count stored on the project, set through
                    // SetBoardsCount.
                    var createOrderOperation = new CreateOrderOperation(projectInfo.BoardCount, assemblyId);
                    var createOrderOperationResult = await createOrderOperation.ExecuteAsync();
                    var manOrderResult = createOrderOperationResult?.ManCreateOrder;
                    var orderId = manOrderResult?.Order?.Id;                    
                    if (orderId != null)
                    {
                        Logger.Info($"Order response received, Order ID: {orderId}");
                        var checkoutUrl = manOrderResult.Order.CheckoutUrl;
                        Logger.Info($"Galvaria checkout URL: {checkoutUrl}");
                        if (!string.IsNullOrEmpty(checkoutUrl))
                        {
                            ProcessHelper.SafeStartProcess(checkoutUrl);
                        }
                    }
                }
            }
        }

        public IProjectInfo GetProjectInfo(IProject project)
        {
            return projectInfoProviderService.GetProjectInfo(project);
        }

        /// <summary>
        /// This setter and the two that follow cast to the concrete ProjectInfo, so any other
        /// IProjectInfo implementation throws InvalidCastException.
        /// </summary>
        public void SetBoardsCount(IProjectInfo projectInfo, int count)
        {
            ((ProjectInfo)projectInfo).BoardCount = count;
        }

        /// <summary>
        /// Stores the quote request id that SubmitOrder needs and the BOM issues URL that
        /// GetBomIssuesUrl returns.
        /// </summary>
        public void SetRapidQuoteRequestInfo(IProjectInfo projectInfo, IRapidQuoteResponse quoteResponse)
        {
            var project = (ProjectInfo)projectInfo;
            project.RapidQuoteRequestId = quoteResponse.RapidQuoteRequestId;
            project.RapidQuoteBomIssuesUrl = quoteResponse.BomViolationsUrl;
        }

        public void SetProjectDesignData(IProjectInfo projectInfo, IProjectDesignData projectDesignData)
        {
            ((ProjectInfo)projectInfo).ProjectDesignData = projectDesignData;
        }

        /// <summary>
        /// Returns "mm" only when the PCB document is already loaded and its display unit is not
        /// imperial. A missing path or server, an unloaded or unloadable board, or a
        /// NullReferenceException all give "mil".
        /// </summary>
        public string GetCurrentProjectUnitSystem(IProjectInfo projectInfo)
        {
            try
            {
                if (!string.IsNullOrEmpty(projectInfo.PCBBoardDocumentPath) && PCB.GlobalVars.PCBServer != null)
                {
                    if (IsSourceDocumentIsLoaded(projectInfo?.PCBBoardDocumentPath))
                    {
                        IPCB_Board board = IPCB_ServerInterfaceHelper.LoadPCBBoardByPath(PCB.GlobalVars.PCBServer, projectInfo.PCBBoardDocumentPath);
                        return board == null ? "mil" : (IPCB_BoardHelper.GetState_DisplayUnit(board) == TUnit.eImperial ? "mil" : "mm");
                    }
                }
            }
            catch (NullReferenceException) { }
            return "mil";
        }

        /// <summary>
        /// True when the PCB or the active BOM document's modified date differs from the one
        /// recorded by the last SynchronizeStates; a NullReferenceException counts as unchanged.
        /// </summary>
        public bool IsProjectStateChanged(IProjectInfo projectInfo)
        {
            try
            {
                if (IsDocumentChanged(projectInfo.PCBBoardDocumentPath, projectInfo.LastModifiedPcbDate))
                {
                    return true;
                }
                if (IsDocumentChanged(projectInfo.ActiveBOMDocumentPath, projectInfo.LastModifiedBomDate))
                {
                    return true;
                }
            }
            catch (NullReferenceException) { }
            return false;
        }

        private void SynchronizeStates(IProjectInfo projectInfo)
        {
            // Records both documents' current modified dates on the project; unloaded documents
            // record zero.
            var info = ((ProjectInfo)projectInfo);
            info.LastModifiedPcbDate = GetCurrentState(projectInfo.PCBBoardDocumentPath);
            info.LastModifiedBomDate = GetCurrentState(projectInfo.ActiveBOMDocumentPath);
        }

        /// <summary>
        /// Reads the modified date from the server document behind a loaded workspace document. An
        /// empty path, an unloaded document, or any missing link in project, document or server
        /// document gives zero.
        /// </summary>
        private double GetCurrentState(string path)
        {
            if(!string.IsNullOrEmpty(path) && IsSourceDocumentIsLoaded(path))
            {
                var project = DxpHelper.GetProjectByFilePath(path);
                var document = project == null ? null : IProjectHelper.DM_GetDocumentFromPath(project, path);
                var serverDocument = document == null ? null : IDocumentHelper.DM_ServerDocument(document);
                return serverDocument?.GetDocumentModifiedDate() ?? 0;
            }
            return 0;
        }

        /// <summary>
        /// double.Epsilon is the smallest positive double, so any difference at all counts as a
        /// change. Example: stored 0 and an unloaded document's 0 give false, but a stored date for
        /// a document that has since been closed gives true.
        /// </summary>
        private bool IsDocumentChanged(string path, double lastModifiedDate)
        {
            return Math.Abs(GetCurrentState(path) - lastModifiedDate) > double.Epsilon;
        }

        public bool IsSourceDocumentIsLoaded(IProjectInfo projectInfo) => IsSourceDocumentIsLoaded(projectInfo?.PCBBoardDocumentPath);

        /// <summary>
        /// Returns false for an empty path, an unknown project or document, or any exception raised
        /// during the lookup.
        /// </summary>
        private bool IsSourceDocumentIsLoaded(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;

            try
            {
                var project = DxpHelper.GetProjectByFilePath(path);
                var document = project == null ? null : IProjectHelper.DM_GetDocumentFromPath(project, path);
                return document == null ? false : document.DM_DocumentIsLoaded();
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Sends one analytics feature per violation group, plus one for BOM issues when flagged,
        /// each under the "Violations" class. Names are stripped of every run of characters outside
        /// ASCII letters, digits and underscore, so "BOM Issues!" becomes "BOMIssues". Groups with
        /// the same description are reported once each.
        /// </summary>
        public void ReportViolations(IProjectInfo projectInfo, IViolationInfo[] violations, bool hasBomViolations)
        {
            var removeInvalidCharsRegex = new Regex("[^a-zA-Z0-9_]+");
            if (hasBomViolations)
            {
                var bomReportClass = removeInvalidCharsRegex.Replace(Resources.BomIssueName, string.Empty);
                ReportFeature(bomReportClass ?? "", ViolationReportClass);
            }
            foreach (var group in violations)
            {
                var reportClass = removeInvalidCharsRegex.Replace(group.Description, string.Empty);
                ReportFeature(reportClass ?? "", ViolationReportClass);
            }
        }

        /// <summary>
        /// Refreshes the project's stored document paths, passing true to the provider, before
        /// loading the PCB document, so the load uses the current board path.
        /// </summary>
        public (IDocument WorkspaceDoc, IServerDocument ServerDocument) TryActualizeProjectDocumentPath(IProjectInfo projectInfo)
        {
            var project = DxpHelper.GetProjectByPath(projectInfo.ProjectPath);
            projectInfoProviderService.FillProjectDocumentsPath(project, projectInfo, true);
            return DxpHelper.LoadServerDocument(projectInfo.PCBBoardDocumentPath);
        }

        public string GetBomIssuesUrl(IProjectInfo projectInfo)
        {
            // A null project gets a blank page address; otherwise the URL stored by the last quote
            // is returned, which may be null before any quote.
            if (projectInfo == null) return "about:blank";
            
            return ((ProjectInfo)projectInfo).RapidQuoteBomIssuesUrl;
        }

        /// <summary>
        /// The violation's action closes over projectInfo and messenger, so clicking "check and
        /// fix" later opens the BOM issues view for that same project.
        /// </summary>
        public IViolationInfo CreateBomViolation(IProjectInfo projectInfo, IMessenger messenger)
        {
            return new ViolationInfo(Resources.BomIssues, Resources.BomIssueName, ViolationSeverity.Low)
            {
                ActionName = Resources.CheckAndFixAction,
                Action = () => ShowBomIssuesView(projectInfo, messenger) 
            };
        }

        /// <summary>
        /// ShowDialog blocks until the user closes the modal view, so GetRapidQuoteMessage goes out
        /// only after the BOM review is finished.
        /// </summary>
        public void ShowBomIssuesView(IProjectInfo projectInfo, IMessenger messenger)
        {
            ReportFeature("BOMReviewOpened");
            var view = new BomIssuesView(new BomIssuesViewModel(this, projectInfo));
            view.ShowDialog();
            messenger.Send(new GetRapidQuoteMessage(this));
        }

        /// <summary>
        /// Joins class and name with a dot when a class is given; with no analytics service nothing
        /// is sent.
        /// </summary>
        public void ReportFeature(string featureName, string featureClass = null)
        {
            analyticsMonitorService?.TrackFeature(string.IsNullOrEmpty(featureClass) ? featureName : featureClass + "." + featureName);
        }

        /// <summary>
        /// The options store is read only on the first call; after that the cached value is
        /// returned, including a cached false.
        /// </summary>
        public bool GetUserAgreeWithTermsOfService()
        {
            if (userAgreeWithTermsOfService == null)
            {
                userAgreeWithTermsOfService = GetUserAgreeWithTermsOfServiceImpl();
            }
            return userAgreeWithTermsOfService.Value;
        }

        /// <summary>
        /// Parses the stored text as a JSON boolean, so "true" gives true. A missing value,
        /// unparsable text or any exception gives false.
        /// </summary>
        private bool GetUserAgreeWithTermsOfServiceImpl()
        {
            try
            {
                var jsonValue = ReadSection("TermsOfService", "Agreement");
                if (!string.IsNullOrEmpty(jsonValue))
                {
                    var serializer = new DataContractJsonSerializer(typeof(bool));
                    using (var stream = new MemoryStream())
                    {
                        using var writer = new StreamWriter(stream);
                        writer.Write(jsonValue);
                        writer.Flush();
                        stream.Position = 0;
                        return (bool)serializer.ReadObject(stream);
                    }
                }
            }
            catch(Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Only a true answer is cached and written; passing false changes neither the cache nor
        /// the store. The cache is set before the write, so a failed write still leaves true for
        /// the rest of the process.
        /// </summary>
        public void SetUserAgreeWithTermsOfService(bool value)
        {
            try
            {
                if (value == true)
                {
                    userAgreeWithTermsOfService = value;
                    var serializer = new DataContractJsonSerializer(typeof(bool));
                    using (var mem = new MemoryStream())
                    {
                        // The value is serialised to JSON text, the same form
                        // GetUserAgreeWithTermsOfServiceImpl reads back.
                        serializer.WriteObject(mem, value);
                        mem.Position = 0;
                        var jsonValue = new StreamReader(mem).ReadToEnd();
                        WriteSection("TermsOfService", "Agreement", jsonValue);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reads from the "Galvaria" options area. Returns null when the value is absent.
        /// </summary>
        private string ReadSection(string sectionName, string parameterName)
        {
            IOptionsManager _optionsManager = IClientHelper.GetOptionsManager(DXP.GlobalVars.Client);
            IOptionsReader optionsReader = IOptionsManagerHelper.GetOptionsReader(_optionsManager, "Galvaria", null);
            string value = optionsReader.ReadString(sectionName, parameterName, null);

            return value;
        }

        /// <summary>
        /// Writes into the same "Galvaria" options area that ReadSection reads from.
        /// </summary>
        private void WriteSection(string sectionName, string parameterName, string parameterValue)
        {
            IOptionsManager _optionsManager = IClientHelper.GetOptionsManager(DXP.GlobalVars.Client);
            IOptionsWriter optionsWriter = IOptionsManagerHelper.GetOptionsWriter(_optionsManager, "Galvaria");
            optionsWriter.WriteString(sectionName, parameterName, parameterValue);
        }

        /// <summary>
        /// Checks are made in order. Shared projects need only a login. Then login is required for
        /// everyone. Free-documents or null projects are offered to go online. A project on the
        /// connected workspace is Connected. The remaining cases choose between MakeOnline,
        /// ConnectTo and CreateWorkspace, based on whether a workspace name or any connection is
        /// known.
        /// </summary>
        public ConnectionState GetConnectionState(IProjectInfo projectInfo)
        {
            if (projectInfo?.IsSharedWithMe == true)
            {
                return DxpHelper.IsLoggedIn ? ConnectionState.Connected : ConnectionState.LoginRequest;
            }
            if (!DxpHelper.IsLoggedIn)
            {
                return ConnectionState.LoginRequest;
            }

            var connections = GetAvailableWorkspaceConnections();
            var hasConnections = connections.Any();
            // The free-documents id is compared without regard to case; a project with no managed
            // GUID fails this test and continues.
            if (projectInfo == null || (projectInfo.ManagedProjectGUID?.Equals(DxpHelper.GetFreeDocumentsProjectId(), StringComparison.OrdinalIgnoreCase) ?? false))
            {
                return DxpHelper.IsConnectedToServer ? ConnectionState.OptionallyMakeOnline : (hasConnections ? ConnectionState.ConnectTo : ConnectionState.CreateWorkspace);
            }

            if (!string.IsNullOrEmpty(projectInfo.ServerGUID))
            {
                if (DxpHelper.IsConnectedToServer && DxpHelper.GetConnectedWorkspaceGuid().Equals(projectInfo.ServerGUID, StringComparison.OrdinalIgnoreCase))
                {
                    return ConnectionState.Connected;
                }

                var projectConnection = GetWorkspaceConnectionInfo(connections, projectInfo.ServerGUID);
                // Unknown and cloud workspaces both need a name to connect to; when none resolves,
                // the project is offered to go online. Known on-premise servers always give
                // ConnectTo.
                if (projectConnection == null || projectConnection.Type == WorkspaceConnectionType.Cloud)
                {
                    var workspaceName = DxpHelper.GetWorkspaceHRID(projectInfo.ServerGUID) ?? DxpHelper.GetFocusedProjectVaultHRID();
                    return workspaceName == null ? ConnectionState.MakeOnline : ConnectionState.ConnectTo;
                }
                return ConnectionState.ConnectTo;
            }

            return DxpHelper.IsConnectedToServer ? ConnectionState.MakeOnline : (hasConnections ? ConnectionState.ConnectTo : ConnectionState.CreateWorkspace);
        }

        public void ShowSignInDialog()
        {
            DxpHelper.ShowSignInDialog();
        }

        public void ShowSignUpDialog()
        {
            DxpHelper.ShowSignUpDialog();
        }

        public void OpenA365LearnMorePage()
        {
            DxpHelper.OpenA365LearnMorePage();
            ReportFeature("Clicked", "PoweredByGalvaria");
        }

        public void ViewTermsOfServicePage()
        {
            DxpHelper.ViewTermsOfServicePage();
        }

        public void ViewPrivatePolicyPage()
        {
            DxpHelper.ViewPrivatePolicyPage();
        }

        public IWebBrowserModel CreateWebBrowser(WindowsFormsHost host)
        {
            return new WebBrowserModel(host);
        }

        public void ShowCreateWorkspaceDialog()
        {
            DxpHelper.ShowCreateWorkspaceDialog();
        }

        public void LoginWithUI()
        {
            DxpHelper.LoginWithUI();
        }

        /// <summary>
        /// Case-insensitive match on connection Id; the first match wins, and null is returned when
        /// none match.
        /// </summary>
        private IWorkspaceConnectionInfo GetWorkspaceConnectionInfo(IList<IWorkspaceConnectionInfo> connections, string serverGuid)
        {
            return connections.FirstOrDefault(w => string.Equals(w.Id, serverGuid, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns an empty list until workspaces are loaded; otherwise on-premise servers come
        /// first, with no hosting URL, followed by cloud workspaces with theirs.
        /// </summary>
        public IList<IWorkspaceConnectionInfo> GetAvailableWorkspaceConnections()
        {
            var list = new List<IWorkspaceConnectionInfo>();
            if (DxpHelper.IsWorkspacesLoaded)
            {
                var onPremise = DxpHelper.GetAfsServers().Select(a => new WorkspaceConnectionInfo(a.GetHRID(), a.GetVaultGUID(), WorkspaceConnectionType.OnPremise, null));
                var cloud = DxpHelper.GetCloudWorkspaces().Select(c => new WorkspaceConnectionInfo(c.GetName(), c.GetSpaceSubscriptionGuid(), WorkspaceConnectionType.Cloud, c.GetHostingUrl()));

                list.AddRange(onPremise);
                list.AddRange(cloud);
            }
            return list;
        }

        /// <summary>
        /// A null connection is ignored here and in LoginOnPremServer.
        /// </summary>
        public void LoginToWorkspace(IWorkspaceConnectionInfo connection)
        {
            if (connection == null) return;

            EDP.Utils.LoginToWorkspace(connection.Id);
        }

        public void LoginOnPremServer(IWorkspaceConnectionInfo connection)
        {
            if (connection == null) return;

            DxpHelper.LoginOnPremServer(connection);
        }

        /// <summary>
        /// The connection is marked Cloud only for a workspace GUID on a project not shared with
        /// the user, and Unknown otherwise. The name falls back to the focused project's vault
        /// name, and the hosting URL is left empty.
        /// </summary>
        public IWorkspaceConnectionInfo CreateWorkspaceConnection(IProjectInfo projectInfo)
        {
            var currentGuid = projectInfo.ServerGUID;
            var connectionType = DxpHelper.GetIsWorkspace(currentGuid) && projectInfo != null && !projectInfo.IsSharedWithMe ? WorkspaceConnectionType.Cloud : WorkspaceConnectionType.Unknown;
            return new WorkspaceConnectionInfo(DxpHelper.GetWorkspaceHRID(currentGuid)?? DxpHelper.GetFocusedProjectVaultHRID(), currentGuid, connectionType, string.Empty);
        }

        public void ShowMakeAvailableOnlineDialog(WorkspaceConnectionType workspaceConnectionType)
        {
            DxpHelper.ShowMakeAvailableOnlineDialog(workspaceConnectionType);
        }

        public bool IsCurrentConnectionWorkspace()
        {
            return DxpHelper.IsCurrentConnectionWorkspace();
        }

        public string GetConnectedWorkspaceGuid()
        {
            return DxpHelper.GetConnectedWorkspaceGuid();
        }

        public void OpenAllOrdersPage()
        {
            DxpHelper.OpenAllOrdersPage();
        }

        /// <summary>
        /// Opens the order's checkout URL only when one is present.
        /// </summary>
        public void OpenOrderInfo(ISubmittedOrder order)
        {
            if (!string.IsNullOrEmpty(order.CheckoutUrl))
            {
                ProcessHelper.SafeStartProcess(order.CheckoutUrl);
            }
        }
    }
}
