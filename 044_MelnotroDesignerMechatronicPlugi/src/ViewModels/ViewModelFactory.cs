/*
 * Creates the plugin's view models and passes itself to each one so they can build their own
 * children. It caches UserViewModel instances by user ID, so each known user ID maps to one shared
 * instance with its avatar. The most recently constructed factory is published through the static
 * Instance property. The composition service supplies the user info service that resolves user IDs
 * into profile data.
 */
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts;
using System;
using System.Collections.Concurrent;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Plugin.DataModel;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public class ViewModelFactory
    {
        /// <summary>
        /// This single shared avatar is returned for every user whose data is null.
        /// </summary>
        private static readonly NoPhotoAvatarViewModel FallbackAvatarViewModel = new NoPhotoAvatarViewModel("Black", string.Empty);
        private readonly ConcurrentDictionary<string, UserViewModel> users = new ConcurrentDictionary<string, UserViewModel>();
        private readonly UserInfoService userInfoService;

        public IComponentCompositionService CompositionService { get; private set; }
        public static ViewModelFactory Instance { get; private set; }

        public ViewModelFactory(IComponentCompositionService compositionService)
        {
            // Each construction overwrites Instance, so it always points to the newest factory.
            ViewModelFactory.Instance = this;
            CompositionService = compositionService;
            userInfoService = compositionService.Resolve<UserInfoService>();
        }

        public UserViewModel CreateUserViewModel(UserData data)
        {
            // Null data maps to the empty-string key, so every unknown user shares one cached view
            // model with the fallback name and avatar.
            var key = data != null ? data.UserId : string.Empty;

            UserViewModel result;
            // A cached view model is returned as is. Later changes to that user's data do not
            // rebuild it.
            if (users.TryGetValue(key, out result))
            {
                return result;
            }

            result = new UserViewModel(data, CreateAvatarSourceViewModel(data));

            users.TryAdd(key, result);
            return result;
        }

        /// <summary>
        /// The profile lookup runs on every call, before the cache is checked. The cache key is the
        /// UserId from the returned data, not the string that was passed in.
        /// </summary>
        public UserViewModel CreateUserViewModel(string userid)
        {
            return CreateUserViewModel(userInfoService.GetUserProfileDataByGuid(userid));
        }

        public object CreateAvatarSourceViewModel(UserData data)
        {
            if(data == null)
            {
                return FallbackAvatarViewModel;
            }

            if(data.UserImageData == null)
            {
                // The letter avatar shows the upper-cased first character of FullName. For
                // example, "ada" gives "A", and a missing name gives an empty letter.
                var firstLetter = string.IsNullOrEmpty(data.FullName) ? string.Empty : data.FullName.Substring(0, 1).ToUpper();
                return new NoPhotoAvatarViewModel(data.AvatarColor, firstLetter);
            }
            else
            {
                return new PhotoAvatarViewModel(data.UserImageData);
            }
        }

        public UserActivityViewModel CreateUserActivityViewModel(DesignRevisionData message,
            IRepositoryService repositoryService, IPluginServerConnectionService connectionService, IAnalyticsService analyticsService)
        {
            return new UserActivityViewModel(
                this,
                message,
                CreateUserViewModel(message.UserID.ToUpper()),
                repositoryService,
                connectionService,
                analyticsService);
        }
        
        public ServerActivitiesViewModel CreateServerActivityListViewModel(ServerActivitiesData serverActivitiesData, LoggedInViewModel loggedInViewModel)
        {
            return new ServerActivitiesViewModel(this, serverActivitiesData, loggedInViewModel);
        }

        public PullViewModel CreatePullViewModel(ServerActivitiesData serverActivities, ServerActivitiesViewModel serverActivitiesVm, LoggedInViewModel loggedInViewModel)
        {
            return new PullViewModel(this, serverActivities, serverActivitiesVm, loggedInViewModel);
        }

        public PushViewModel CreatePushViewModel(ServerActivitiesData serverActivities, LoggedInViewModel loggedInViewModel)
        {
            return new PushViewModel(this, serverActivities, loggedInViewModel);
        }

        public NonPcbAssemblyViewModel CreateNonPcbAssemblyViewModel(ServerActivitiesViewModel serverActivitiesVm)
        {
            return new NonPcbAssemblyViewModel(this, serverActivitiesVm);
        }

        public ChangeItemViewModel CreateChangeItemViewModel(PullViewModel pullViewModel, DesignChangeItemsViewModel data, UserActionsData userActionsData, IHostingEnvironmentService hostingEnvironmentService)
        {
            return new ChangeItemViewModel(pullViewModel, data, userActionsData, hostingEnvironmentService);
        }

        public ServerItemViewModel CreateServerItemViewModel(ServerData data, OnlineStatus status)
        {
            return new ServerItemViewModel(data.Title, data.Index, data.Description, data.Type, status, data.IsSecure);
        }
    }
}
