/*
 * Brings an NX rigid-flex assembly up to date with PCB design data and a set of design changes.
 * ApplyChanges flattens the changes and picks a part factory. When the assembly already has a root
 * proxy, it starts constraint bookkeeping and drops removed regions. It then finds or creates each
 * rigid region and then each flex region, and runs a fixed sequence of constructor steps on each.
 * Afterwards it places matching datum coordinate systems where connected regions meet, writes
 * layers, variant and project properties, applies component, constraint and decal changes, and
 * folds the assembly.
 */
using Melnotro.Designer.Mcad.NXAddIn.Design;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.Mapping;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Proxies;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.Features;
using NXOpen.UF;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration.RF20
{
	/// <summary>
	/// Class is used to manage generation and update for multi-region
	/// assembly from PCB
	/// </summary>
	[Export]
	public class MultiRegionAssemblyBuilder
	{
		/// <summary>
		/// Every field below is assigned only by the importing constructor and is never reassigned.
		/// </summary>
		private readonly HostingService hostingService;
		private readonly FlexRegionConstructor flexRegionConstructor;
		private readonly RigidRegionConstructor rigidRegionConstructor;
		private readonly AssemblyConstraintsBuilder assemblyConstraintsBuilder;
		private readonly LocalPartFactory localPartFactory;
		private readonly IMeasurementUnitsService measurementUnitsService;
		private readonly IServerSettingsService serverSettingsService;
		private readonly IServerConnectionService serverConnectionService;
		private readonly IDocumentService documentService;
		private readonly IErrorHandlingService errorHandlingService;
		private readonly ComponentAppender componentAppender;
		private readonly DecalsAppender decalsAppender;

		/// <summary>
		/// MEF composition supplies every collaborator, so the class holds no state beyond these
		/// services.
		/// </summary>
		[ImportingConstructor]
		public MultiRegionAssemblyBuilder(HostingService hostingService, FlexRegionConstructor flexRegionConstructor, RigidRegionConstructor rigidRegionConstructor, AssemblyConstraintsBuilder assemblyConstraintsBuilder, LocalPartFactory localPartFactory, IMeasurementUnitsService measurementUnitsService, IServerSettingsService serverSettingsService, IServerConnectionService serverConnectionService, IDocumentService documentService, IErrorHandlingService errorHandlingService, ComponentAppender componentAppender, DecalsAppender decalsAppender)
		{
			this.hostingService = hostingService;
			this.flexRegionConstructor = flexRegionConstructor;
			this.rigidRegionConstructor = rigidRegionConstructor;
			this.assemblyConstraintsBuilder = assemblyConstraintsBuilder;
			this.localPartFactory = localPartFactory;
			this.measurementUnitsService = measurementUnitsService;
			this.serverSettingsService = serverSettingsService;
			this.serverConnectionService = serverConnectionService;
			this.documentService = documentService;
			this.errorHandlingService = errorHandlingService;
			this.componentAppender = componentAppender;
			this.decalsAppender = decalsAppender;
		}

		/// <summary>
		/// Method is for applying design changes to a multi-region assembly
		/// </summary>
		/// <param name="project">Project data</param>
		/// <param name="boardData">Design Data</param>
		/// <param name="changes">List of design changes</param>
		public void ApplyChanges(Part assemblyPart, ProjectData project, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, ModelAttributesMapping attributesMapping)
		{
			// Changes from all view models are merged into one array, so each constructor step
			// receives the full change set and the sequence is not re-enumerated.
			var changeItems = changes.SelectMany(c => c.Changes).ToArray();

			this.hostingService.McadSession.Parts.SetDisplay(assemblyPart, false, false, out _);

			// In Teamcenter mode, new region parts come from the Teamcenter factory using the
			// attributes mapping; otherwise the local factory creates them.
			var partFactory = ImportExportSettings.IsTeamCenterMode
				? (RigidFlexPartFactory)(new TeamcenterRigidFlexPartFactory(project, attributesMapping))
				: new LocalRigidFlexPartFactory(project, this.localPartFactory);

			// When TryCreate yields null, constraint bookkeeping and region removal are skipped,
			// and the loops below find no existing regions, so they create every region anew.
			var assemblyProxy = AssemblyProxy.TryCreate(assemblyPart.ComponentAssembly.RootComponent);

			if (assemblyProxy != null)
			{
				// Called before any region is removed or added, so it sees the assembly as it
				// stood before this update.
				this.assemblyConstraintsBuilder.BeginApplyChanges(assemblyProxy, boardData, changeItems);
				this.ApplyRemoveRegions(assemblyProxy, boardData, changeItems);
			}

			// Rigid regions are handled in a first pass and flex regions in a second pass, each in
			// dictionary order.
			var regions = boardData.BoardRegions.Values.ToArray();
			foreach (var region in regions.Where(r => !r.IsFlex))
			{
				// A region that cannot be found or created is logged and skipped, so the remaining
				// regions still get their changes.
				var regionProxy = this.GetOrCreateRigidRegion(assemblyPart, project, partFactory, region);
				if (regionProxy == null)
				{
					errorHandlingService.LogError($"Unable to create region '{region.Name}'");
					continue;
				}

				try
				{
					// Display is unsuppressed only while features are edited; the finally block
					// suppresses it again and regenerates, even if a step throws.
					NXOpen.UF.UFSession.GetUFSession().Disp.SetDisplay(NXOpen.UF.UFConstants.UF_DISP_UNSUPPRESS_DISPLAY);
					// The board feature must exist before cutouts and holes are applied to it, and
					// the datum coordinate system is built last, once the geometry is final.
					this.rigidRegionConstructor.EnsureBoardFeatureExists(regionProxy, boardData, region, changeItems);
					this.rigidRegionConstructor.ApplyCutoutChanges(regionProxy, boardData, region, changeItems);
					this.rigidRegionConstructor.ApplyHoleChanges(regionProxy, boardData, region, changeItems);
					this.rigidRegionConstructor.BuildDatumCsys(regionProxy, boardData);
				}
				finally
				{
					NXOpen.UF.UFSession.GetUFSession().Disp.SetDisplay(NXOpen.UF.UFConstants.UF_DISP_SUPPRESS_DISPLAY);
					NXOpen.UF.UFSession.GetUFSession().Disp.RegenerateDisplay();
				}

				// The work view is refitted after each region so that newly added geometry is in
				// view.
				assemblyPart.ModelingViews.WorkView.Fit();
			}

			foreach (var region in regions.Where(r => r.IsFlex))
			{
				var regionProxy = this.GetOrCreateFlexRegion(assemblyPart, project, partFactory, region);
				if (regionProxy == null)
				{
					errorHandlingService.LogError($"Unable to create region '{region.Name}'");
					continue;
				}

				try
				{
					NXOpen.UF.UFSession.GetUFSession().Disp.SetDisplay(NXOpen.UF.UFConstants.UF_DISP_UNSUPPRESS_DISPLAY);
					// Flex regions start with a per-region begin step, then get the board, cutouts
					// and holes, then faces divided at neighbours, then bend lines, and finally
					// datums.
					this.flexRegionConstructor.BeginRegionApplyChanges(regionProxy, boardData, region, changeItems);
					this.flexRegionConstructor.EnsureBoardFeatureExists(regionProxy, boardData, region, changeItems);
					this.flexRegionConstructor.ApplyCutoutChanges(regionProxy, boardData, region, changeItems);
					this.flexRegionConstructor.ApplyHoleChanges(regionProxy, boardData, region, changeItems);
					this.flexRegionConstructor.BuildNeighboursDividefaces(regionProxy, boardData, region, changeItems);
					this.flexRegionConstructor.BuildBendLines(regionProxy, boardData, region, changeItems);
					this.flexRegionConstructor.BuildDatumsCsys(regionProxy, boardData, region);
				}
				finally
				{
					NXOpen.UF.UFSession.GetUFSession().Disp.SetDisplay(UFConstants.UF_DISP_SUPPRESS_DISPLAY);
					NXOpen.UF.UFSession.GetUFSession().Disp.RegenerateDisplay();
				}

				assemblyPart.ModelingViews.WorkView.Fit();
			}

			//populate attributes. Only for top level assemblies
			assemblyProxy = new AssemblyProxy(assemblyPart.ComponentAssembly.RootComponent);
			// Datums between connected regions are created before constraints are built at the end
			// of this method.
			this.BuildRigidDatums(boardData, assemblyProxy);
			assemblyProxy.SetBoardLayers(boardData.BoardLayers);
			assemblyProxy.SetBoardCopperLayers(boardData.CopperLayers);
			PartExtension.UpdateBoardVariant(assemblyPart, changeItems);
			this.UpdateProjectProperties(assemblyProxy, changeItems);

			this.componentAppender.ApplyComponentChangesToRigidRegions(project, boardData, assemblyProxy, changeItems, attributesMapping);

			this.assemblyConstraintsBuilder.BuildConstraints(boardData, assemblyProxy);

			decalsAppender.UpdateDecalsForRigidRegions(project, boardData, changes, assemblyProxy, false, false);

			//force recalculation from assembly root
			this.hostingService.McadSession.Parts.SetDisplay(assemblyPart, false, false, out _);
			assemblyProxy.Fold();
		}

		/// <summary>
		/// Applies removal changes:
		/// 1. parts combined by regions
		/// </summary>
		/// <param name="assemblyProxy">Assembly proxy</param>
		/// <param name="changes">List of board changes</param>
		private void ApplyRemoveRegions(AssemblyProxy assemblyProxy, IDesignData designData, IEnumerable<DesignChangeItem> changes)
		{
			// Returns without changes when there is no proxy.
			if (assemblyProxy == null)
			{
				return;
			}

			// Removed-region changes are reduced to a set of old region names, so duplicate
			// removals collapse to one entry.
			var regionsToRemove = changes
				.Where(c => c.ObjectType== DataChangeObjectType.Region && c.ChangeType == DataChangeType.Removed)
				.Select(c => c.OldObject as BoardRegion)
				.Select(r => r.Name)
				.ToHashSet();

			// A snapshot is taken because components are removed from the assembly while the loop
			// runs.
			foreach (var region in assemblyProxy.GetRegions().ToArray())
			{
				if (regionsToRemove.Contains(region.RegionName))
				{
					// The part is captured before its component is removed, then closed with its
					// whole tree even if it was modified.
					var part = region.Part;
					assemblyProxy.Part.ComponentAssembly.RemoveComponent(region.Component);
					part.Close(NXOpen.BasePart.CloseWholeTree.True, NXOpen.BasePart.CloseModified.CloseModified, null);
				}
			}
		}

		/// <summary>
		/// Reuses the first existing flex region whose name matches the board region. Otherwise it
		/// builds a new region part, adds it as a child of the assembly and wraps the resulting
		/// component. Returns null with a warning if either step fails.
		/// </summary>
		private FlexRegionProxy GetOrCreateFlexRegion(Part assemblyPart, ProjectData project, RigidFlexPartFactory partFactory, BoardRegion boardRegion)
		{
			var assemblyProxy = AssemblyProxy.TryCreate(assemblyPart.ComponentAssembly.RootComponent);
			var regions = Enumerable.Empty<RegionProxy>();
			if (assemblyProxy != null)
			{
				regions = assemblyProxy.GetRegions();
			}

			var regionProxy = regions
				.OfType<FlexRegionProxy>()
				.FirstOrDefault(region => region.RegionName == boardRegion.Name);

			if (regionProxy == null)
			{
				var partRegion = this.flexRegionConstructor.CreateRegionPart(project, partFactory, boardRegion);
				if(partRegion == null) 
				{
					errorHandlingService.Logger.Warn($"Unable to create region part for region '{boardRegion.Name}'.");
					return null;
				}

				Component c = assemblyPart.AddChildPart(partRegion);

				if(c == null)
				{
					errorHandlingService.Logger.Warn($"Failed to add flex part region '{boardRegion.Name}'.");
					return null;
				}

				regionProxy = new FlexRegionProxy(c);
			}

			return regionProxy;
		}

		/// <summary>
		/// Same lookup-or-create logic as the flex variant, but it matches only rigid proxies and
		/// builds a region assembly instead of a single part.
		/// </summary>
		private RigidRegionProxy GetOrCreateRigidRegion(Part assemblyPart, ProjectData project, RigidFlexPartFactory partFactory, BoardRegion boardRegion)
		{
			var assemblyProxy = AssemblyProxy.TryCreate(assemblyPart.ComponentAssembly.RootComponent);
			var regions = Enumerable.Empty<RegionProxy>();
			if (assemblyProxy != null)
			{
				regions = assemblyProxy.GetRegions();
			}

			var regionProxy = regions
				.OfType<RigidRegionProxy>()
				.FirstOrDefault(region => region.RegionName == boardRegion.Name);

			if (regionProxy == null)
			{
				var partRegion = this.rigidRegionConstructor.CreateRegionAssembly(project, partFactory, boardRegion);
				if(partRegion == null) 
				{
					errorHandlingService.Logger.Warn($"Unable to create region part for region '{boardRegion.Name}'.");
					return null;
				}

				Component c = assemblyPart.AddChildPart(partRegion);
				
				if(c == null)
				{
					errorHandlingService.Logger.Warn($"Failed to add rigid assembly region '{boardRegion.Name}'.");
					return null;
				}
				
				regionProxy = new RigidRegionProxy(c);
			}

			return regionProxy;
		}

		/// <summary>
		/// Build datum templates of all regions
		/// </summary>
		/// <param name="designData">Board design data</param>
		/// <param name="assemblyProxy">Assembly proxy</param>
		/// <returns>List of datum templates</returns>
		private IEnumerable<Tuple<RegionProxy, CartesianCoordinateSystem, string>> BuildDatumTemplates(IDesignData designData, AssemblyProxy assemblyProxy)
		{
			// This is a lazy iterator, so coordinate systems are created only as the caller
			// enumerates it. Each tuple holds the region that receives the datum, the source
			// coordinate system and the name of the other region in the pair.
			var pairs = DesignDataUtils.PairsOfConnectedRegions(designData, assemblyProxy);

			foreach (var pair in pairs)
			{
				// find existing csys
				var datum1 = pair.Item1.GetDatumCsys(pair.Item2.RegionName);
				var datum2 = pair.Item2.GetDatumCsys(pair.Item1.RegionName);

				// If only the first region has a datum facing the second, the second region is
				// given a template copied from the first coordinate system in that datum, so both
				// sides line up. Pairs where both sides already have datums yield nothing.
				if(datum1 != null && datum2 == null)
				{
					yield return new (pair.Item2, datum1.GetEntities().OfType<CartesianCoordinateSystem>().FirstOrDefault(), pair.Item1.RegionName);
				}

				if (datum1 == null && datum2 != null)
				{
					yield return new(pair.Item1, datum2.GetEntities().OfType<CartesianCoordinateSystem>().FirstOrDefault(), pair.Item2.RegionName);
				}

				// create new csys
				if (datum1 == null && datum2 == null)
				{
					// split neighbours relation
					var datumSplitLine = DesignDataUtils.GetNeighboursForRegion(designData, pair.Item1.RegionName).
						Where(x => x.Item2 == pair.Item2.RegionName).Select(x => x.Item1).FirstOrDefault();

					if (datumSplitLine != null)
					{
						var ptStart = datumSplitLine.StartPoint;
						var ptEnd = datumSplitLine.EndPoint;

						// create datum csys
						var ptStartNx = measurementUnitsService.ConvertToNXUnits(ptStart);
						var ptEndNx = measurementUnitsService.ConvertToNXUnits(ptEnd);

						// The origin is the midpoint of the split line in NX units; for example, a
						// start of (0,0,0) and an end of (10,4,0) give (5,2,0).
						var midPoint = new Point3d(0.5 * (ptStartNx.X + ptEndNx.X), 0.5 * (ptStartNx.Y + ptEndNx.Y), 0.5 * (ptStartNx.Z + ptEndNx.Z));

						// A coordinate system is created in each part at the same midpoint, and
						// each one is tagged with the name of the opposite region.
						var csys = CreateCartesianCoordinateSystem(pair.Item1.Part, midPoint);
						yield return new (pair.Item1, csys, pair.Item2.RegionName);

						var csys2 = CreateCartesianCoordinateSystem(pair.Item2.Part, midPoint);
						yield return new (pair.Item2, csys2, pair.Item1.RegionName);
					}

				}
			}
		}

		/// <summary>
		/// Creates a Cartesian coordinate system in the part for a given orientation
		/// </summary>
		private CartesianCoordinateSystem CreateCartesianCoordinateSystem(Part part, Point3d origin)
		{
			// The X and Y vectors plus an identity orientation align the new system with the
			// part's absolute axes at the given origin.
			var xVec = new Vector3d(1.0, 0.0, 0.0);
			var yVec = new Vector3d(0.0, 1.0, 0.0);
			Xform xForm = part.Xforms.CreateXform(origin, xVec, yVec, SmartObject.UpdateOption.WithinModeling, 1.0);

			NXOpen.Matrix3x3 mat = Matrix3x3Utils.Identity();
			xForm.SetOrientation((NXOpen.Matrix3x3)mat);

			CartesianCoordinateSystem csys = part.CoordinateSystems.CreateCoordinateSystem(xForm, SmartObject.UpdateOption.WithinModeling);
			return csys;
		}
		/// <summary>
		/// Add datum to each region
		/// 1. create cartesian coordinate system in each part
		/// 2. create new feature OREIGIN_AND_3POINT, using 2 last created csys as DESTINATION and one point on S or A
		/// </summary>
		/// <param name="designData"></param>
		/// <param name="assemblyProxy"></param>
		private void BuildRigidDatums(IDesignData designData, AssemblyProxy assemblyProxy)
		{
			// GroupBy consumes the whole lazy sequence on first use, so every template coordinate
			// system is created before the first SetWork call below.
			var datumsToBuild = BuildDatumTemplates(designData, assemblyProxy);

			foreach (var aRegion in datumsToBuild.GroupBy(g => g.Item1).Select(g => new { region = g.Key, datumsInfo = g.Select(x => new { coordSys = x.Item2, flexRegionName = x.Item3 }).ToArray() }))
			{
				var partForDatum = aRegion.region.Part; // add datums to specific part
				// The region part becomes the work part so that the new coordinate systems and
				// datum features are created inside it.
				hostingService.McadSession.Parts.SetWork(partForDatum);

				foreach (var datumInfo in aRegion.datumsInfo)
				{
					var csys = datumInfo.coordSys;
					// The origin and orientation of the template are copied into a new coordinate
					// system owned by this region's part.
					var dCsys = partForDatum.CoordinateSystems.CreateCoordinateSystem(csys.Origin, csys.Orientation.Element, true);
					var aDatumCsys = FeatureUtils.CreateDatumCsys(dCsys);

					// If no datum feature can be created, the datum is skipped and the region's
					// other datums are still processed.
					if (aDatumCsys == null)
					{
						continue;
					}

					// Stores the opposite region's name on the datum feature under the
					// collaboration attribute set.
					ParamsStorage.SetParameter(aDatumCsys, "Melnotro_NX_CollaborationAttribSet", "ForRegion", datumInfo.flexRegionName);

					// The new datum feature is blanked through the region's component.
					this.rigidRegionConstructor.BlankFeature(aRegion.region.Component, aDatumCsys);
				}
			}
		}

		private void UpdateProjectProperties(AssemblyProxy assemblyProxy, IEnumerable<DesignChangeItem> changes)
		{
			// Only non-geometric project changes are used; each NewObject is a list of name/value
			// pairs, and these are flattened into one array that is passed on even when it is
			// empty.
			var projectProperties = changes.Where(c => c.ChangeType == DataChangeType.ChangeNonGeometricProperty && c.ObjectType == DataChangeObjectType.Project)
				.SelectMany(c => c.NewObject as List<Tuple<string, string>>)
				.ToArray();

			assemblyProxy.UpdateProjectProperties(projectProperties);
		}
	}
}
