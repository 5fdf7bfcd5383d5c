/*
 * Presents one user by display name, email, avatar and current workspace. It wraps a UserData that
 * may be null.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public class UserViewModel : ViewModelBase
    {
        readonly UserData data;
        private string currentWorkspaceName;

        private static string FallbackUserName = "Unknown User";

        /// <summary>
        /// The name falls back in order: the fallback name when there is no data, then the email
        /// when FullName is null or empty, else FullName.
        /// </summary>
        public string Name => this.data == null ? FallbackUserName :
         (string.IsNullOrEmpty(this.data.FullName) ? this.data.Email : this.data.FullName);

        public string Email => this.data?.Email;

        public object AvatarSource { get; }

        public string CurrentWorkspaceName
        {
            get
            {
                return this.currentWorkspaceName;
            }

            set
            {
                // Notification fires only when the workspace name actually changes.
                if (this.currentWorkspaceName == value)
                {
                    return;
                }

                this.currentWorkspaceName = value;
                OnPropertyChanged(nameof(CurrentWorkspaceName));
            }
        }

        public UserViewModel(UserData userData, object avatarSource)
        {
            data = userData;
            AvatarSource = avatarSource;
        }
    }

}
