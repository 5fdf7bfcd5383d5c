using System;
namespace SCH;

/// <summary>Ref:SCH.IComponentMetafilePainter Helper wrapper. adds tuning features.</summary>
public static class IComponentMetafilePainterHelper
{
    /// <summary>wrapper to automatically cast TPaintColorMode(enum) to int.</summary>
    /// <summary>wrapper to automatically cast TPaintScaleMode(enum) to int.</summary>
    public static void DrawToMetafile(this IComponentMetafilePainter componentmetafilepainterIntf, Int32 argPartIndex, TPaintColorMode argPaintColorMode, TPaintScaleMode argScaleMode, String argFileName)
    {
        // Both modes are sent by underlying number in the order color mode, then scale mode.
        Int32 paintcolormodeAsint = (int)argPaintColorMode;
        Int32 scalemodeAsint = (int)argScaleMode;
        // Part index and file name are forwarded without checks.
        componentmetafilepainterIntf.DrawToMetafile(argPartIndex, paintcolormodeAsint, scalemodeAsint, argFileName);
    }
}
