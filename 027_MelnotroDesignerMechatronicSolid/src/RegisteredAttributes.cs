/*
 * Holds the ten attribute definitions that the hosting service creates at start-up, and releases
 * them together. SwHostingService.RegisterAttributes fills every property and then publishes the
 * object through its static RegisteredAttributes property. SwHostingService.Dispose calls Dispose
 * here.
 */
using Melnotro.Designer.Mechatronic.SolidSDK;
using SolidWorks.Interop.sldworks;
using System;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
	/// <summary>
	/// The properties are settable so the instance can be built up one definition at a time before
	/// it is published.
	/// </summary>
	class RegisteredAttributes : IDisposable
	{
		/// <summary>
		/// Marks the board extrusion feature. It carries no parameters, unlike the hole, cutout,
		/// component, region and bend definitions.
		/// </summary>
		public SolidAttributeDef BoardExtrusionFeatureAttributeDef { get; set; }
		public SolidAttributeDef BoardTopSideFaceAttributeDef { get; set; }
		public SolidAttributeDef BoardBottomSideFaceAttributeDef { get; set; }

		public SolidAttributeDef HoleExtrudedCutFeatureAttributeDef { get; set; }
		public SolidAttributeDef CutoutExtrudedCutFeatureAttributeDef { get; set; }
		public SolidAttributeDef ComponentFeatureAttributeDef { get; set; }

		public SolidAttributeDef MultiRegionBoardOutlineSketchFeatureAttributeDef { get; set; }
		public SolidAttributeDef MultiRegionBoardCutoutSketchFeatureAttributeDef { get; set; }
		public SolidAttributeDef MultiRegionBoardRegionAttributeDef { get; set; }
		public SolidAttributeDef MultiRegionBoardSheetMetalBendAttributeDef { get; set; }

		/// <summary>
		/// Releases each definition through SolidSDKDisposer, then nulls every property so a later
		/// read sees null rather than a released object.
		/// </summary>
		public void Dispose()
		{
			SolidSDKDisposer.DisposeObj(BoardExtrusionFeatureAttributeDef);
			SolidSDKDisposer.DisposeObj(BoardTopSideFaceAttributeDef);
			SolidSDKDisposer.DisposeObj(BoardBottomSideFaceAttributeDef);
			SolidSDKDisposer.DisposeObj(HoleExtrudedCutFeatureAttributeDef);
			SolidSDKDisposer.DisposeObj(CutoutExtrudedCutFeatureAttributeDef);
			SolidSDKDisposer.DisposeObj(ComponentFeatureAttributeDef);

			SolidSDKDisposer.DisposeObj(MultiRegionBoardOutlineSketchFeatureAttributeDef);
			SolidSDKDisposer.DisposeObj(MultiRegionBoardCutoutSketchFeatureAttributeDef);
			SolidSDKDisposer.DisposeObj(MultiRegionBoardRegionAttributeDef);
			SolidSDKDisposer.DisposeObj(MultiRegionBoardSheetMetalBendAttributeDef);

			BoardExtrusionFeatureAttributeDef = null;
			BoardTopSideFaceAttributeDef = null;
			BoardBottomSideFaceAttributeDef = null;
			HoleExtrudedCutFeatureAttributeDef = null;
			CutoutExtrudedCutFeatureAttributeDef = null;
			ComponentFeatureAttributeDef = null;
			MultiRegionBoardOutlineSketchFeatureAttributeDef = null;
			MultiRegionBoardCutoutSketchFeatureAttributeDef = null;
			MultiRegionBoardRegionAttributeDef = null;
			MultiRegionBoardSheetMetalBendAttributeDef = null;
		}
	}
}
