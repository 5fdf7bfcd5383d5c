/*
 * Typed front end for IHighlightedModelEditor. Each method takes a DXP.IExternalForm, passes it
 * down as a plain object with the remaining arguments unchanged, and returns nothing. Pin
 * selections are given as a single argPinNameList string, which is passed through without any
 * parsing here. RegisterListener passes an IModelEditorSelectionListener the same way. No state is
 * kept between calls, so every method reaches the editor directly.
 */
namespace SCH
{
  public static class IHighlightedModelEditorHelper
  {
    public static void HighLightComponentPins(this IHighlightedModelEditor highlightedmodeleditorIntf, DXP.IExternalForm argExternalForm, string argPinNameList, int argHighlightColor, int argNonHighlightColor)
    {
      object _argExternalForm = (object) argExternalForm;
      int _argHighlightColor = (int) argHighlightColor;
      int _argNonHighlightColor = (int) argNonHighlightColor;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      highlightedmodeleditorIntf.HighLightComponentPins(_argExternalForm, argPinNameList, _argHighlightColor, _argNonHighlightColor);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    }

    public static void ShowSpecifiedPinsOnly(this IHighlightedModelEditor highlightedmodeleditorIntf, DXP.IExternalForm argExternalForm, string argPinNameList)
    {
      object _argExternalForm = (object) argExternalForm;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      highlightedmodeleditorIntf.ShowSpecifiedPinsOnly(_argExternalForm, argPinNameList);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    }

    public static void ShowPinsAsSelected(this IHighlightedModelEditor highlightedmodeleditorIntf, DXP.IExternalForm argExternalForm, string argPinNameList)
    {
      object _argExternalForm = (object) argExternalForm;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      highlightedmodeleditorIntf.ShowPinsAsSelected(_argExternalForm, argPinNameList);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    }

    /// <summary>
    /// Besides the pin list, this call also names a model and its data file path, all passed as
    /// strings.
    /// </summary>
    public static void DrawModel_PinsSelected(this IHighlightedModelEditor highlightedmodeleditorIntf, DXP.IExternalForm argExternalForm, string argModelName, string argDatafilePath, string argPinNameList)
    {
      object _argExternalForm = (object) argExternalForm;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      highlightedmodeleditorIntf.DrawModel_PinsSelected(_argExternalForm, argModelName, argDatafilePath, argPinNameList);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    }

    /// <summary>
    /// Both the form and the listener go down as objects, and nothing here checks whether the same
    /// listener is registered twice.
    /// </summary>
    public static void RegisterListener(this IHighlightedModelEditor highlightedmodeleditorIntf, DXP.IExternalForm argExternalForm, IModelEditorSelectionListener argListener)
    {
      object _argExternalForm = (object) argExternalForm;
      object _argListener = (object) argListener;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      highlightedmodeleditorIntf.RegisterListener(_argExternalForm, _argListener);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    }
  } // of IHighlightedModelEditorHelper

} // of namespace SCH
