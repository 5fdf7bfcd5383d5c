/*
 * Callback signalling one progress step, carrying no data.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;

public delegate void ProgressIncrementEventHandler();
