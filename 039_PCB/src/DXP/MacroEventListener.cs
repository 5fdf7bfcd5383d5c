/*
 * Adapts two optional string callbacks to the macro listener COM interface. BeforeRecordPlayback
 * passes the record id to BeforeEvent, and AfterRecordPlayback passes it to AfterEvent. Either
 * call does nothing when its delegate is null.
 */
using System;
using System.Runtime.InteropServices;
using Melnotro.SDK;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class MacroEventListener : SupportService, IMacroEventListener
    {
        #region "Constructors"
        public MacroEventListener(Action<string> beforeEvent = null, Action<string> afterEvent = null)
        {
            this.BeforeEvent = beforeEvent;
            this.AfterEvent = afterEvent;
        }
        #endregion

        #region "Propertys"
        /// <summary>
        /// Both delegates are public and settable, so a callback can be attached, replaced or
        /// cleared after construction. Each playback call uses whatever delegate is set at that
        /// moment.
        /// </summary>
        public Action<string> BeforeEvent { get; set; }
        public Action<string> AfterEvent { get; set; }
        #endregion

        #region "IMacroEventListener Implementation"
        [DispId(5055)]
        public void BeforeRecordPlayback(string argRecordId)
        {
            if (this.BeforeEvent != null)
            {
                this.BeforeEvent(argRecordId);
            }
        }

        [DispId(5056)]
        public void AfterRecordPlayback(string argRecordId)
        {
            if (this.AfterEvent != null)
            {
                this.AfterEvent(argRecordId);
            }
        }
        #endregion

        #region "SupportService Implementation"
        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) || argServiceName == "MacroEventListener";
        }
        #endregion
    }
}
