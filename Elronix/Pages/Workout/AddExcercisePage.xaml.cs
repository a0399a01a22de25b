/*
 * Shows an exercise search page whose view model is built from the given exercises, type and
 * action. The page forwards each search bar text change to the view model's search command, and
 * drops search focus when the text is cleared or the page disappears.
 */
using Rg.Plugins.Popup.Pages;

using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Elronix.Domain;
using Elronix.ViewModels.Shared;
using Elronix.Enums;

namespace Elronix.Pages.Workout
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddExcercisePage : ContentPage
    {
        public AddExcercisePage(List<Excercise> excercises, ExcerciseType excerciseType, Enums.Action action)
        {
            InitializeComponent();

            BindingContext = new AddExcerciseViewModel(Navigation, excercises, excerciseType, action);
        }

        void SearchBar_TextChanged(System.Object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Assumes BindingContext is still the view model set in the constructor.
            var vm = this.BindingContext as AddExcerciseViewModel;
            // The command decides whether each text runs, including empty text.
            if (vm.SearchExerciseCommand.CanExecute(e.NewTextValue))
            {
                vm.SearchExerciseCommand.Execute(e.NewTextValue);

            }

            // A cleared search, for example from the clear button, unfocuses the bar.
            if (String.IsNullOrEmpty(e.NewTextValue))
            {
                (sender as SearchBar).Unfocus();
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Unfocusing on exit stops the keyboard staying open over the next page.
            if (searchBar.IsFocused)
            {
                searchBar.Unfocus();
            }
        }
    }
}
