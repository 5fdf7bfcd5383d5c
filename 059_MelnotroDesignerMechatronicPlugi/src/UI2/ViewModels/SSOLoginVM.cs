namespace Melnotro.Designer.Mechatronic.UI2.ViewModels
{
    /// <summary>
    /// The single-sign-on e-mail asked in SSOLoginWindow; Confirmed once the user accepts it.
    /// </summary>
    public class SSOLoginVM : ViewModelBase
    {
        private string email;

        public string Email
        {
            get => email;
            set => SetProperty(ref email, value);
        }

        public bool Confirmed { get; private set; }

        public void OnOkButtonClick()
        {
            Confirmed = true;
        }
    }
}
