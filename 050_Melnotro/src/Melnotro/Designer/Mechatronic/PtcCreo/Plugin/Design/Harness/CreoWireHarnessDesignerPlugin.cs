/*
 * Finds or builds the harness that connector work in a Creo assembly runs against. There are two
 * flows. The legacy flow keeps the harness directly in the top assembly and adds default datums
 * only on first setup. The ASM flow requires the harness to sit under its own cabling subassembly.
 * When none is found, it runs a UI macro and fits the new assembly into the top assembly, then
 * resolves again. HarnessAssemblyContext is the shared result: it searches the component tree
 * depth first, falls back to top-level harnesses, and can create one. NewCreoAsmHarnessFlow
 * remembers whether it created an assembly, so ResolveOrCreate must run before
 * InitializeDefaultGeometry.
 */
using System;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    /// <summary>
    /// Harness flow that accepts whatever HarnessAssemblyContext.Resolve finds, including a harness
    /// placed directly in the top assembly.
    /// </summary>
    internal sealed class LegacyCreoHarnessFlow
    {
        private readonly IErrorHandlingService errorHandlingService;

        public LegacyCreoHarnessFlow(IErrorHandlingService errorHandlingService)
        {
            this.errorHandlingService = errorHandlingService;
        }

        /// <summary>
        /// Resolves once without creating, so the out flag reports whether any harness existed. For
        /// example, a top assembly with no harness yields isFirstTimeSetup true, and the second
        /// pass returns a context with WasCreated true. The result can still be null if
        /// CreateHarness returns null.
        /// </summary>
        public HarnessAssemblyContext ResolveOrCreate(ProAssembly assembly, string harnessName, out bool isFirstTimeSetup)
        {
            var context = HarnessAssemblyContext.Resolve(assembly, createIfMissing: false, harnessName, errorHandlingService);
            isFirstTimeSetup = context == null;

            if (context == null)
            {
                context = HarnessAssemblyContext.Resolve(assembly, createIfMissing: true, harnessName, errorHandlingService);
            }

            return context;
        }

        /// <summary>
        /// Expects the flag from ResolveOrCreate; reapplying to an existing harness leaves its
        /// geometry untouched.
        /// </summary>
        public void InitializeDefaultGeometry(ProHarness harness, bool isFirstTimeSetup)
        {
            if (!isFirstTimeSetup)
            {
                return;
            }

            DatumPlaneFeatures.CreateDefaultReferenceGeometry(harness, "RIGHT", "FRONT", "TOP", "DEF_CS");
        }
    }

    internal sealed class NewCreoAsmHarnessFlow
    {
        /// <summary>
        /// Creo UI command macro run by CreateHarnessAssembly; afterwards the active window is
        /// expected to show the newly created assembly.
        /// </summary>
        private const string CreateHarnessAssemblyAndCablingDataMacro =
            "~Command `ProCmdModelNew`;" +
            "~Select `new` `Type` 1 `Assembly`;" +
            "~Select `new` `RadioGroup9` 1 `Harness`;" +
            "~Activate `new` `OK`;" +
            "~Activate `main_dlg_cur` `page_Applications_control_btn` 1;" +
            "~Command `ProCmdUtilAppCable` 1;" +
            "~Activate `main_dlg_cur` `page_Cabling_control_btn` 1;" +
            "~Command `ProCmdCblCableDataTool`;" +
            "~Activate `Odui_Dlg_00` `stdbtn_1`;";

        private readonly IErrorHandlingService errorHandlingService;
        private readonly Version creoVersion;
        /// <summary>
        /// Set only at the end of a successful CreateHarnessAssembly and never cleared, so it stays
        /// true for the rest of this instance's life.
        /// </summary>
        private bool createdHarnessAssembly;

        public NewCreoAsmHarnessFlow(IErrorHandlingService errorHandlingService, Version creoVersion)
        {
            this.errorHandlingService = errorHandlingService;
            this.creoVersion = creoVersion;
        }

        public string Name => "Creo12Asm";

        public System.Collections.Generic.IDictionary<string, string> ConnectorNameMap => null;

        public bool HarnessCreatedThisApply => createdHarnessAssembly;

        /// <summary>
        /// Unlike the legacy flow, a resolved harness counts only when it is reached through a
        /// component path and its cabling assembly differs from the top assembly; a harness lying
        /// directly in the top assembly triggers creation. A null creation result becomes an
        /// exception here, while the exceptions CreateHarnessAssembly raises itself pass through
        /// unchanged.
        /// </summary>
        public HarnessAssemblyContext ResolveOrCreate(ProAssembly topAssembly, string harnessName)
        {
            var context = HarnessAssemblyContext.Resolve(topAssembly, createIfMissing: false, harnessName, errorHandlingService);

            if (IsValidAsmHarness(context, topAssembly))
            {
                errorHandlingService.Logger.Info(
                    "[HarnessFlow] Creo12Asm harness resolved: " +
                    $"harness='{context.Harness?.ModelName}', cablingAssembly='{context.CablingAssembly?.ModelName}'.");
                return context;
            }

            errorHandlingService.Logger.Info(
                $"[HarnessFlow] Creo {creoVersion} uses {Name}; creating ASM harness through Cabling subsystem.");

            var createdContext = CreateHarnessAssembly(topAssembly, harnessName);
            if (createdContext == null)
            {
                throw new InformationMessageException("Creo 12 harness assembly creation failed");
            }

            return createdContext;
        }

        public void InitializeDefaultGeometry(HarnessAssemblyContext context, bool isFirstTimeSetup)
        {
            // Runs when the caller reports first setup or this instance created the assembly; the
            // datums go into the cabling assembly under ASM_-prefixed names.
            if (!isFirstTimeSetup && !createdHarnessAssembly)
            {
                return;
            }

            DatumPlaneFeatures.CreateDefaultReferenceGeometry(
                context.CablingAssembly,
                "ASM_RIGHT",
                "ASM_FRONT",
                "ASM_TOP",
                "ASM_DEF_CSYS");
        }

        /// <summary>
        /// Connectors in this flow are always registered against the cabling assembly, never the
        /// top assembly.
        /// </summary>
        public ProAssembly GetConnectorTargetAssembly(ProAssembly topAssembly, HarnessAssemblyContext context)
        {
            return context.CablingAssembly;
        }

        /// <summary>
        /// Looks only at the direct component features of the cabling assembly and returns the
        /// first subassembly whose name starts with CABLING_DATA, ignoring case. Returns null when
        /// there is no context, no cabling assembly or no such component.
        /// </summary>
        public ProAssembly GetCablingDataAssembly(HarnessAssemblyContext context)
        {
            if (context?.CablingAssembly == null)
            {
                return null;
            }

            return new AssemblyInspector(context.CablingAssembly)
                .GetFeatures()
                .Where(feature => feature.FeatureType == (int)ProFeatureType.PRO_FEAT_COMPONENT)
                .Select(ProAssemblyComponent.FromFeature)
                .Select(component => component?.ComponentModel?.AsAssembly())
                .FirstOrDefault(assembly => assembly != null &&
                                            assembly.ModelName.StartsWith("CABLING_DATA", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Applies the same structural test as IsValidAsmHarness: a component path and a cabling
        /// assembly separate from the top. Anything else stops registration with an exception.
        /// </summary>
        public void ValidateBeforeConnectorRegistration(ProAssembly topAssembly, HarnessAssemblyContext context)
        {
            if (context.HarnessComponentPath != null && context.CablingAssembly.Handle != topAssembly.Handle)
            {
                return;
            }

            throw new InformationMessageException(
                "Creo 12 harness structure invalid: SeparateCablingAssembly must be true for connector registration.");
        }

        /// <summary>
        /// Example: a harness found directly in the top assembly gives a null path and
        /// CablingAssembly equal to the top, so the result is false.
        /// </summary>
        private static bool IsValidAsmHarness(HarnessAssemblyContext context, ProAssembly topAssembly)
        {
            return context?.HarnessComponentPath != null &&
                   context.CablingAssembly != null &&
                   context.CablingAssembly.Handle != topAssembly.Handle;
        }

        /// <summary>
        /// Steps run in a fixed order: run the macro, check the window, match units, assemble,
        /// regenerate, re-resolve, then check for cabling data. A unit mismatch failure or missing
        /// cabling data throws. The window, assembly and re-resolve failures return null instead.
        /// </summary>
        private HarnessAssemblyContext CreateHarnessAssembly(ProAssembly topAssembly, string harnessName)
        {
            CreoApplication.ApiLoadMacro(CreateHarnessAssemblyAndCablingDataMacro);
            CreoApplication.ApiExecuteMacro();

            // If the window still shows the top assembly, the macro produced no new assembly.
            var createdAssembly = ProWindow.CurrentGet().GetModel()?.AsAssembly();
            if (createdAssembly == null || createdAssembly.Handle == topAssembly.Handle)
            {
                errorHandlingService.Logger.Error(
                    "[HarnessFlow] Creo12Asm creation did not leave a harness assembly in the current window.");
                return null;
            }

            errorHandlingService.Logger.Info(
                $"[HarnessFlow] Created standalone harness assembly '{createdAssembly.ModelName}'.");

            try
            {
                // Units are matched before the assembly is placed into the root; the info line is
                // logged only when the call returns true.
                if (ProUnitSystem.EnsurePrincipalUnitsMatch(topAssembly, createdAssembly))
                {
                    errorHandlingService.Logger.Info(
                        $"[HarnessFlow] Harness '{createdAssembly.ModelName}' principal units synchronized with root '{topAssembly.ModelName}'.");
                }
            }
            catch (Exception ex)
            {
                var message =
                    $"Cannot synchronize units of new harness '{createdAssembly.ModelName}' with root '{topAssembly.ModelName}': {ex.Message}";
                errorHandlingService.Logger.Error($"[HarnessFlow] {message}");
                throw new InformationMessageException(message);
            }

            try
            {
                // The constructor is called only for its side effect of adding the created
                // assembly as a component with an empty transform; the object is discarded.
                new ProAssemblyComponent(topAssembly, createdAssembly, GeometryTransformService.EmptyCreoTransform);
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Error(
                    $"[HarnessFlow] Cannot assemble harness assembly '{createdAssembly.ModelName}' into '{topAssembly.ModelName}': {ex.Message}");
                return null;
            }

            // Regenerates the top assembly before re-resolving its component tree.
            topAssembly.Regenerate();

            var context = HarnessAssemblyContext.Resolve(topAssembly, createIfMissing: false, harnessName, errorHandlingService);
            // The placed assembly must now pass the same test ResolveOrCreate applies, otherwise
            // creation is reported as failed.
            if (!IsValidAsmHarness(context, topAssembly))
            {
                errorHandlingService.Logger.Error(
                    "[HarnessFlow] Creo12Asm harness assembly could not be resolved after assembly.");
                return null;
            }

            var cablingData = GetCablingDataAssembly(context);
            if (cablingData == null)
            {
                var message =
                    $"Cabling Data is missing in new harness '{context.CablingAssembly.ModelName}' for root '{topAssembly.ModelName}'.";
                errorHandlingService.Logger.Error($"[HarnessFlow] {message}");
                throw new InformationMessageException(message);
            }

            // Set only after every check has passed, so a failed attempt never enables default
            // geometry.
            createdHarnessAssembly = true;
            errorHandlingService.Logger.Info(
                $"[HarnessFlow] Creo12Asm ready: cablingAssembly='{context.CablingAssembly.ModelName}', cablingData='{cablingData?.ModelName ?? "null"}'.");
            return context;
        }
    }

    /// <summary>
    /// Immutable snapshot of where a harness was found: the top assembly, the assembly that owns
    /// the harness, the harness, and its component path if it was reached through one.
    /// </summary>
    internal sealed class HarnessAssemblyContext
    {
        private HarnessAssemblyContext(
            ProAssembly topAssembly,
            ProAssembly cablingAssembly,
            ProHarness harness,
            ProAsmcomppath harnessComponentPath,
            bool wasCreated)
        {
            TopAssembly = topAssembly;
            CablingAssembly = cablingAssembly;
            Harness = harness;
            HarnessComponentPath = harnessComponentPath;
            WasCreated = wasCreated;
        }

        public ProAssembly TopAssembly { get; }

        public ProAssembly CablingAssembly { get; }

        public ProHarness Harness { get; }

        public ProAsmcomppath HarnessComponentPath { get; }

        public bool WasCreated { get; }

        /// <summary>
        /// Prefers the connectors of the cabling assembly and falls back to the top assembly's
        /// connectors when that list is empty; when both are the same assembly, the result is
        /// identical either way.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ProConnector> Connectors
        {
            get
            {
                var connectors = CablingAssembly.Connectors;
                return connectors.Any() ? connectors : TopAssembly.Connectors;
            }
        }

        /// <summary>
        /// Acts only when the version selects the NewCreoAsm flow. It then rejects an existing
        /// harness whose model is a part, which is the structure the legacy flow produces. A
        /// missing top assembly or no harness passes silently.
        /// </summary>
        public static void EnsureSupportedStructure(ProAssembly topAssembly, Version creoVersion, IErrorHandlingService errorHandlingService)
        {
            if (topAssembly == null)
            {
                return;
            }

            if (CreoHarnessFlowSelector.Select(creoVersion) != CreoHarnessFlowKind.NewCreoAsm)
            {
                return;
            }

            var context = Resolve(topAssembly, createIfMissing: false, topAssembly.ModelName, errorHandlingService);
            if (context?.Harness?.ModelType == ProModel.MdlType.PRO_PART)
            {
                throw new InformationMessageException(LocalizedStrings.ErrorLegacyHarnessStructure);
            }
        }

        /// <summary>
        /// Lookup order: first harness component in the tree, then a harness directly on the top
        /// assembly, then creation if allowed. The recursive call passes createIfMissing false, so
        /// it recurses at most once.
        /// </summary>
        public static HarnessAssemblyContext Resolve(
            ProAssembly topAssembly,
            bool createIfMissing,
            string harnessName,
            IErrorHandlingService errorHandlingService)
        {
            if (topAssembly == null)
            {
                return null;
            }

            var component = FindHarnessComponent(topAssembly, topAssembly, new System.Collections.Generic.List<int>());
            if (component != null)
            {
                // If the harness component's model is itself an assembly, that assembly is treated
                // as the cabling assembly; otherwise the assembly containing the component is
                // used.
                var owner = component.ComponentModel.AsAssembly() ?? component.OwnerAssembly;
                // Prefers a harness whose name matches the component model, searched in the owner
                // first and then the containing assembly, before taking the owner's first harness.
                // If none is found, the search falls through to the top-level check.
                var harness = FindHarnessForModel(owner, component.ComponentModel) ??
                              FindHarnessForModel(component.OwnerAssembly, component.ComponentModel) ??
                              owner.Harnesses.FirstOrDefault();

                if (harness != null)
                {
                    return new HarnessAssemblyContext(topAssembly, owner, harness, component.Path, wasCreated: false);
                }
            }

            var topLevelHarness = topAssembly.Harnesses.FirstOrDefault();
            if (topLevelHarness != null)
            {
                return new HarnessAssemblyContext(topAssembly, topAssembly, topLevelHarness, null, wasCreated: false);
            }

            if (!createIfMissing)
            {
                return null;
            }

            // The new harness is created in the top assembly under the requested name.
            var createdHarness = topAssembly.CreateHarness(harnessName);
            if (createdHarness == null)
            {
                return null;
            }

            // Re-resolves to find the harness's owner and path, then copies the result with
            // wasCreated set.
            var resolved = Resolve(topAssembly, createIfMissing: false, harnessName, errorHandlingService);
            if (resolved != null)
            {
                return new HarnessAssemblyContext(
                    resolved.TopAssembly,
                    resolved.CablingAssembly,
                    resolved.Harness,
                    resolved.HarnessComponentPath,
                    wasCreated: true);
            }

            // Fallback when the new harness cannot be found again: the top assembly is used as the
            // cabling assembly and there is no component path.
            errorHandlingService?.Logger.Warn(
                $"Harness '{harnessName}' was created, but its owning cabling assembly could not be resolved. Falling back to the top assembly.");
            return new HarnessAssemblyContext(topAssembly, topAssembly, createdHarness, null, wasCreated: true);
        }

        /// <summary>
        /// Uses the first id of the connector's path as the component id and searches the top
        /// assembly before the cabling assembly; an empty path gives 0, which yields null.
        /// </summary>
        public ProAssemblyComponent FindComponent(ProConnector connector)
        {
            var componentId = connector.ToArray().FirstOrDefault();
            return FindComponent(TopAssembly, componentId) ?? FindComponent(CablingAssembly, componentId);
        }

        public ProAsmcomppath GetHarnessSelectionPath()
        {
            // Without a component path, builds a path rooted at the cabling assembly with a null
            // id array.
            return HarnessComponentPath ?? new ProAsmcomppath(CablingAssembly, (int[])null);
        }

        private static ProAssemblyComponent FindComponent(ProAssembly assembly, int componentId)
        {
            // Id 0 is treated as "no component", which is what an empty connector path produces.
            if (assembly == null || componentId == 0)
            {
                return null;
            }

            return new AssemblyInspector(assembly)
                .GetFeatures()
                .Where(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_COMPONENT)
                .Select(ProAssemblyComponent.FromFeature)
                .FirstOrDefault(c => c.ModelItemId == componentId);
        }

        private static ProHarness FindHarnessForModel(ProAssembly assembly, ProModel model)
        {
            if (assembly == null || model == null)
            {
                return null;
            }

            return assembly.Harnesses.FirstOrDefault(h =>
                h.ModelName.Equals(model.ModelName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Depth-first search in feature order; pathIds holds the component ids from the top
        /// assembly down to ownerAssembly. For example, top → subassembly id 5 → harness id 12
        /// produces path [5, 12] with the subassembly as owner. The first match wins, and the
        /// result is null if the tree has no harness.
        /// </summary>
        private static HarnessComponentInfo FindHarnessComponent(
            ProAssembly topAssembly,
            ProAssembly ownerAssembly,
            System.Collections.Generic.List<int> pathIds)
        {
            var components = new AssemblyInspector(ownerAssembly)
                .GetFeatures()
                .Where(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_COMPONENT)
                .Select(ProAssemblyComponent.FromFeature);

            foreach (var component in components)
            {
                // A fresh list per component keeps sibling paths from sharing ids, and every path
                // is rooted at topAssembly so IsHarness sees the full chain.
                var candidatePath = pathIds.Concat(new[] { component.ModelItemId }).ToList();
                var path = new ProAsmcomppath(topAssembly, candidatePath.ToArray());
                var model = component.ComponentModel;

                if (path.IsHarness)
                {
                    return new HarnessComponentInfo(ownerAssembly, model, path);
                }

                // Non-assembly components are leaves, so they are skipped once they fail the
                // harness test.
                var childAssembly = model.AsAssembly();
                if (childAssembly == null)
                {
                    continue;
                }

                var nested = FindHarnessComponent(topAssembly, childAssembly, candidatePath);
                if (nested != null)
                {
                    return nested;
                }
            }

            return null;
        }

        private sealed class HarnessComponentInfo
        {
            public HarnessComponentInfo(ProAssembly ownerAssembly, ProModel componentModel, ProAsmcomppath path)
            {
                OwnerAssembly = ownerAssembly;
                ComponentModel = componentModel;
                Path = path;
            }

            public ProAssembly OwnerAssembly { get; }

            public ProModel ComponentModel { get; }

            public ProAsmcomppath Path { get; }
        }
    }
}
