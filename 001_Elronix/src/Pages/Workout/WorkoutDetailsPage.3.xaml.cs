using Elronix.Controls;
using Elronix.Models;
using Elronix.Resources;
using Elronix.ViewModels;
using Syncfusion.DataSource;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Workout
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WorkoutDetailsPage : ContentPage
    {
        public WorkoutDetailsPage()
        {
            // InitializeComponent builds the list and its row template from the compiled XAML;
            // skip it and the page stays empty.
            InitializeComponent();
        }
    }
}
