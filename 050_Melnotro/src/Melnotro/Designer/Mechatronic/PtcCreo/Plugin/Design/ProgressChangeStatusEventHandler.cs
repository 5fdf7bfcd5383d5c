/*
 * Callback that receives a progress status text.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;

public delegate void ProgressChangeStatusEventHandler(string status);
