/*
 * Code-behind of the checkout window: Checkout sets DialogResult to true only while the view model
 * allows checkout, and Cancel sets it to false.
 */
using System.Windows;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.UI.ViewModel;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.UI.Views
{
    /// <summary>
    /// Interaction logic for CheckoutProject.xaml
    /// </summary>
    public partial class CheckoutProject : Window
    {
        private readonly CheckoutProjectViewModel viewModel;

        public CheckoutProject(CheckoutProjectViewModel viewmodel)
        {
            viewModel = viewmodel;
            InitializeComponent();
        }

        private void ButtonCheckout_Click(object sender, RoutedEventArgs e)
        {
            // When checkout is disabled the click does nothing and the window stays open.
            if (viewModel.IsCheckoutEnabled)
            {
                DialogResult = true;
            }            
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
