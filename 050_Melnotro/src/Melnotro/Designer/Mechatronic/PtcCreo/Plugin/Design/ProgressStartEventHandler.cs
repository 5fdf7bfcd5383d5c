/*
 * Callback that starts progress with the total number of items.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;

public delegate void ProgressStartEventHandler(int totalItems);
