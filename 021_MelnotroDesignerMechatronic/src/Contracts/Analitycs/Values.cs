/*
 * Holds analytics event names plus size and time limits for CAD data exchange. Each event name
 * combines the CAD side (MCAD or ECAD), the direction (Pull for download, Push for upload) and a
 * measure. The measure is a small or big XML transfer, the transfer time, or the whole operation's
 * time.
 */
namespace Melnotro.Designer.Mechatronic.Contracts.Analitycs;

using System;

public static class Values
{
    // MCAD Pull
    public const string MCADPullXmlDownloadSmall = "CoDesigner.MCAD.Pull.XmlDownload.Small";
    // MCAD Push
    public const string MCADPushXmlUploadSmall = "CoDesigner.MCAD.Push.XmlUpload.Small";

    // ECAD Pull
    public const string ECADPullXmlDownloadSmall = "CoDesigner.ECAD.Pull.XmlDownload.Small";
    // ECAD Push
    public const string ECADPushXmlUploadSmall = "CoDesigner.ECAD.Push.XmlUpload.Small";

    // MCAD Pull
    public const string MCADPullXmlDownloadBig = "CoDesigner.MCAD.Pull.XmlDownload.Big";
    // MCAD Push
    public const string MCADPushXmlUploadBig = "CoDesigner.MCAD.Push.XmlUpload.Big";

    // ECAD Pull
    public const string ECADPullXmlDownloadBig = "CoDesigner.ECAD.Pull.XmlDownload.Big";
    // ECAD Push
    public const string ECADPushXmlUploadBig = "CoDesigner.ECAD.Push.XmlUpload.Big";

    // MCAD Pull
    public const string MCADPullDownloadTime = "CoDesigner.MCAD.Pull.Download.Time";
    // MCAD Push
    public const string MCADPushUploadTime = "CoDesigner.MCAD.Push.Upload.Time";

    // ECAD Pull
    public const string ECADPullDownloadTime = "CoDesigner.ECAD.Pull.Download.Time";
    // ECAD Push
    public const string ECADPushUploadTime = "CoDesigner.ECAD.Push.Upload.Time";

    // MCAD Pull
    public const string MCADPullTime = "CoDesigner.MCAD.Pull.Time";
    // MCAD Push
    public const string MCADPushTime = "CoDesigner.MCAD.Push.Time";

    // ECAD Pull
    public const string ECADPullTime = "CoDesigner.ECAD.Pull.Time";
    // ECAD Push
    public const string ECADPushTime = "CoDesigner.ECAD.Push.Time";

    /// <summary>
    /// Sizes are in kilobytes, as the names say. 102400 KB is 100 times 1024 KB, so BigXMLKb is 400
    /// times MaxSmallUploadKb.
    /// </summary>
    public const int MaxSmallUploadKb = 256;
    public const int BigXMLKb = 102400;

    /// <summary>
    /// The TimeSpan(0, 1, 30) constructor takes hours, minutes and seconds, so this is one and a
    /// half minutes.
    /// </summary>
    public static TimeSpan LongUpload { get; } = new(0, 1, 30);
}
