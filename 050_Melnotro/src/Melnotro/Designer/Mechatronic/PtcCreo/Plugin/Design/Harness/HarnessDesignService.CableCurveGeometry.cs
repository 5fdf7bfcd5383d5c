/*
 * Measures cable length in a Creo harness by turning cable and bundle segment features into chains
 * of touching curves, then summing curve lengths between two points. The curves of one feature are
 * chained by shared endpoints. Those chains are joined into a main path, and leftover curves that
 * touch it become extra branches. GetSegmentsLengthBetweenPoints walks each branch, finds both
 * points on its curves by parameter, and adds partial and whole curve lengths between them.
 * GetCSPositionInHarness separately turns a selected connector coordinate system into an
 * assembly-space point, and the three range fields set the tolerances used at each stage.
 */
#define TRACE

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using CreoApp;
using CreoApp.CreoHost;

using NLog;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Design;
using Melnotro.Designer.Mechatronic.Contracts.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Common;


namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
	internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
	{
		/// <summary>
		/// Tolerance for treating curve and chain endpoints as the same point when joining segment
		/// chains and finding a branch's free ends.
		/// </summary>
		private double intercurverange = 0.1;
		/// <summary>
		/// Tolerance for reordering a branch and for matching an end checkpoint to a curve's far
		/// end; NormalizeCurveParam also divides it by a curve length to get the parameter band
		/// that snaps to 0 or 1.
		/// </summary>
		private double nearBundleRange = 5;
		/// <summary>
		/// Largest distance allowed between a checkpoint and the point its parameter gives back on
		/// a curve; farther hits are only logged.
		/// </summary>
		private double notTooFarRange = 2;

		/// <summary>
		/// Reports every design valid and adds nothing to warnings.
		/// </summary>
		public bool IsDesignValid(IHarnessDesign design, List<string> warnings)
		{
			return true;
		}

		/// <summary>
		/// Accepts every hosting application type.
		/// </summary>
		public bool SupportsApplication(HostingApplicationType applicationId)
		{
			return true;
		}

		public void Upload3DModels(ProjectData project, IHarnessDesign designData)
		{
		}

		public void ClearModelsImportData()
		{
		}

		/// <summary>
		/// Returns the origin of the coordinate system named by the selection, in assembly
		/// coordinates, or null when the component or the csys can't be found. The component
		/// placement matrix is multiplied by a translation-only transform built from the csys
		/// origin, so only the origin is placed and the csys axes play no part.
		/// </summary>
		private double[] GetCSPositionInHarness(ProAssembly assembly, ProSelection logicalend)
		{
			ProConnector csconnector = new ProConnector(logicalend.Asmcomppath.Handle);
			ProAssemblyComponent comp = csconnector.GetComponent(assembly);
			if (comp == null)
			{
				return null;
			}

			// The component's placement in the assembly, used to map the component-local csys
			// origin into assembly space.
			var compTransform = GeometryTransformService.ConvertCreoTransformToTransformation(comp.Position);

			var matrix = compTransform.TransformationMatrix;

			// find the csys
			ProGeometryItem csys = csconnector.CoordinateSystems.FirstOrDefault(c => c.ModelItemId == logicalend.ModelItem.ModelItemId);

			// get the cs data
			if (csys == null) // virtual harness without csys, need prototype point
			{
				string coordinateName = logicalend.ModelItem.ModelItemName;  

				var space = new AssemblyInspector(comp.ComponentModel);

				// A coordinate-system feature is matched by name as given, or with a "CS" prefix added when
				// the name does not already have one.
				var coordnum = space.GetFeatures().Where(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_CSYS).FirstOrDefault(f => string.Equals(f.ModelItemName, coordinateName, StringComparison.OrdinalIgnoreCase)
			   || (!coordinateName.StartsWith("CS", StringComparison.OrdinalIgnoreCase) && string.Equals(f.ModelItemName, "CS" + coordinateName, StringComparison.OrdinalIgnoreCase)));

				// The matched feature is turned into a geometry item so its origin can be read the
				// same way as a csys found by id.
				if (coordnum != null)
				{
					csys = csconnector.CStoGeomItem(coordnum);
				}
					
				if(csys == null)
					return null;
			}
				
			var csdata = csys.GeometryData.CsysData.Origin;

			// get transformation for the resulting body
			var compCSTransform = new BodyTransformation(csdata[0], csdata[1], csdata[2], 0, 0, 0, 1, 1, 1);

			// combine the transformations
			BodyTransformation offset = BodyTransformation.FromTransformationMatrix(matrix * compCSTransform.TransformationMatrix);
			
			// Only the translation of the combined transform is kept: the csys origin expressed in
			// assembly coordinates.
			var pos = new double[3];
			pos[0] = offset.TranslationX;
			pos[1] = offset.TranslationY;
			pos[2] = offset.TranslationZ;
			
			return pos;
		}

		/// <summary>
		/// Collects the active curves of one segment feature and orders them end to end; an empty
		/// list is returned as is, since the ordering overload needs a first curve.
		/// </summary>
		private List<ProCurve> GetOrderedCableCurves(ProFeature cablesegment, double epsilon = 0.0001)
		{
			List<ProCurve> result = cablesegment.GetGeometryItems(ProType.PRO_CURVE).Where(i => i.IsActive).Select(c => c.ToCurve() as ProCurve).ToList();
			if (!result.Any())
			{
				return result;
			}

			return GetOrderedCableCurves(result, epsilon);
		}

		/// <summary>
		/// Chains the curves by shared endpoints, growing the chain at whichever end a curve
		/// touches. Curves are placed but never reversed, so neighbours may meet start-to-start or
		/// end-to-end. The passed list is changed: each placed curve is removed from it, and curves
		/// that never touch the chain stay there and are left out of the result. The list must not
		/// be empty.
		/// </summary>
		private List<ProCurve> GetOrderedCableCurves(List<ProCurve> curves, double epsilon = 0.0001)
		{
			var first = curves.First();
			List<ProCurve> result = new List<ProCurve> { first };
			curves.Remove(first);

			// Caps the loop at n²+1 passes (n curves left after the first), so curves that never
			// connect end the search instead of cycling forever.
			int k = curves.Count * curves.Count + 1;

			double[] start = result.First().PointEval(0);
			double[] end = result.First().PointEval(1);

			int i = 0;
			while (curves.Any() && --k > 0)
			{
				ProCurve cur = curves[i];
				if(IsConnected(cur, start, epsilon))
				{
					result.Insert(0, cur);
					curves.Remove(cur);
					// The new free end is the endpoint of cur that doesn't touch the old one; e.g.
					// with the chain starting at x=0 and cur running from -1 to 0, cur's end
					// touches, so start becomes -1 and cur goes first.
					start = IsEndConnected(cur, start, epsilon) ? cur.PointEval(0) : cur.PointEval(1);
				}
				else if(IsConnected(cur, end, epsilon))
				{
					result.Add(cur);
					curves.Remove(cur);
					end = IsEndConnected(cur, end, epsilon) ? cur.PointEval(0) : cur.PointEval(1);
				}
				else
				{
					i++;
				}

				// Wraps the index after a removal or a miss so scanning resumes from the first
				// remaining curve.
				if(i >= curves.Count)
				{
					i = 0;
				}
			}

			return result;
		}

		/// <summary>
		/// True when any endpoint of one curve lies within epsilon of any endpoint of the other, in
		/// any of the four pairings.
		/// </summary>
		private bool IsConnected(ProCurve cur1, ProCurve cur2, double epsilon = 0.0001)
		{
			if (GeometryUtil.IsClose(cur1.PointEval(0), cur2.PointEval(0), epsilon))
			{
				return true;
			}

			if (GeometryUtil.IsClose(cur1.PointEval(1), cur2.PointEval(1), epsilon))
			{
				return true;
			}

			if (GeometryUtil.IsClose(cur1.PointEval(1), cur2.PointEval(0), epsilon))
			{
				return true;
			}

			if (GeometryUtil.IsClose(cur1.PointEval(0), cur2.PointEval(1), epsilon))
			{
				return true;
			}

			return false;
		}

		private bool IsStartConnected(ProCurve cur, double[] point, double epsilon = 0.0001)
		{
			return GeometryUtil.IsClose(cur.PointEval(0), point, epsilon);
		}

		private bool IsEndConnected(ProCurve cur, double[] point, double epsilon = 0.0001)
		{
			return GeometryUtil.IsClose(cur.PointEval(1), point, epsilon);
		}

		private bool IsConnected(ProCurve cur, double[] point, double epsilon = 0.0001)
		{
			return IsStartConnected(cur, point, epsilon) || IsEndConnected(cur, point, epsilon);
		}

		/// <summary>
		/// Gives the endpoint of cur away from point, or null when neither end touches point.
		/// </summary>
		private double[] GetPointOppositeToConnection(ProCurve cur, double[] point, double epsilon = 0.0001)
		{
			if(IsStartConnected(cur, point, epsilon))
			{
				return cur.PointEval(1);
			}
			if (IsEndConnected(cur, point, epsilon))
			{
				return cur.PointEval(0);
			}

			return null;
		}

		private double[] StartPoint(List<ProCurve> segment)
		{
			return StartPoint(segment, intercurverange);
		}

		/// <summary>
		/// Returns the free start of an ordered chain: the end of the first curve that doesn't
		/// touch the second curve. A one-curve chain gives its parameter-0 point; an empty list
		/// throws.
		/// </summary>
		private double[] StartPoint(List<ProCurve> segment, double epsilon)
		{
			if(segment.Count == 1)
			{
				return segment.First().PointEval(0);
			}

			ProCurve one = segment.First();
			ProCurve two = segment[1];

			if(GeometryUtil.IsClose(one.PointEval(0), two.PointEval(0), epsilon) || GeometryUtil.IsClose(one.PointEval(0), two.PointEval(1), epsilon))
			{
				return one.PointEval(1);
			}

			return one.PointEval(0);
		}

		private double[] EndPoint(List<ProCurve> segment)
		{
			return EndPoint(segment, intercurverange);
		}

		/// <summary>
		/// Mirror of StartPoint for the last curve: its end that doesn't touch the next-to-last
		/// curve.
		/// </summary>
		private double[] EndPoint(List<ProCurve> segment, double epsilon)
		{
			if (segment.Count == 1)
			{
				return segment.Last().PointEval(1);
			}

			ProCurve one = segment.Last();
			ProCurve two = segment[segment.Count - 2];

			if (GeometryUtil.IsClose(one.PointEval(0), two.PointEval(0), epsilon) || GeometryUtil.IsClose(one.PointEval(0), two.PointEval(1), epsilon))
			{
				return one.PointEval(1);
			}

			return one.PointEval(0);
		}

		/// <summary>
		/// These chain versions compare the point with the chain's free ends, found with the same
		/// epsilon.
		/// </summary>
		private bool IsStartConnected(List<ProCurve> segment, double[] point, double epsilon = 0.0001)
		{
			return GeometryUtil.IsClose(StartPoint(segment, epsilon), point, epsilon);
		}

		private bool IsEndConnected(List<ProCurve> segment, double[] point, double epsilon = 0.0001)
		{
			return GeometryUtil.IsClose(EndPoint(segment, epsilon), point, epsilon);
		}

		private bool IsConnected(List<ProCurve> segment, double[] point, double epsilon = 0.0001)
		{
			return IsStartConnected(segment, point, epsilon) || IsEndConnected(segment, point, epsilon);
		}

		/// <summary>
		/// Returns branches of curves built from all cable and bundle segments, or an empty list
		/// when there are no segments or the first has no curves. First, whole segment chains are
		/// joined end to end into a main path with the same bounded scan as GetOrderedCableCurves,
		/// using intercurverange and skipping chains with no curves.
		/// </summary>
		private List<List<ProCurve>> GetOrderedCurvesCombinedWithBundles(List<ProFeature> cablesegments, List<ProFeature> bundlesegments)
		{
			List<List<ProCurve>> bcurves = cablesegments.Select(s => GetOrderedCableCurves(s)).ToList();
			bcurves.AddRange(bundlesegments.Select(s => GetOrderedCableCurves(s)).ToList());

			if(!bcurves.Any())
			{
				return new List<List<ProCurve>>();
			}

			List<ProCurve> result = bcurves.First();
			if(!result.Any())
			{
				return new List<List<ProCurve>>();
			}
			List<List<ProCurve>> segments = new List<List<ProCurve>> { result };
			bcurves.Remove(result);

			int k = bcurves.Count * bcurves.Count + 1;

			double[] start = StartPoint(segments.First());
			double[] end = EndPoint(segments.First());

			int i = 0;
			while (bcurves.Any() && --k > 0)
			{
				List<ProCurve> cur = bcurves[i];
				if(!cur.Any())
				{
					i++;
					if(i >= bcurves.Count)
					{
						i = 0;
					}
					continue;
				}

				if (IsConnected(cur, start, intercurverange))
				{
					segments.Insert(0, cur);
					bcurves.Remove(cur);
					// Here the new free end comes from the chain's own free ends, through
					// StartPoint or EndPoint of cur.
					start = IsEndConnected(cur, start, intercurverange) ? StartPoint(cur) : EndPoint(cur);
				}
				else if (IsConnected(cur, end, intercurverange))
				{
					segments.Add(cur);
					bcurves.Remove(cur);
					end = IsEndConnected(cur, end, intercurverange) ? StartPoint(cur) : EndPoint(cur);
				}
				else
				{
					i++;
				}

				if (i >= bcurves.Count)
				{
					i = 0;
				}
			}

			// The joined chains flatten into the first branch; chains that never reached the path
			// flatten into a loose pool of curves in result2.
			var result1 = segments.SelectMany(r => r).ToList();
			var result2 = bcurves.SelectMany(c => c).ToList();

			List<List<ProCurve>> tree = new List<List<ProCurve>> { result1 };

			// Each pass attaches loose curves at one junction and adds one branch; it stops when
			// the pool is empty or a pass attaches nothing, so curves that can't be reached are
			// dropped.
			bool restart = true;
			while (result2.Any() & restart)
			{
				restart = false;
				// Gathers every curve walked before the junction, so a new branch runs from the
				// start of the tree to the junction and then along the side curves.
				List<ProCurve> finalbranch = new List<ProCurve>();
				foreach (var branch in tree)
				{
					foreach (ProCurve child in branch)
					{
						bool connected = false;
						for (int j = 0; j < result2.Count; j++)
						{
							if (IsConnected(child, result2[j], intercurverange))
							{
								connected = true;
								finalbranch.Add(child);
								finalbranch.Add(result2[j]);
								result2.Remove(result2[j]);

								// Keeps extending from the branch's last curve with any pooled
								// curve touching it until no pooled curve does.
								bool resta = true;
								while (resta)
								{
									resta = false;
									for (int k1 = 0; k1 < result2.Count; k1++)
									{
										if (IsConnected(finalbranch.Last(), result2[k1], intercurverange))
										{
											finalbranch.Add(result2[k1]);
											result2.Remove(result2[k1]);
											resta = true;
										}
									}
								}

								// The loops are left right after tree.Add, so the foreach over
								// tree never advances after the list changed.
								tree.Add(finalbranch);
								restart = true;

								break;
							}
						}

						if (connected)
						{
							break;
						}

						finalbranch.Add(child);
					}
					if (restart)
					{
						break;
					}
				}
			}
			return tree;

		}

		private bool IsEndLocation(double location)
		{
			// A parameter at or beyond either end of the curve counts as an end.
			return location <= 0 || location >= 1;
		}

		/// <summary>
		/// True for parameters inside [0,1], both ends included.
		/// </summary>
		private bool IsCurveMiddleLocation(double location)
		{
			return location >= 0 && location <= 1;
		}

		/// <summary>
		/// Clamps a curve parameter to [0,1] and snaps it to an end when it lies within
		/// nearBundleRange of that end in length, using the band nearBundleRange / len. E.g. len
		/// 100 gives 0.05, so 0.97 becomes 1 while 0.5 stays; on a curve no longer than
		/// nearBundleRange every in-range value snaps to an end.
		/// </summary>
		private double NormalizeCurveParam(double len, double parameter)
		{
			var threshold = nearBundleRange / len;

			if (parameter > 1)
			{
				return 1;
			}
			if (parameter < 0)
			{
				return 0;
			}
			if (Math.Abs(parameter - 1) < threshold)
			{
				return 1;
			}
			if (Math.Abs(parameter) < threshold)
			{
				return 0;
			}
			return parameter;
		}

		/// <summary>
		/// Returns the length along the harness curves between the two points, taken from the first
		/// branch whose curves contain both, or -1 when no branch does.
		/// </summary>
		private double GetSegmentsLengthBetweenPoints(ProHarness harness, List<ProFeature> segments, List<ProFeature> bundlesegments, double[] startpoint, double[] endpopint)
		{
			List<List<ProCurve>> result = GetOrderedCurvesCombinedWithBundles(segments, bundlesegments);
			foreach (var branch in result)
			{
				// Reorders the branch with the wider nearBundleRange tolerance; this also removes
				// the placed curves from branch itself.
				List<ProCurve> newbranch = GetOrderedCableCurves(branch, nearBundleRange);
				
				// The two points still to be found; whichever is met first along the branch
				// becomes the start, whatever its place here.
				List<double[]> checkpoints = new List<double[]> { startpoint, endpopint };

				double[] startPointOfBranch = StartPoint(newbranch);
				double[] endPointOfBranch = EndPoint(newbranch);

				double loc1 = -1;
				ProCurve startCurve = null;
				double loc2 = -1;
				ProCurve endCurve = null;

				double length = 0.0;
				double length1 = 0.0;
				double length2 = 0.0;

				ProCurve prev = null;



				foreach (ProCurve c in newbranch)
				{
					int pointIndexToRemove = -1;

					for (int i = 0; i < checkpoints.Count; i++)
					{
						// A result of -1 is treated as no parameter found; otherwise the point at
						// that parameter is checked against the checkpoint.
						var t = c.ParamEval(checkpoints[i]);
						

						if (t != -1)
						{
							
							var newp = c.PointEval(t);
							
							if (GeometryUtil.IsClose(newp, checkpoints[i], notTooFarRange))
							{
								if (IsCurveMiddleLocation(t) || IsEndLocation(t))
								{
									if (startCurve == null)
									{
										startCurve = c;
										loc1 = t;
										pointIndexToRemove = i;

										// A start at an end parameter is kept only when the
										// checkpoint is a free end of the branch or touches the
										// previous curve, and then the whole curve length is
										// taken; otherwise the match is undone and the checkpoint
										// stays for later curves.
										if (IsEndLocation(t))
										{
											if (GeometryUtil.IsClose(checkpoints[i], startPointOfBranch, intercurverange) ||
												GeometryUtil.IsClose(checkpoints[i], endPointOfBranch, intercurverange))
											{
												length1 = c.Length;
											}
											else
											{
												if (prev != null && IsConnected(prev, checkpoints[i]))
												{
													length1 = c.Length;
												}
												else
												{
													startCurve = null;
													loc1 = -1;
													pointIndexToRemove = -1;
												}
											}
										}
										else
										{
											// For an interior start, the endpoint of c away from
											// the previous curve (or from the branch ends when c
											// is first) sets the direction: if that is c's
											// parameter-1 end, length·param10 is counted,
											// otherwise length·(1 − param10).
											double param10 = NormalizeCurveParam(c.Length, loc1);

											if (prev == null)
											{
												length1 = GeometryUtil.IsClose(IsEndConnected(c, startPointOfBranch) || IsEndConnected(c, endPointOfBranch) ? c.PointEval(0) : c.PointEval(1), c.PointEval(1)) ? c.Length * param10 : c.Length * Math.Abs(1 - param10);
											}
											else
											{
												length1 = GeometryUtil.IsClose(IsEndConnected(c, prev.PointEval(0)) || IsEndConnected(c, prev.PointEval(1)) ? c.PointEval(0) : c.PointEval(1), c.PointEval(1)) ? c.Length * param10 : c.Length * Math.Abs(1 - param10);
											}
										}
									}
									else
									{
										endCurve = c;
										loc2 = t;

										if (startCurve == endCurve)
										{
											// Both points lie on one curve: length times the
											// parameter gap, e.g. length 100 with loc1 0.2 and
											// loc2 0.7 gives 50.
											return startCurve.Length * Math.Abs(NormalizeCurveParam(startCurve.Length, loc2) - NormalizeCurveParam(startCurve.Length, loc1));
										}
										pointIndexToRemove = i;
										// prev is set here because the start was found on an
										// earlier curve; ppp is c's endpoint away from prev.
										double[] ppp = IsEndConnected(c, prev.PointEval(0)) || IsEndConnected(c, prev.PointEval(1)) ? c.PointEval(0) : c.PointEval(1);

										// An end hit counts the whole curve only when the
										// checkpoint is within nearBundleRange of the far end; at
										// the joint it adds nothing.
										if (IsEndLocation(t))
										{
											if (GeometryUtil.IsClose(checkpoints[i], ppp, nearBundleRange))
											{
												length2 = c.Length;
											}
										}
										else
										{
											// For an interior end hit, the fraction is measured
											// from the end of c that touches prev.
											length2 = GeometryUtil.IsClose(ppp, c.PointEval(1)) ? c.Length * NormalizeCurveParam(c.Length, loc2) : c.Length * Math.Abs(1 - NormalizeCurveParam(c.Length, loc2));
										}


									}
								}
							}
							else
							{
								// Logs the largest per-axis gap between the point found on the
								// curve and the checkpoint.
								var bestdifference = c.PointEval(t).Zip(checkpoints[i], (one, two) => Math.Abs(one - two)).Max();
								errorHandlingService.Logger.Trace($"Found point at {t} is ignored because max coord distance is {bestdifference}");
							}
						}


					}
					// Removes the matched checkpoint so that a later curve can't match it again.
					if (-1 != pointIndexToRemove)
					{
						checkpoints.RemoveAt(pointIndexToRemove);
					}


					// Once the start is found, the start curve adds length1 and each following
					// curve adds its whole length, until the end curve returns the sum plus
					// length2.
					if (startCurve != null)
					{
						if (endCurve == null)
						{
							if (c == startCurve)
							{
								length += length1;
							}
							else
							{
								length += c.Length;
							}
						}
						else
						{
							return length + length2;
						}
					}

					prev = c;
				}
			}
			// No branch held both points.
			return -1;
		}
	}
}
