/*
 * Declares the handler type used to report a design change, passing the board's assembly document.
 */
using System.Windows.Forms;
using Newtonsoft.Json;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common;


namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    public delegate void SwDesignChangedHandler(global::SolidWorks.Interop.sldworks.AssemblyDoc boardAssembly);
}
