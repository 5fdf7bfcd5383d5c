/*
 * Declares a dispatch interface for a document's display options: three colors, several show and
 * highlight flags, the number of visible plots and an FFT length. Each getter has a setter whose
 * DispId is thirteen higher, so GetProperty_BoldWaves at 507837 pairs with SetProperty_BoldWaves
 * at 507850.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IDocumentOptions
{
    /// <summary>
    /// Colors are passed as int, and both their getters and their setters are hidden from editor
    /// completion, though they can still be called.
    /// </summary>
    [DispId(507834)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProperty_GridColor();

    [DispId(507835)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProperty_BackgroundColor();

    [DispId(507836)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProperty_ForegroundColor();

    [DispId(507837)]
    bool GetProperty_BoldWaves();

    [DispId(507838)]
    bool GetProperty_HighlightSimilarWaves();

    [DispId(507839)]
    bool GetProperty_ShowDataPoints();

    [DispId(507840)]
    bool GetProperty_ShowWaveSymbols();

    [DispId(507841)]
    bool GetProperty_ShowChartTitle();

    [DispId(507842)]
    bool GetProperty_ShowPlotTitle();

    [DispId(507843)]
    bool GetProperty_ShowAxisLabels();

    /// <summary>
    /// This count and GetProperty_FFTLength are plain ints; the interface puts no range on either
    /// of them.
    /// </summary>
    [DispId(507844)]
    int GetProperty_MaxPlotsVisible();

    [DispId(507845)]
    bool GetProperty_ShowSimDataPanel();

    [DispId(507846)]
    int GetProperty_FFTLength();

    [DispId(507847)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_GridColor(int argValue);

    [DispId(507848)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_BackgroundColor(int argValue);

    [DispId(507849)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_ForegroundColor(int argValue);

    [DispId(507850)]
    void SetProperty_BoldWaves(bool argValue);

    [DispId(507851)]
    void SetProperty_HighlightSimilarWaves(bool argValue);

    [DispId(507852)]
    void SetProperty_ShowDataPoints(bool argValue);

    [DispId(507853)]
    void SetProperty_ShowWaveSymbols(bool argValue);

    [DispId(507854)]
    void SetProperty_ShowChartTitle(bool argValue);

    [DispId(507855)]
    void SetProperty_ShowPlotTitle(bool argValue);

    [DispId(507856)]
    void SetProperty_ShowAxisLabels(bool argValue);

    [DispId(507857)]
    void SetProperty_MaxPlotsVisible(int argValue);

    [DispId(507858)]
    void SetProperty_ShowSimDataPanel(bool argValue);

    [DispId(507859)]
    void SetProperty_FFTLength(int argValue);
}
