namespace Melnotro.Designer.Mechatronic.UI2.ViewModels
{
    /// <summary>
    /// The update notice shown in UpdateWindow; ResultOK is set when the user confirms it.
    /// </summary>
    public class UpdateAvailableVM : ViewModelBase
    {
        public bool ResultOK { get; set; }
    }
}
