using DirectXHelper.FontHelper;
using DirectXHelper.Meshes;
using SharpDX.Direct3D11;

namespace DirectXHelper;

/// <summary>
/// Owns the shader helpers, world constants, font, image and blend helpers built on one device. All
/// of them share its immediate context.
/// </summary>
public class DXHelper
{
  /// <summary>
  /// Graphic device root object
  /// </summary>
  public Device Device { get; private set; }

  /// <summary>
  /// Actual context of the device
  /// </summary>
  public DeviceContext DeviceContext { get; private set; }

  /// <summary>
  /// World parameters passed to the shaders
  /// </summary>
  public WorldConstants WorldParams { get; private set; }

  /// <summary>
  /// Helper object managing lines rendering
  /// </summary>
  public ShaderHelper LinesShader { get; private set; }
  /// <summary>
  /// Helper object managing solid colored triangles rendering
  /// </summary>
  public ShaderHelper SolidColorTrianglesShader { get; private set; }

  /// <summary>
  /// Helper object managing drawingbrush colored triangles rendering
  /// </summary>
  public ShaderHelper DrawingBrushTrianglesShader { get; private set; }
  /// <summary>
  /// Helper object managing text rendering
  /// </summary>
  public ShaderHelper TextShader { get; private set; }
  /// <summary>
  /// Helper object managing resulting fullscreen quad rendering
  /// </summary>
  public ShaderHelper ResultEffectShader { get; private set; }
  /// <summary>
  /// Helper object managing image logos and etc. rendering
  /// </summary>
  public ShaderHelper ImageShader { get; private set; }
  /// <summary>
  /// Helper object managing button rounded background rendering with alpha premultiplication
  /// </summary>
  public ShaderHelper RoundedRectShader { get; private set; }

  /// <summary>
  /// Helper object managing fonts generation and caching
  /// </summary>
  public FontHelper.FontsCollection FontsHelper { get; private set; }

  /// <summary>
  /// Helper object managing images generation and caching
  /// </summary>
  public ImageHelper ImageHelper { get; private set; }

  /// <summary>
  /// Helper object managing easy blending setup and switch between different blend states
  /// </summary>
  public Utils.BlendHelper BlendHelper { get; private set; }

  /// <summary>
  /// The last stencil state and reference value sent to the output merger. The value -1 means
  /// nothing has been sent yet, so the first call with a non-negative value always reaches the
  /// device.
  /// </summary>
  private DepthStencilState stateCached;
  private int stateStensilValueCached = -1;

  public DXHelper(Device device)
  {
    Device = device;
    // Every helper below receives this same immediate context, so state set through one helper is
    // seen by all of them.
    DeviceContext = Device.ImmediateContext;
    LinesShader                = new ShaderHelper(device, DeviceContext, false, Melnotro.Designer.PcbDrawing.Properties.Resources.LinesShader                , ShaderHelper.InputElementsLine);
    SolidColorTrianglesShader  = new ShaderHelper(device, DeviceContext, false, Melnotro.Designer.PcbDrawing.Properties.Resources.SolidColorTrianglesShader , ShaderHelper.InputElementsSolidColoredTriangle);
    DrawingBrushTrianglesShader= new ShaderHelper(device, DeviceContext, false, Melnotro.Designer.PcbDrawing.Properties.Resources.DrawingBrushTrianglesShader, ShaderHelper.InputElementsBrushColoredTriangle);
    TextShader                 = new ShaderHelper(device, DeviceContext, true , Melnotro.Designer.PcbDrawing.Properties.Resources.TextShader                , ShaderHelper.InputElementsText);
    ResultEffectShader         = new ShaderHelper(device, DeviceContext, false, Melnotro.Designer.PcbDrawing.Properties.Resources.ResultEffectShader        , ShaderHelper.InputElementsFullscreenTexture);
    ImageShader                = new ShaderHelper(device, DeviceContext, false, Melnotro.Designer.PcbDrawing.Properties.Resources.ImageShader               , ShaderHelper.InputElementsImageTexture);
    RoundedRectShader          = new ShaderHelper(device, DeviceContext, false, Melnotro.Designer.PcbDrawing.Properties.Resources.RoundedRectShader         , ShaderHelper.InputElementsRoundedRect);
    WorldParams = new WorldConstants(device);
    FontsHelper = new FontHelper.FontsCollection(device);
    ImageHelper = new ImageHelper(device);
    BlendHelper = new Utils.BlendHelper(device, DeviceContext, Utils.BlendHelper.State.NOSET);
  }

  /// <summary>
  /// The type does not implement IDisposable, so a using block will not call this; callers must
  /// call it explicitly.
  /// </summary>
  public void Dispose()
  {
    BlendHelper.Dispose();
    FontsHelper.ClearSelf();
    WorldParams.Dispose();
    LinesShader?.Dispose();
    SolidColorTrianglesShader?.Dispose();
    DrawingBrushTrianglesShader?.Dispose();
    TextShader?.Dispose();
    ResultEffectShader?.Dispose();
    ImageShader?.Dispose();
  }

  /// <summary>
  /// Pushes the current WorldParams to each listed shader. Call it after changing WorldParams and
  /// before drawing, or those shaders draw with the previous values.
  /// </summary>
  public void UpdateWorldConstants()
  {
    TextShader.SetConstants(WorldParams);
    LinesShader.SetConstants(WorldParams);
    SolidColorTrianglesShader.SetConstants(WorldParams);
    DrawingBrushTrianglesShader.SetConstants(WorldParams);
    ResultEffectShader.SetConstants(WorldParams);
    ImageShader.SetConstants(WorldParams);
  }

  /// <summary>
  /// Skips the device call only when both the state object and the reference value match the last
  /// ones sent. The same state with a different reference value still changes stencil testing.
  /// State set on DeviceContext outside this method is not seen by the cache, so a needed call can
  /// be skipped.
  /// </summary>
  public void SetStencilState(DepthStencilState newState, int stencilValue)
  {
    if (stateCached == newState && stateStensilValueCached == stencilValue) return;
    stateCached = newState;
    stateStensilValueCached = stencilValue;
    DeviceContext.OutputMerger.SetDepthStencilState(newState, stencilValue);
  }
}
