/*
 * Code-behind for a Xamarin.Forms page that binds the injected view model and limits which dates
 * the picker accepts.
 */
#pragma warning disable 1591

namespace Elronix.Pages.Profil {
    
    
    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class AddRecordPage : Xamarin.Forms.ContentPage {
        
        public AddRecordPage(Elronix.ViewModels.Profile.AddRecordViewModel viewModel) {
            InitializeComponent();
            BindingContext = viewModel;
            DatePicker.MinimumDate = new System.DateTime(1980, 1, 1);
            // The upper bound is read once, when the page is built, so it stays fixed at that
            // moment while the page is open.
            DatePicker.MaximumDate = System.DateTime.Now;
        }
    }
}
#pragma warning restore 1591
