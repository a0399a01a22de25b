using Elronix.Pages.Settings;
using Elronix.Pages.Workout.ExerciseSettings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Workout
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseExcerciseTypePage : ContentPage
    {
    }
}
