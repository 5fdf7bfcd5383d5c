namespace SCH
{
	/// <summary>
	/// This interface creates a Windows-standard Metafile from a metafile series in an embedded ASCII model file.
	/// </summary>
	public interface ISimModelMetafilePainter
	{
		/// <summary>
		/// Method to call first to prepare metafile for output to file.
		/// </summary>
		void SetSimImpl(object argComp, object argSimImpl);
		/// <summary>
		/// Method to call to genetate a .wmf file or .bmp file.
		/// </summary>
		void DrawToMetafile(int argPartIndex, int argPaintColorModeVal, int argScaleModeVal, string argFileName);
	}
	/// <summary>
	/// Converts typed component, implementation and paint-mode arguments into the plain forms the
	/// painter interface takes.
	/// </summary>
	public static class ISimModelMetafilePainterHelper
	{
		/// <summary>
		/// Method to call first to prepare metafile for output to file.
		/// </summary>
		public static void SetSimImpl(this ISimModelMetafilePainter simmodelmetafilepainterIntf, ISch_Component argComp, ISch_Implementation argSimImpl)
		{
			// SetSimImpl must come before DrawToMetafile, because drawing uses the component and
			// implementation stored here.
			object argCompObj = argComp;
			object argSimImplObj = argSimImpl;
			simmodelmetafilepainterIntf.SetSimImpl(argCompObj, argSimImplObj);
		}

		/// <summary>
		/// Method to call to genetate a .wmf file or .bmp file.
		/// </summary>
		public static void DrawToMetafile(this ISimModelMetafilePainter simmodelmetafilepainterIntf, int argPartIndex, TPaintColorMode argPaintColorMode, TPaintScaleMode argScaleMode, string argFileName)
		{
			// Both modes travel as their integer ordinals; the part index and file name pass
			// through unchanged.
			int argPaintColorModeInt = (int) argPaintColorMode;
			int argScaleModeInt = (int) argScaleMode;
			simmodelmetafilepainterIntf.DrawToMetafile(argPartIndex, argPaintColorModeInt, argScaleModeInt, argFileName);
		}
	}
}
