/*
 * Holds plain settings for hosting the editor: an exchange mode with key, file, event-name and
 * data strings, an owner window handle, an exit reason and a callback. Every member is an
 * auto-property, so nothing here checks that the values fit the chosen exchange mode.
 */
using System;
using Melnotro.Designer.LayerStackManager.Hosting;

namespace Melnotro.Designer.LayerStackManager.Interfaces.Hosting
{
  public class HostingConfiguration
  {
    #region DataExchangeMode property
    public HostDataExchangeMode DataExchangeMode { get; set; }
    #endregion


    public string DataRegistryKey { get; set; }


    public string InputDataFile { get; set; }

    public string OutputDataFile { get; set; }

    public string SavingEventName { get; set; }


    public string SavedEventName { get; set; }

    public string InputData { get; set; }

    public string OutputData { get; set; }

    #region OwnerWindowHandle property
    public IntPtr OwnerWindowHandle { get; set; }
    #endregion

    #region ExitReason property
    public ExitReason ExitReason { get; set; }
    #endregion

    #region Callback property
    public ILayerStackManagerCallBack Callback { get; set; }
    #endregion
  }
}
