/*
 * Builds an exercise-type picker page whose bindings come from a view model given the page's
 * navigation, the exercise list and the Action value.
 */
using Elronix.Domain;
using Elronix.Enums;
using Elronix.ViewModels.Shared;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Workout
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseExcerciseTypePage : ContentPage
    {
        /// <summary>
        /// Action is the Elronix.Enums type, not System.Action.
        /// </summary>
        public ChooseExcerciseTypePage(List<Excercise> exercises, Action action)
        {
            InitializeComponent();
            // Passing this page's Navigation lets the view model navigate from this page.
            BindingContext = new ChoseExcerciseTypeViewModel(Navigation, exercises, action);
        }
    }
}
