/*
 * Gathers manufacturing data about one PCB board document and reports when that document or its
 * display units change. GetPcbDesignData runs on the host dispatcher and builds one design-data
 * object in a fixed order: a board-info entity first, then board size, design specs, layer stack
 * and component statistics, and finally DTOs of everything collected. GetUnitPreferences turns the
 * board's display unit into length preferences and remembers that unit. A one-second timer
 * compares the document's modified date and display unit with the last values seen and raises
 * PcbDesignDataChanged or UnitPreferencesChanged. BeginIgnoreDocumentChangesScope suspends the
 * modification check while callers edit the document.
 */
using Melnotro.ActiveManufacturing.DesignData;
using Melnotro.ActiveManufacturing.Libraries;
using Melnotro.ActiveManufacturing.Plugin.DxpIntegration;
using Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb;
using Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives;
using Melnotro.Data.Dimensional;
using EDP;
using PCB;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Transactions;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.LayerStackLibrary;
using Melnotro.Data.XLibraries.MaterialLibrary;
using Melnotro.Data.XLibraries.Sdk;

namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration
{
    /// <summary>
    /// Implements IAmfDesignDataProvider over one board document; disposing it stops the
    /// change-polling timer.
    /// </summary>
    internal class AmfDesignDataProvider : IAmfDesignDataProvider
    {
        public AmfDesignDataProvider(AmfDxpModule dxpModule, AmfProjectDocument projectDocument,
            IMelnotroAmfLibraryProvider amfLibraryProvider, IXLibSdkAdapterFactory xlibSdkAdapterFactory)
        {
            this.dxpModule = dxpModule;
            this.projectDocument = projectDocument;
            this.amfLibraryProvider = amfLibraryProvider;
            this.xlibSdkAdapterFactory = xlibSdkAdapterFactory;

            // Construction fails fast: both the PCB server module and the board opened from the
            // project document's file must exist, otherwise an exception is thrown before the
            // timer is created.
            pcbServer = DXP.IClientHelper.GetServerModuleByName(dxpModule.Client, "PCB") as IPCB_ServerInterface;
            if (pcbServer == null)
                throw new Exception("PCB module is not available");

            pcbBoard = IPCB_ServerInterfaceHelper.GetPCBBoardByPath(pcbServer, projectDocument.DocumentInfo.Document.GetFileName());
            if (pcbBoard == null)
                throw new Exception("PCB board is not available");

            // Entering the outer scope sets ignoreModification so timer ticks skip their checks;
            // the first callback, when invoked, re-reads the document's modified date as the new
            // baseline and clears the flag, so edits made while ignoring do not raise
            // PcbDesignDataChanged afterwards.
            ignoreModificationScopeManager = new NestedScopeManager<NestedScope>(scope =>
            {
                lastCheckedModificationTimestamp = projectDocument.DocumentInfo?.Document?.GetDocumentModifiedDate() ?? default(double);
                ignoreModification = false;
            }, null, null, outerScopeEnterAction: scope => { ignoreModification = true; });
            // The interval serves as both due time and period, so the first check runs about one
            // second after construction; until then lastCheckedModificationTimestamp is 0 and
            // lastPcbUnit is null, so the first tick normally raises both change events.
            modificationCheckTimer = new Timer(ModificationCheckTimer_Tick, null, ModificationCheckInterval, ModificationCheckInterval);
        }

        public void Dispose()
        {
            // The timer is stopped first so no further polling ticks start; the SDK adapter
            // factory is disposed only if it implements IDisposable.
            modificationCheckTimer.Dispose();
            (xlibSdkAdapterFactory as IDisposable)?.Dispose();
        }

        /// <summary>
        /// Also records the current display unit in lastPcbUnit, which CheckDimUnitsChange uses as
        /// its baseline.
        /// </summary>
        public IDimPreferences GetUnitPreferences()
        {
            lastPcbUnit = pcbBoard?.GetState_DisplayUnit() ?? TUnit.eImperial;
            // Any unit other than imperial is treated as metric: eImperial maps to mils,
            // everything else to millimetres; a null board falls back to imperial.
            LengthUnit xLibLengthUnit = lastPcbUnit == TUnit.eImperial ? LengthUnit.Mil : LengthUnit.Millimetre;
            IDimUnit localUnit = DimUnitRepository.Units[(DimUnitId)xLibLengthUnit];

            // Starts from a copy of the global preferences when they exist, so only the length
            // entry differs from what the rest of the application uses.
            var result = DimPreferences.Current != null ? new DimPreferences(DimPreferences.Current) : DimPreferences.CreateAsIsUnitAutoPrecisionPreferences();
            result.System = localUnit.System;
            DimUnitPreferences origUnitPreferences = result.UnitPreferences.Dictionary.GetOrDefault(Dimension.Length);
            DimUnitPreferences newUnitPreferences = origUnitPreferences != null ? new DimUnitPreferences(origUnitPreferences) : new DimUnitPreferences(Dimension.Length);
            newUnitPreferences.DimUnitId = localUnit.Id;
            // Auto unit selection is turned off so lengths stay in the board's own unit instead of
            // being rescaled, and both systems get fixed precision digits from
            // PcbPrecisionProvider.
            newUnitPreferences.AutoUnitSelection = false;
            newUnitPreferences.System = localUnit.System;
            newUnitPreferences.AutoPrecisions[UnitSystem.Imperial] = new DimUnitAutoPrecision(DimUnitAutoPrecisionType.Fixed, PcbPrecisionProvider.ImperialDigits);
            newUnitPreferences.AutoPrecisions[UnitSystem.Metric] = new DimUnitAutoPrecision(DimUnitAutoPrecisionType.Fixed, PcbPrecisionProvider.MetricDigits);

            // The existing length entry is removed before the new one is added, so the collection
            // holds a single length entry.
            result.UnitPreferences.RemoveByKey(Dimension.Length);
            result.UnitPreferences.Add(newUnitPreferences);
            return result;
        }

        public async Task<IAmfPcbDesignData> GetPcbDesignData(CancellationToken cancellationToken = default)
        {
            // The whole build runs through the module dispatcher at Background priority, so all
            // board and layer-stack SDK calls happen on that dispatcher's thread.
            return await dxpModule.Dispatcher.Invoke(async () =>
            {
                IPCB_ManufacturingInfoProvider amfInfoProvider = pcbBoard as IPCB_ManufacturingInfoProvider;
                if (amfInfoProvider == null)
                    throw new Exception("IPCB_ManufacturingInfoProvider is not available");

                IAmfLibrary amfLibrary = await amfLibraryProvider.Get();
                AmfPcbDesignData designData = new AmfPcbDesignData();

                // The board-info entity must be added before the Fill methods run, because
                // FillBoardInfo and FillLayersInfo look it up with OfType<IAmfPcbInfo>().First()
                // and would throw on an empty list.
                var pcbInfo = amfLibrary.StrongTypeProvider.CreateEntity<AmfPcbInfo>();
                designData.DesignData.Add(pcbInfo);

                IPCB_ManufacturingInfo manufacturingInfo = await IPCB_ManufacturingInfoProviderHelper.GetManufacturingInfoAsync(amfInfoProvider).RunTask();

                FillBoardInfo(manufacturingInfo, designData, amfLibrary);
                FillClearanceInfo(manufacturingInfo, designData, amfLibrary);
                FillLayersInfo(designData, amfLibrary);
                FillComponentsInfo(designData, amfLibrary);

                // DesignName is read only after FillBoardInfo has set the name, and the DTOs are
                // built last so they cover every entity the Fill methods added.
                designData.DesignName = pcbInfo.Name;
                designData.DesignDataDto.AddRange(designData.DesignData.Select(x => x.ToDto()));
                return designData;
            }, System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Raised from the polling timer when the document's modified date differs from the last
        /// recorded value.
        /// </summary>
        public event EventHandler PcbDesignDataChanged;

        protected void OnPcbDesigndDataChanged()
        {
            PcbDesignDataChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised from the polling timer when the board's display unit differs from the unit last
        /// seen by GetUnitPreferences or a previous check.
        /// </summary>
        public event EventHandler UnitPreferencesChanged;

        protected void OnUnitPreferencesChanged()
        {
            UnitPreferencesChanged?.Invoke(this, EventArgs.Empty);
        }

        private void FillBoardInfo(IPCB_ManufacturingInfo manufacturingInfo, AmfPcbDesignData designData, IAmfLibrary amfLibrary)
        {
            IAmfPcbInfo pcbInfo = designData.DesignData.OfType<IAmfPcbInfo>().First();
            IPCB_ManufacturingInfo_Board boardInfo = manufacturingInfo.GetBoardInfo();

            // Width and height come from board coordinates converted to mils, so these values are
            // always in mils whatever the display unit.
            pcbInfo.Name = Path.GetFileNameWithoutExtension(pcbBoard.GetState_FileName());
            pcbInfo.Width = new LengthValue(boardInfo.GetWidth().CoordToMils(), LengthUnit.Mil);
            pcbInfo.Height = new LengthValue(boardInfo.GetHeight().CoordToMils(), LengthUnit.Mil);
            pcbInfo.IsRigidFlex = boardInfo.GetIsRigidFlexBoard();
        }

        private void FillClearanceInfo(IPCB_ManufacturingInfo manufacturingInfo, AmfPcbDesignData designData, IAmfLibrary amfLibrary)
        {
            // The design-spec list is converted into a platform entity list by the adapter
            // factory, then each item is resolved into a strongly typed spec entity; ToList
            // evaluates the conversion once, before adding.
            IEnumerable<IAmfDesignSpecItemBase> specItems = xlibSdkAdapterFactory.ImportObject<IXLibReadOnlyList, IReadOnlyList<IEntity>>(manufacturingInfo.GetDesignSpecs())
                .Select(x => amfLibrary.StrongTypeProvider.GetEntity<IAmfDesignSpecItemBase>(x)).ToList();
            designData.DesignData.AddRange(specItems);
        }

        private void FillLayersInfo(AmfPcbDesignData designData, IAmfLibrary amfLibrary)
        {
            // The layer stack manager server may not be running yet; it is started once and looked
            // up again, and a second miss throws.
            ILayerStackManager module = DXP.IClientHelper.GetServerModuleByName(dxpModule.Client, "LayerStackManager") as ILayerStackManager;
            if (module == null)
            {
                dxpModule.Client.StartServer("LayerStackManager");
                module = DXP.IClientHelper.GetServerModuleByName(dxpModule.Client, "LayerStackManager") as ILayerStackManager;
                if (module == null)
                    throw new Exception("LSM module is not available");
            }

            // A fresh layer-stack document is loaded from the board's file, so the stackup
            // reflects the saved board file.
            ILayerStackDocument doc = module.CreateDocument();
            doc.LoadFromPcb(pcbBoard.GetState_FileName());

            ILsmSdkStackup stackup = doc.GetState_Stackup();
            // The board layer stack is preferred; if none has that type the first stack is used,
            // and a board with no stacks throws.
            ILsmSdkLayerStack lsmStack = stackup.GetState_Stacks().AsEnumerable().Where(x => x.GetState_Type() == TLayerStackType.eBoardLayerStack).FirstOrDefault();
            if (lsmStack == null)
                lsmStack = stackup.GetState_Stacks().AsEnumerable().FirstOrDefault();
            if (lsmStack == null)
                throw new Exception("Board does not contain any layer stack");

            IAmfPcbInfo pcbInfo = designData.DesignData.OfType<IAmfPcbInfo>().First();
            // Only physical and overlay layers become AmfPcbLayer entities; other layer kinds are
            // skipped, and each kept layer is also referenced from the board info in stack order.
            foreach (ILsmSdkLayer lsmLayerItem in lsmStack.GetState_Layers().AsEnumerable())
            {
                IEntity platformSdkLayer = xlibSdkAdapterFactory.ImportObject<ILsmSdkLayer, IEntity>(lsmLayerItem);

                var lsmLayer = amfLibrary.StrongTypeProvider.GetEntity<IAbstractLayer>(platformSdkLayer);
                var physicalLayer = lsmLayer as IPhysicalLayer;
                // Physical layers carry their material name and thickness from the stack.
                if (physicalLayer != null)
                {
                    var layer = amfLibrary.StrongTypeProvider.CreateEntity<AmfPcbLayer>();
                    layer.Name = platformSdkLayer.DisplayName;
                    layer.LayerType = GetDesignSpecLayerType(lsmLayer);
                    layer.MaterialName = physicalLayer.Material;
                    layer.Thickness = physicalLayer.Thickness;
                    layer.Material = GetMaterialReference(lsmLayer);
                    designData.DesignData.Add(layer);
                    pcbInfo.Layers.Add(new EntityReference<IAmfPcbLayer>(layer));
                }
                else
                {
                    var overlayLayer = lsmLayer as IOverlayLayer;
                    if (overlayLayer != null)
                    {
                        var layer = amfLibrary.StrongTypeProvider.CreateEntity<AmfPcbLayer>();
                        layer.Name = platformSdkLayer.DisplayName;
                        layer.LayerType = GetDesignSpecLayerType(lsmLayer);
                        // Overlay layers get zero thickness so they add nothing to the board
                        // thickness, and an empty material name when the overlay has no material.
                        layer.MaterialName = overlayLayer.Material?.ToString() ?? string.Empty;
                        layer.Thickness = LengthValue.Zero;
                        layer.Material = GetMaterialReference(lsmLayer);
                        designData.DesignData.Add(layer);
                        pcbInfo.Layers.Add(new EntityReference<IAmfPcbLayer>(layer));
                    }
                }
            }

            IEnumerable<IAmfPcbLayer> items = designData.DesignData.OfType<IAmfPcbLayer>();
            // Counts foil layers and sums layer thicknesses from 0 mm; for example foil 0.035 mm,
            // core 1.5 mm, foil 0.035 mm and an overlay give ElectricalLayersCount 2 and Thickness
            // 1.57 mm.
            pcbInfo.ElectricalLayersCount = items.Where(x => x.LayerType == EAmfPcbLayerType.Foil).Count();
            pcbInfo.Thickness = items.Aggregate(new LengthValue(0, LengthUnit.Millimetre), (a, layer) => a + layer.Thickness);
        }

        private void FillComponentsInfo(AmfPcbDesignData designData, IAmfLibrary amfLibrary)
        {
            // The stopwatch only feeds the debug timing line below.
            Stopwatch stw = new Stopwatch();
            stw.Start();

            // main application logic (use pcb SDK access)
            AmfPcbComponentsInfo componentsInfo = amfLibrary.StrongTypeProvider.CreateEntity<AmfPcbComponentsInfo>();
            // The context wraps the board for component access and is disposed as soon as the
            // statistics are computed.
            using (var pcbContext = new PcbContext(pcbServer, pcbBoard, dxpModule.SynchronizationContext))
            {
                // Only BOM components with a non-empty part number and at least one pad are
                // counted; every statistic below derives from this list.
                List<PcbComponent> components = pcbContext.Board.Components.Where(x => x.IsBomComponent() && !string.IsNullOrEmpty(x.PartNumber) && x.HasPads).ToList();
                List<string> uniquePartNumbers = components.Select(x => x.PartNumber).Distinct().ToList();
                List<string> uniqueFootprints = components.Select(x => x.Footprint).Distinct().ToList();

                List<PcbComponent> smtComponents = components.Where(x => x.IsSMT).ToList();
                List<string> smtUniquePartNumbers = smtComponents.Select(x => x.PartNumber).Distinct().ToList();
                List<string> smtUniqueFootprints = smtComponents.Select(x => x.Footprint).Distinct().ToList();
                // The SMT and BGA subsets repeat the same distinct-value counts over their own
                // components, plus the set of layers they sit on.
                List<PcbLayer> smtUniqueLayers = smtComponents.Select(x => x.Layer).Distinct().ToList();

                List<PcbComponent> bgaComponents = components.Where(x => x.IsBGA).ToList();
                List<string> bgaUniquePartNumbers = bgaComponents.Select(x => x.PartNumber).Distinct().ToList();
                List<string> bgaUniqueFootprints = bgaComponents.Select(x => x.Footprint).Distinct().ToList();
                List<PcbLayer> bgaUniqueLayers = bgaComponents.Select(x => x.Layer).Distinct().ToList();

                componentsInfo.ComponentsCount = components.Count;
                // Pad totals sum each component's pad count; BGA components get no pad total.
                componentsInfo.PadsCount = components.Aggregate(0, (a, x) => a + x.Pads.Count());
                componentsInfo.UniquePartNumbersCount = uniquePartNumbers.Count;
                componentsInfo.UniqueFootprintsCount = uniqueFootprints.Count;

                componentsInfo.SMTComponentsCount = smtComponents.Count;
                componentsInfo.SMTPadsCount = smtComponents.Aggregate(0, (a, x) => a + x.Pads.Count());
                componentsInfo.SMTUniquePartNumbersCount = smtUniquePartNumbers.Count;
                componentsInfo.SMTUniqueFootprintsCount = smtUniqueFootprints.Count;
                // Double-sided means more than one distinct layer: SMT parts on top and bottom
                // give true, all on top give false, and no SMT parts give 0 layers and false.
                componentsInfo.SMTDoubleSide = smtUniqueLayers.Count > 1;

                componentsInfo.BGAComponentsCount = bgaComponents.Count;
                componentsInfo.BGAUniquePartNumbersCount = bgaUniquePartNumbers.Count;
                componentsInfo.BGAUniqueFootprintsCount = bgaUniqueFootprints.Count;
                componentsInfo.BGADoubleSide = bgaUniqueLayers.Count > 1;
            }
            stw.Stop();

            Debug.WriteLine($"Components collection : {stw.ElapsedMilliseconds} ms");
            designData.DesignData.Add(componentsInfo);
        }

        /// <summary>
        /// Returns null when the layer's Material property is not a reference to a PCB layer
        /// material, because the as cast yields null.
        /// </summary>
        private IEntityReference<IPcbLayerMaterial> GetMaterialReference(IAbstractLayer lsmLayer)
        {
            return lsmLayer.Properties["Material"] as IEntityReference<IPcbLayerMaterial>;
        }

        /// <summary>
        /// Checks run in this order and the first matching interface decides the type; layers
        /// matching none are reported as Other.
        /// </summary>
        private EAmfPcbLayerType GetDesignSpecLayerType(IAbstractLayer lsmLayer)
        {
            if (lsmLayer is IOverlayLayer)
            {
                return EAmfPcbLayerType.Silkscreen;
            }
            else if (lsmLayer is ISolderMaskLayer)
            {
                return EAmfPcbLayerType.Soldermask;
            }
            else if (lsmLayer is ICopperPlatingLayer)
            {
                return EAmfPcbLayerType.Finishing;
            }
            else if (lsmLayer is IFoilLayer)
            {
                return EAmfPcbLayerType.Foil;
            }
            else if (lsmLayer is IPrepregLayer)
            {
                return EAmfPcbLayerType.Prepreg;
            }
            else if (lsmLayer is ICoreLayer)
            {
                return EAmfPcbLayerType.Core;
            }

            return EAmfPcbLayerType.Other;
        }

        /// <summary>
        /// Skips the tick while changes are being ignored or while a previous tick is still
        /// running, since ticks come from thread-pool threads.
        /// </summary>
        private void ModificationCheckTimer_Tick(object dummy)
        {
            if (ignoreModification || modificationCheckTimerExecuting)
                return;

            modificationCheckTimerExecuting = true;

            try
            {
                // Both checks run through the module's synchronization context; the document check
                // comes first, then the unit check.
                dxpModule.SynchronizationContext.Invoke(() =>
                {
                    CheckDocumentModification();
                    CheckDimUnitsChange();
                });
            }
            catch
            {
                // ignored
            }
            finally
            {
                // Cleared in finally so a failing tick cannot block all later ticks.
                modificationCheckTimerExecuting = false;
            }
        }

        private void CheckDocumentModification()
        {
            // Any change of the double modified date, in either direction, counts as a
            // modification.
            double documentModifiedDate = projectDocument.DocumentInfo.Document.GetDocumentModifiedDate();

            if (documentModifiedDate != lastCheckedModificationTimestamp)
            {
                // The baseline is updated before the event is raised, so a later tick does not
                // report the same change twice.
                lastCheckedModificationTimestamp = documentModifiedDate;
                OnPcbDesigndDataChanged();
            }
        }

        private void CheckDimUnitsChange()
        {
            // Uses the same imperial fallback as GetUnitPreferences, so a null board compares as
            // imperial.
            TUnit samplingPcbUnit = pcbBoard?.GetState_DisplayUnit() ?? TUnit.eImperial;
            if (samplingPcbUnit != lastPcbUnit)
            {
                lastPcbUnit = samplingPcbUnit;
                OnUnitPreferencesChanged();
            }
        }

        /// <summary>
        /// Returns a disposable scope from the nested scope manager; nested calls share one outer
        /// scope, which sets the ignore flag for ticks.
        /// </summary>
        public IDisposable BeginIgnoreDocumentChangesScope()
        {
            return ignoreModificationScopeManager.NewScope();
        }

        /// <summary>
        /// Polling period in milliseconds for the document and unit checks.
        /// </summary>
        private const int ModificationCheckInterval = 1000;

        private readonly AmfDxpModule dxpModule;
        private readonly AmfProjectDocument projectDocument;
        private readonly IMelnotroAmfLibraryProvider amfLibraryProvider;
        private readonly IXLibSdkAdapterFactory xlibSdkAdapterFactory;

        private readonly IPCB_ServerInterface pcbServer;
        private readonly IPCB_Board pcbBoard;
        private readonly Timer modificationCheckTimer;
        /// <summary>
        /// Modified date last accepted as seen; 0 until the first check or the end of an ignore
        /// scope.
        /// </summary>
        private double lastCheckedModificationTimestamp;
        private bool ignoreModification;
        /// <summary>
        /// Nullable so the first comparison after construction differs from any real unit unless
        /// GetUnitPreferences ran first.
        /// </summary>
        private TUnit? lastPcbUnit;
        /// <summary>
        /// Re-entry guard for ModificationCheckTimer_Tick.
        /// </summary>
        private bool modificationCheckTimerExecuting;
        private readonly NestedScopeManager<NestedScope> ignoreModificationScopeManager;
    }
}
