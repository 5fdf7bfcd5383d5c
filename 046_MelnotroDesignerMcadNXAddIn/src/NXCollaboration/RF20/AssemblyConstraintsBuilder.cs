/*
 * Rebuilds the NX positioning constraints between board region components from the design data.
 * BeginApplyChanges unfolds the assembly, queues every existing positioner constraint for
 * deletion, and applies the deletion with an update. BuildConstraints then opens a constraint
 * session on the positioner and fixes the component of the locked 3D region. For each pair of
 * connected regions, it ties their matching datum coordinate systems together with distance
 * constraints, and adds angle constraints when neither region is rigid. Each helper creates one
 * constraint and sets its value from the geometry as it is now, and name checks keep existing
 * constraints from being added twice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.Proxies;
using Melnotro.Designer.Mechatronic.Contracts;

using NXOpen;
using NXOpen.Positioning;
using NXOpen.UF;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration.RF20
{
	[Export]
	public class AssemblyConstraintsBuilder
	{
		private readonly HostingService hostingService;
		private readonly IErrorHandlingService errorHandlingService;

		/// <summary>
		/// MEF supplies both services when it composes this export.
		/// </summary>
		[ImportingConstructor]
		public AssemblyConstraintsBuilder(
			HostingService hostingService,
			IErrorHandlingService errorHandlingService)
		{
			this.hostingService = hostingService;
			this.errorHandlingService = errorHandlingService;
		}

		public void BeginApplyChanges(AssemblyProxy assemblyProxy, IDesignData designData, IEnumerable<DesignChangeItem> changes)
		{
			// A null proxy makes the call do nothing at all.
			if (assemblyProxy == null)
			{
				return;
			}

			assemblyProxy.Unfold();
			// Each positioner constraint is looked up in the part by its journal identifier
			// because the delete list takes TaggedObject instances, and `as` gives null for any
			// object of another type.
			var constraints = assemblyProxy.Part.ComponentAssembly.Positioner.Constraints.ToArray()
				.Select(c => assemblyProxy.Part.FindObject(c.JournalIdentifier) as TaggedObject)
				.ToArray();
			hostingService.McadSession.UpdateManager.AddObjectsToDeleteList(constraints);

			// The queued deletions are applied by updating against the newest visible undo mark.
			var markId = hostingService.McadSession.NewestVisibleUndoMark;
			hostingService.McadSession.UpdateManager.DoUpdate(markId);
		}

		public void BuildConstraints(IDesignData designData, AssemblyProxy assemblyProxy)
		{
			hostingService.McadSession.Parts.SetDisplay(assemblyProxy.Part, false, false, out var partOwner);
			// This snapshot is taken before anything is created, so the name checks below see only
			// constraints that already existed, not ones made during this call.
			var constraints = assemblyProxy.Part.ComponentAssembly.Positioner.Constraints.ToArray();

			var regionsA = assemblyProxy.GetRegions().ToArray();

			var constraintsMgr = assemblyProxy.Part.ComponentAssembly.Positioner;
			// Every CreateConstraint call below happens between BeginAssemblyConstraints and
			// EndAssemblyConstraints, and constraint display is off while they are built.
			constraintsMgr.BeginAssemblyConstraints();
			constraintsMgr.DisplayConstraints = false;

			// If no region is locked, this yields a default pair whose Value is null, and no
			// proxy is matched.
			var lockedRegion = designData.BoardRegions.FirstOrDefault(r => r.Value.IsLocked3d);
			// Only a RigidRegionProxy whose RegionName equals the locked region's Name can serve
			// as the anchor.
			var lockedProxy = regionsA.OfType<RigidRegionProxy>().FirstOrDefault(r => lockedRegion.Value != null && r.RegionName == lockedRegion.Value.Name);
			if (lockedProxy == null)
			{
				errorHandlingService.Logger.Error($"Locked region not present. Unable to build constraints.");
				constraintsMgr.EndAssemblyConstraints();

				return;
			}

			// An existing Fix constraint is recognised by its type and the name pattern "Fix
			// (component name)", and a match skips creating another.
			if (!constraints.Where(c => c.ConstraintType == Constraint.Type.Fix).Any(c => c.Name == $"Fix ({lockedProxy.Component.Name})"))
			{
				CreateFixConstraint(constraintsMgr, lockedProxy.Component);
			}

			// A pair is skipped without logging if either side lacks a datum csys for the other
			// region, or if its csys does not give exactly three datum planes.
			foreach (var regionsC in DesignDataUtils.PairsOfConnectedRegions(designData, assemblyProxy))
			{
				var regionA = regionsC.Item1;
				var regionB = regionsC.Item2;

				var csysA = regionA.GetDatumCsys(regionB.RegionName);
				if (csysA == null)
				{
					continue;
				}

				// The csys planes are mapped to their occurrences in the region's component so the
				// constraints reference geometry in the assembly. Planes are paired with planesB
				// by index, 0 with 0 and so on.
				var planesA = csysA.GetEntities().OfType<DatumPlane>().Select(plane => regionA.Component.FindOccurrence(plane) as DatumPlane).ToArray();
				if (planesA.Length != 3)
				{
					continue;
				}

				var csysB = regionB.GetDatumCsys(regionA.RegionName);
				if (csysB == null)
				{
					continue;
				}

				var planesB = csysB.GetEntities().OfType<DatumPlane>().Select(plane => regionB.Component.FindOccurrence(plane) as DatumPlane).ToArray();
				if (planesB.Length != 3)
				{
					continue;
				}

				// The duplicate checks match only names in A, B order and only the existing
				// Distance and Angle constraints of each pair.
				var contaminationConstraints1 = constraints.Where(c => c.ConstraintType == Constraint.Type.Distance).Where(c => c.Name == $"Distance ({regionA.Component.Name}, {regionB.Component.Name})").Any();
				var contaminationConstraints2 = constraints.Where(c => c.ConstraintType == Constraint.Type.Angle).Where(c => c.Name == $"Angle ({regionA.Component.Name}, {regionB.Component.Name})").Any();

				// If either region is rigid, three plane-to-plane distances are made. Otherwise
				// A's planes get distances to B's csys point, plus two angle constraints.
				if (IsSimpleDistanceOnlyConstraints(regionA, regionB))
				{
					if (!contaminationConstraints1)
					{
						CreateDistancePlaneToPlaneConstraint(constraintsMgr, planesA[0], planesB[0]);
						CreateDistancePlaneToPlaneConstraint(constraintsMgr, planesA[1], planesB[1]);
						CreateDistancePlaneToPlaneConstraint(constraintsMgr, planesA[2], planesB[2]);
					}
				}
				else
				{
					// Only the first point of B's csys is used, and a pair whose csys has no point
					// is skipped.
					var pointB = csysB.GetEntities().OfType<Point>().Select(p => regionB.Component.FindOccurrence(p) as Point).FirstOrDefault();
					if (pointB == null)
					{
						continue;
					}

					if (!contaminationConstraints1)
					{
						CreateDistancePlaneToPointConstraint(constraintsMgr, planesA[0], pointB);
						CreateDistancePlaneToPointConstraint(constraintsMgr, planesA[1], pointB);
						CreateDistancePlaneToPointConstraint(constraintsMgr, planesA[2], pointB);
					}

					if (!contaminationConstraints2)
					{
						// Angles are set only between planes 0 and 2 of each side.
						CreateAnglePlaneToPlaneConstraint(constraintsMgr, planesA[0], planesB[0]);
						CreateAnglePlaneToPlaneConstraint(constraintsMgr, planesA[2], planesB[2]);
					}
				}
			}

			// This must run on every path that called BeginAssemblyConstraints. The early return
			// for a missing locked region calls it too.
			constraintsMgr.EndAssemblyConstraints();
		}

		private bool IsSimpleDistanceOnlyConstraints(RegionProxy region1, RegionProxy region2)
		{
			// This is true when at least one of the two regions is rigid.
			return region1 is RigidRegionProxy || region2 is RigidRegionProxy;
		}

		private ComponentConstraint CreateFixConstraint(ComponentPositioner positioner, NXOpen.Assemblies.Component component)
		{
			var constraint = positioner.CreateConstraint(true) as ComponentConstraint;
			constraint.ConstraintType = Constraint.Type.Fix;
			// A Fix constraint references the same component as both its owner and its geometry.
			constraint.CreateConstraintReference(component, component, false, false, false);

			return constraint;
		}

		private ComponentConstraint CreateDistancePlaneToPlaneConstraint(ComponentPositioner positioner, DatumPlane plane1, DatumPlane plane2)
		{
			var constraint = positioner.CreateConstraint(true) as ComponentConstraint;
			constraint.ConstraintType = Constraint.Type.Distance;
			var plane1Orig = plane1.Origin;
			var plane2Orig = plane2.Origin;
			var normal = plane1.Normal;
			// The value is the offset between the two plane origins projected onto plane1's
			// normal. For example, with plane1 at (0,0,0), normal (0,0,1) and plane2 at (5,2,10),
			// the translation is (5,2,10) and the distance is 10.
			var translation = new Vector3d(plane2Orig.X - plane1Orig.X, plane2Orig.Y - plane1Orig.Y, plane2Orig.Z - plane1Orig.Z);
			var signedDistance = normal.X * translation.X + normal.Y * translation.Y + normal.Z * translation.Z;
			constraint.CreateConstraintReference(plane1.OwningComponent, plane1, false, false, false);
			constraint.CreateConstraintReference(plane2.OwningComponent, plane2, false, false, false);
			constraint.Expression.Value = signedDistance;

			return constraint;
		}

		private ComponentConstraint CreateDistancePlaneToPointConstraint(ComponentPositioner positioner, DatumPlane plane1, NXOpen.Point point2)
		{
			var constraint = positioner.CreateConstraint(true) as ComponentConstraint;
			constraint.ConstraintType = Constraint.Type.Distance;
			var plane1Orig = plane1.Origin;
			var point2Orig = point2.Coordinates;
			var normal = plane1.Normal;
			var translation = new Vector3d(point2Orig.X - plane1Orig.X, point2Orig.Y - plane1Orig.Y, point2Orig.Z - plane1Orig.Z);
			// This works like the plane-to-plane case, but uses the point's coordinates in place
			// of a second plane origin.
			var signedDistance = normal.X * translation.X + normal.Y * translation.Y + normal.Z * translation.Z;
			constraint.CreateConstraintReference(plane1.OwningComponent, plane1, false, false, false);
			constraint.CreateConstraintReference(point2.OwningComponent, point2, false, false, false);
			constraint.Expression.Value = signedDistance;

			return constraint;
		}

		private ComponentConstraint CreateAnglePlaneToPlaneConstraint(ComponentPositioner positioner, DatumPlane plane1, DatumPlane plane2)
		{
			var constraint = positioner.CreateConstraint(true) as ComponentConstraint;
			constraint.ConstraintType = Constraint.Type.Angle;
			var normal1 = plane1.Normal;
			var normal2 = plane2.Normal;
			double[] vec1 = { normal1.X, normal1.Y, normal1.Z };
			double[] vec2 = { normal2.X, normal2.Y, normal2.Z };
			var ufsession = UFSession.GetUFSession();
			var out_vec = new double[3];
			// The cross product of the two normals is passed to AngleBetween as its reference
			// vector, and the angle comes back in radians.
			ufsession.Vec3.Cross(vec1, vec2, out_vec);
			double i;
			ufsession.Vec3.AngleBetween(vec1, vec2, out_vec, out i);
			// The radians are converted to degrees, so π/2 becomes 90.
			var angle = (i / Math.PI) * 180;
			constraint.CreateConstraintReference(plane1.OwningComponent, plane1, false, false, false);
			constraint.CreateConstraintReference(plane2.OwningComponent, plane2, false, false, false);
			constraint.Expression.Value = angle;
			constraint.ConstraintAlignment = Constraint.Alignment.CoAlign;

			return constraint;
		}
	}
}
