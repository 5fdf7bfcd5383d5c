/*
 * Backs an invite form. The user types a name or address, and the text is filtered against
 * organisation users loaded once in the background. Picking a suggestion fills the text with that
 * user's full name and email. SelectedEmailAdress turns the current text or the picked user into a
 * MailAddress, giving null when it cannot be parsed, and both IsValid and IsExternalUser build on
 * it. Picking runs through SelectSuggestionCommand, which copies SelectedSuggestionsItem into
 * SelectedUserItem and then into SelectedUser.
 */
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.CollaborationPanel.Common;
using Melnotro.CollaborationPanel.Common.Infrastructure;
using System;
using System.Net.Mail;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.CollaborationPanel.Business.ViewModels.Common;
using System.Windows.Input;
using Melnotro.Sdk.DxpAppServer;

namespace Melnotro.CollaborationPanel.Business.ViewModels
{
    public class InviteViewModel : BaseViewModel
    {
        private readonly IComponentCompositionService compositionService;
        private readonly IUserManagerService userManagerService;

        /// <summary>
        /// Source list for UpdateSuggestions. It is never replaced, only appended to by the
        /// constructor's background task, so filtering finds no matches until that task finishes.
        /// </summary>
        List<UserItemViewModel> allUserSuggesstions = new List<UserItemViewModel>();
        private List<UserItemViewModel> suggestionItems;
        private string selectedUser;
        private UserItemViewModel selectedUserItem;
        private bool isSuggestionsPopupOpen;
        private UserItemViewModel selectedSuggestionsItem;

        private string note;
        private string invitationDialogText;
        private ICommand selectSuggestionCommand;

        public InviteViewModel(IComponentCompositionService compositionService)
        {
            this.compositionService = compositionService;
            this.userManagerService = this.compositionService.Resolve<IUserManagerService>();
            this.Note = "";
            // Blocks a pool thread on the async user lookup so the constructor itself returns at
            // once.
            System.Threading.Tasks.Task.Run(() =>
            {
                this.allUserSuggesstions.AddRange(userManagerService.GetOrganizationUsersAsync().Result.Select(u => new UserItemViewModel(u)));

            });
        }

        public string SelectedUser
        {
            get
            {
                return selectedUser;
            }
            set
            {
                if (value != selectedUser)
                {
                    selectedUser = value;
                    OnPropertyChanged("SelectedUser");
                    // Each change of the text re-filters the suggestions, including the change
                    // made when a suggestion is picked.
                    this.UpdateSuggestions();
                }
            }
        }

        public string InvitationDialogText
        {
            get
            {
                return this.invitationDialogText;
            }
            set
            {
                if(value != this.invitationDialogText)
                {
                    this.invitationDialogText = value;
                    this.OnPropertyChanged("InvitationDialogText");
                }
            }
        }

        public string Note
        {
            get
            {
                return note;
            }
            set
            {
                if (value != note)
                {
                    note = value;
                    OnPropertyChanged(nameof(Note));
                }
            }
        }

        public MailAddress SelectedEmailAdress()
        {
            // The picked user's Email is used only while the text still equals that user's
            // FullNameAndEmail. Once the text is edited, the text itself is parsed, so a plain
            // typed address works without picking anything.
            if (!string.IsNullOrEmpty(this.SelectedUser) && this.SelectedUserItem != null && this.SelectedUserItem.FullNameAndEmail == this.SelectedUser)
            {
                return this.SafeCreateEmail(this.SelectedUserItem.Email);
            }

            return SafeCreateEmail(SelectedUser);


        }

        public UserItemViewModel SelectedUserItem
        {
            get
            {
                return this.selectedUserItem;
            }
            set
            {
                if(value != this.selectedUserItem)
                {
                    this.selectedUserItem = value;
                    OnPropertyChanged("SelectedUserItem");
                }
                
            }
        }

        public bool IsSuggestionsPopupOpen
        {
            get
            {
                return this.isSuggestionsPopupOpen;
            }
            set
            {
                if(value != this.isSuggestionsPopupOpen)
                {
                    this.isSuggestionsPopupOpen = value;
                    OnPropertyChanged("IsSuggestionsPopupOpen");
                }


            }
        }

        public List<UserItemViewModel> SuggestionItems
        {
            get
            {
                return this.suggestionItems;
            }
            set
            {
                if(value != this.suggestionItems)
                {
                    this.suggestionItems = value;
                    OnPropertyChanged("SuggestionItems");
                }
            }
        }

        public UserItemViewModel SelectedSuggestionsItem
        {
            get
            {
                return this.selectedSuggestionsItem;
            }
            set
            {
                if (value != this.selectedSuggestionsItem)
                {
                    this.selectedSuggestionsItem = value;
                    OnPropertyChanged("SelectedSuggestionsItem");
                }
            }
        }

        public ICommand SelectSuggestionCommand
        {
            get
            {
                // Created on first read and cached, so every binding gets the same command
                // instance.
                return this.selectSuggestionCommand ?? (this.selectSuggestionCommand = new Command(this.OnSelectSuggestionCommand));                
            }
        }

        public bool IsExternalUser()
        {
            // Start tasks to fetch user information
            var currentUserTask = Task.Run(() => userManagerService.GetCurrentUserInfo());
            // Both lookups run in parallel, and the next line blocks until each has finished.
            var selectedUserTask = Task.Run(() => userManagerService.GetUserByName(SelectedEmailAdress().Address));
            // Through null-conditional access, a missing user counts as having no organisation. If
            // both are missing, the nulls are equal and the result is false; if only one is
            // missing, the result is true.
            return currentUserTask.Result?.Organisation != selectedUserTask.Result?.Organisation;
        }


        private void UpdateSuggestions()
        {
            if(!string.IsNullOrEmpty(this.SelectedUser))
            {
                // Case-insensitive prefix match on first or last name; for example, the text "an"
                // matches a first name "Anna" or a last name "Andrews".
                this.SuggestionItems = this.allUserSuggesstions.Where(uvm => uvm.FirstName.StartsWith(this.SelectedUser, StringComparison.InvariantCultureIgnoreCase) || uvm.LastName.StartsWith(this.SelectedUser, StringComparison.InvariantCultureIgnoreCase)).ToList();
                this.IsSuggestionsPopupOpen = this.SuggestionItems.Any();
            }else
            {
                // Empty text closes the popup and clears the list instead of listing every user.
                this.IsSuggestionsPopupOpen = false;
                this.SuggestionItems = null;
            }
        }

        private void OnSelectSuggestionCommand()
        {
            if(this.SelectedSuggestionsItem != null)
            {
                // SelectedUserItem is set before SelectedUser because the SelectedUser setter
                // re-filters, and SelectedEmailAdress compares the text with SelectedUserItem.
                this.SelectedUserItem = this.SelectedSuggestionsItem;
                this.SelectedUser = this.SelectedUserItem.FullNameAndEmail;
            }
        }

        private MailAddress SafeCreateEmail(string address)
        {
            try
            {
                // Null input gives null without parsing. Empty or malformed text makes the
                // MailAddress constructor throw, and the catch turns that into null.
                return address is null ? null : new MailAddress(address);


                
            }catch
            {
                return null;
            }

        }

        public bool IsValid()
        {
            // Valid whenever the text or the picked user yields a parsable address; the user does
            // not have to exist.
            return SelectedEmailAdress() != null;
        }
    }
}
