/*
 * Carries one notification made of a type string, an integer code and an optional data object.
 * Each public dispatch getter forwards to a protected virtual Impl method. A subclass can
 * therefore change what is reported while the stored fields keep the constructor's values. Service
 * queries also succeed for "Notification".
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

using Melnotro;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class BaseNotification : SupportService, INotification
    {
        private string type = null;
        private object data = null;
        private int code;

        //Constructor

        public BaseNotification(string argType, int argCode, object argData = null)
        {
            type = argType;
            code = argCode;
            data = argData;
        }

        //Overload
        public BaseNotification(string argType, object argData = null)
        {
            // This overload never sets code, so it keeps the int default of 0.
            type = argType;
            data = argData;
        }

        //INotification
        [DispId(723)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string GetNotificationType()
        {
            // The public getters exist only to forward, so overriding the matching Impl method is
            // the way to change what callers see.
            return GetNotificationTypeImpl();
        }

        [DispId(734)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object GetNotificationData()
        {
            return GetNotificationDataImpl();
        }

        [DispId(1851)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int GetNotificationCode()
        {
            return GetNotificationCodeImpl();
        }

        //Implementation
        protected virtual string GetNotificationTypeImpl()
        {
            return type;
        }

        protected virtual object GetNotificationDataImpl()
        {
            return data;
        }

        protected virtual int GetNotificationCodeImpl()
        {
            // A subclass can override this to compute a code instead of returning the stored one.
            return code;
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return (base.SupportsServiceImpl(argServiceName) ||
                    argServiceName == "Notification");
        }
    }
}
