/*
 * Packages an integer code and an optional payload as a COM-visible notification. Both values go
 * to the base notification together with a fixed GUI-manager category string, and this class also
 * keeps its own settable copies of them for the dispatch getters.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using Melnotro.SDK;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class GuiManagerNotification : BaseNotification, IGUIManagerNotification, INotification
    {
        #region "Constructors"
        public GuiManagerNotification(int argCode, object argData = null) : base("melnotro.dxp.guimanager", argCode, argData)
        {
            // The code and payload are stored here as well as in the base constructor. GetCode and
            // Internal_GetData read only these properties, so assigning Code or Data later changes
            // what those getters return.
            this.Code = argCode;
            this.Data = argData;
        }
        #endregion

        #region "Properties"
        public int Code { get; set; }
        public object Data { get; set; }
        #endregion

        #region "IGuiManagerNotification implementation"
        [DispId(5052)]
        public int GetCode()
        {
            return this.Code;
        }

        [DispId(5053), EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_GetData()
        {
            return this.Data;
        }
        #endregion

        #region "SupportService implementation"
        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) || argServiceName == "GUIManagerNotification";
        }
        #endregion "SupportService implementation"
    }
}
