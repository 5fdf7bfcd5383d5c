using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH;

/// <summary>
/// The Sch_Image exposes the attributes of a Schematic Image object.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ISch_Image : ISch_Rectangle, ISch_GraphicalObject, ISch_BasicContainer
{
    /// <summary>
    /// Sets the State of property Sch_Image::FileName.
    /// </summary>
    [DispId(502873)]
    void SetState_FileName(string argValue);

    /// <summary>
    /// Sets the State of property Sch_Image::EmbedImage.
    /// </summary>
    [DispId(502874)]
    void SetState_EmbedImage(bool argValue);

    /// <summary>
    /// Sets the State of property Sch_Image::KeepAspect.
    /// </summary>
    [DispId(502875)]
    void SetState_KeepAspect(bool argValue);

    /// <summary>
    /// Returns the State of property Sch_Image::FileName.
    /// </summary>
    [DispId(502876)]
    string GetState_FileName();

    /// <summary>
    /// Returns the State of property Sch_Image::EmbedImage.
    /// </summary>
    [DispId(502877)]
    bool GetState_EmbedImage();

    /// <summary>
    /// Returns the State of property Sch_Image::KeepAspect.
    /// </summary>
    [DispId(502878)]
    bool GetState_KeepAspect();

    /// <summary>
    /// Invokes method Sch_Image::FullPath.
    /// </summary>
    [DispId(502879)]
    string FullPath();

    /// <summary>
    /// Invokes method Sch_Image::SaveImageToFile.
    /// </summary>
    [DispId(502880)]
    void SaveImageToFile(string argFileName);

    /// <summary>
    /// Invokes method Sch_Image::DrawToHDC.
    /// </summary>
    [DispId(523188)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DrawToHDC(uint argHandle, int argx, int argy, int argWidth, int argHeight, int argColorMode);
}
