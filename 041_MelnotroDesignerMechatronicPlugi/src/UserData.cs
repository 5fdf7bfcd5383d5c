/*
 * Wraps a directory user and exposes its display fields, with the full name built as first and
 * last name joined by one space. The image delegate runs on every UserImageData read, so the
 * reader is called again each time rather than cached.
 */
using Melnotro.Sdk.DxpAppServer;
using System;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    public class UserData
    {
        readonly IDSUser user;

        readonly Func<IDSUser, object> getUserImageData;

        public UserData(IDSUser user, Func<IDSUser, object> userImageReader)
        {
            this.user = user;
            getUserImageData = userImageReader;
        }

        public string UserId => user.UserId;

        public string FullName => user.FirstName + " " + user.LastName;

        public object UserImageData => getUserImageData(user);

        public string Email => user.Email;

        public IDSUser Data => user;

        public string Organization => user.Organisation;

        public string AvatarColor => user.DefaultAvatarBrush;
    }
}
