/*
 * Wraps an SMessage value behind the IMessage interface and exposes each field both as a
 * read-write property and as a Get method. Every accessor goes straight to the one private data
 * field, so there is no caching and no other state. A copy can be built from an SMessage value or
 * from any IMessage, which turns a message received through the interface into this class.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class Message : IMessage
    {
        private SMessage data;

        public Message() { }
        
        public Message(SMessage argVal)
        {
            data = argVal;
        }
        
        /// <summary>
        /// Pulls each of the ten values from argVal's getters one at a time: first the full values
        /// Msg, WParam, LParam and Result, then the low and high halves of WParam, LParam and
        /// Result. It does not derive the halves from the full values or the reverse; each is taken
        /// as argVal reports it. A null argVal returns at once and leaves data at its default.
        /// </summary>
        public Message(IMessage argVal)
        {
            if (argVal == null) return;
            data.Msg = argVal.GetMsg();
            data.WParam = argVal.GetWParam();
            data.LParam = argVal.GetLParam();
            data.Result = argVal.GetResult();
            data.WParamLo = argVal.GetWParamLo();
            data.WParamHi = argVal.GetWParamHi();
            data.LParamLo = argVal.GetLParamLo();
            data.LParamHi = argVal.GetLParamHi();
            data.ResultLo = argVal.GetResultLo();
            data.ResultHi = argVal.GetResultHi();
        }

        /// <summary>
        /// Exposes the whole record at once, for code that takes SMessage rather than IMessage.
        /// </summary>
        public SMessage Data
        {
            get { return data; }
            set { data = value; }
        }

        public uint Msg
        {
            get { return data.Msg; }
            set { data.Msg = value; }
        }

        public int WParam
        {
            get { return data.WParam; }
            set { data.WParam = value; }
        }

        public int LParam
        {
            get { return data.LParam; }
            set { data.LParam = value; }
        }

        public int Result
        {
            get { return data.Result; }
            set { data.Result = value; }
        }

        public ushort WParamLo
        {
            get { return data.WParamLo; }
            set { data.WParamLo = value; }
        }

        public ushort WParamHi
        {
            get { return data.WParamHi; }
            set { data.WParamHi = value; }
        }

        public ushort LParamLo
        {
            get { return data.LParamLo; }
            set { data.LParamLo = value; }
        }

        public ushort LParamHi
        {
            get { return data.LParamHi; }
            set { data.LParamHi = value; }
        }

        public ushort ResultLo
        {
            get { return data.ResultLo; }
            set { data.ResultLo = value; }
        }

        public ushort ResultHi
        {
            get { return data.ResultHi; }
            set { data.ResultHi = value; }
        }

        public uint GetMsg()
        {
            return data.Msg;
        }

        public int GetWParam()
        {
            return data.WParam;
        }

        public int GetLParam()
        {
            return data.LParam;
        }

        public int GetResult()
        {
            return data.Result;
        }

        public ushort GetWParamLo()
        {
            return data.WParamLo;
        }

        public ushort GetWParamHi()
        {
            return data.WParamHi;
        }

        public ushort GetLParamLo()
        {
            return data.LParamLo;
        }

        public ushort GetLParamHi()
        {
            return data.LParamHi;
        }

        public ushort GetResultLo()
        {
            return data.ResultLo;
        }

        public ushort GetResultHi()
        {
            return data.ResultHi;
        }
    }
}
