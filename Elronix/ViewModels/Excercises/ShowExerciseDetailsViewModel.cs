/*
 * Prepares the detail page for one exercise: its display name, image, body part and a history view
 * model built from that exercise's stored history. It also sets commands to close the page and to
 * search YouTube for the exercise. With a null exercise nothing is set, including the commands.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.Extensions;
using Elronix.Helpers;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Elronix.ViewModels.Excercises
{
    public class ShowExerciseDetailsViewModel: BaseViewModel
    {
        public string ExerciseName { get; private set; }
        public string ExerciseImage { get; private set; }
        public string BodyPart { get; private set; }

        public ObservableCollection<SingleExcercisesHistory> ExcercisesList { get; set; } = new ObservableCollection<SingleExcercisesHistory>();

        public bool ShowNoExcerciseHistoryText { get; set; }
        public bool ShowExerciseHistoryList { get; set; }

        public ExerciseHistoryViewModel ExcerciseHistoryViewModel { get; private set; }

        public ICommand CloseModalCommand { get; private set; }
        public ICommand ShowExerciseInYoutubeCommand { get; private set; }

        public ShowExerciseDetailsViewModel(INavigation navigation, Excercise exercise) : base(navigation)
        {
            if (exercise != null)
            {
                // Own exercises show the user's own name, and built-in ones show the description
                // of their Name enum value.
                ExerciseName = exercise.IsOwn ? exercise.OwnName : exercise.Name.GetDescription();
                ExerciseImage = exercise.Image;
                BodyPart = exercise.Type.GetDescription();

                var excercisesHistory = DatabaseManagerSingleton.Instance.GetExerciseHistory(exercise.Id);
                ExcerciseHistoryViewModel = new ExerciseHistoryViewModel(excercisesHistory, exercise);

                CloseModalCommand = new Command<object>(async (vm) => await CloseModal().ConfigureAwait(false));
                ShowExerciseInYoutubeCommand = new Command<object>(async (vm) => await ShowOnYoutubeAsync(ExerciseName).ConfigureAwait(false));
            }
        }

        private async Task ShowOnYoutubeAsync(string exerciseName)
        {
            // Only spaces are turned into '+' before the name goes into the query, so "Bench
            // Press" becomes Bench+Press.
            var searchPhrase = exerciseName.Replace(' ', '+');
            await Launcher.OpenAsync(new Uri("https://www.youtube.com/results?search_query=" + searchPhrase)).ConfigureAwait(false);
            // The analytics event is sent after the browser launch returns.
            AnatylicsHelper.TrackEventWithoutParams("Youtube - cwiczenie");
        }


        protected async Task CloseModal()
        {
           await Navigation.PopModalAsync().ConfigureAwait(false);
        }
    }
}
