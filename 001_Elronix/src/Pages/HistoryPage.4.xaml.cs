using Elronix.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryPage : ContentPage
    {
        /// <summary>
        /// Binding context is not set here; bindings like FinishedWorkoutsListViewItem need it
        /// assigned externally.
        /// </summary>
        public HistoryPage()
        {
            // Must run first so the compiled XAML builds the expander cards before use.
            this.InitializeComponent();
        }
    }
}
