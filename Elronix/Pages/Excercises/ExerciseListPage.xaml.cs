/*
 * Shows a searchable list of exercises. The constructor makes a view model from the selected
 * exercises, the exercise type and the page's navigation, and sets it as the binding context.
 * Search bar text changes are forwarded to that view model's search command. The search bar loses
 * focus when its text is cleared or the page disappears.
 */
using Elronix.Domain;
using Elronix.Resources;
using Elronix.ViewModels.Excercises;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Excercises
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExerciseListPage : ContentPage
    {
        public ExerciseListPage(List<Excercise> selectedExcercises, ExcerciseType exerciseType)
        {
            // The view model is assigned before InitializeComponent, so it already exists when the
            // XAML bindings are set up.
            BindingContext = new ExerciseListViewModel(selectedExcercises, exerciseType, this.Navigation);
            InitializeComponent();
        }

        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            var vm = BindingContext as ExerciseListViewModel;
            // Each text change runs the search with the new text only when the command's
            // CanExecute allows it.
            if (vm.SearchExerciseCommand.CanExecute(e.NewTextValue))
            {
                vm.SearchExerciseCommand.Execute(e.NewTextValue);
            }

            // Empty or null text unfocuses the bar after the search command has handled it.
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                (sender as SearchBar).Unfocus();
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if (searchBar.IsFocused)
            {
                searchBar.Unfocus();
            }
        }
    }
}
