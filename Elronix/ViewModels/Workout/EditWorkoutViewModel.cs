/*
 * Edits a finished workout's title, start and end times and series values, and saves them with
 * recomputed statistics. The constructor turns each workout exercise into an ExerciseViewModel,
 * using the Excercise row looked up by its id. SaveWorkout asks for confirmation and writes the
 * edited values back into the same Domain.Workout. It then updates the WorkoutStatistics from that
 * workout, saves both, notifies listeners and closes the modal.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Helpers;
using Elronix.Resources;
using Elronix.ViewModels.Shared;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;

namespace Elronix.ViewModels.Workout
{
    public class EditWorkoutViewModel : BaseViewModel
    {
        private string _title;
        public ObservableCollection<ExerciseViewModel> Exercises { get; private set; }
        public string Title
        {
            get => _title;
            set => SetValue(ref _title, value);
        }


        public ICommand CloseModalCommand { get; private set; }
        public ICommand SaveWorkoutCommand { get; private set; }

        private readonly Domain.Workout _workout;

        private TimeSpan _startDate;
        private TimeSpan _endDate;

        public TimeSpan StartDate
        {
            get => _startDate;
            set => SetValue(ref _startDate, value);
        }

        public TimeSpan EndDate
        {
            get => _endDate;
            set => SetValue(ref _endDate, value);
        }


        public EditWorkoutViewModel(INavigation navigation, Domain.Workout workout, WorkoutStatistics workoutStatistic) : base(navigation)
        {
            Exercises = new ObservableCollection<ExerciseViewModel>();
            CloseModalCommand = new Command(async (vm) => await CloseModal().ConfigureAwait(false));
            SaveWorkoutCommand = new Command(async (vm) => await SaveWorkout(workoutStatistic).ConfigureAwait(false));
            // With a null workout nothing is loaded, and _workout stays null.
            if (workout != null)
            {
                _workout = workout;
                Title = workout.Title;
                // Seconds are dropped because only hour and minute can be edited; each date comes
                // back from the original StartDate or EndDate on save.
                StartDate = new TimeSpan(workout.StartDate.Hour, workout.StartDate.Minute, 0);
                EndDate = new TimeSpan(workout.EndDate.Hour, workout.EndDate.Minute, 0);

                foreach(var workoutExcercise in workout.Excercises)
                {
                    var excercise = DatabaseManagerSingleton.Instance.Get<Excercise>(workoutExcercise.DatabaseExcerciseId);
                    Exercises.Add(new ExerciseViewModel(workoutExcercise, excercise, false));
                }
            }
        }

        private async Task SaveWorkout( WorkoutStatistics workoutStatistic)
        {
            var answer = await Application.Current.MainPage.DisplayAlert(AppResources.CommunicationAttention, AppResources.CommunicationSaveWorkoutQuestion, AppResources.CommunicationYes, AppResources.CommunicationNo).ConfigureAwait(true);
            if (answer)
            {
                _workout.Title = Title;
                // Year, month and day are kept from the stored date; only hour and minute come
                // from the editor, and seconds become 0. Example: a start of 18:05:42 edited to
                // 18:30 is saved as 18:30:00 on the same day.
                _workout.StartDate = new DateTime(_workout.StartDate.Year, _workout.StartDate.Month, _workout.StartDate.Day, StartDate.Hours, StartDate.Minutes, 0);
                // The end time stays on its own day, so a workout that ran past midnight still ends
                // after it starts.
                _workout.EndDate = new DateTime(_workout.EndDate.Year, _workout.EndDate.Month, _workout.EndDate.Day, EndDate.Hours, EndDate.Minutes, 0);
                
                // Each view model is matched to its domain exercise by Id, and First throws if
                // none matches. The inner loop runs over the domain series count, so the view
                // model must hold at least that many series.
                foreach(var exerciseVM in Exercises)
                {
                    var exercise = _workout.Excercises.First(e => e.Id == exerciseVM.Id);
                    
                    for(var i=0; i<exercise.Series.Count; i++)
                    {
                        exercise.Series[i].Repeat = exerciseVM[i].Repeat;
                        // The edited weight is text, converted to a double before it is stored.
                        exercise.Series[i].Weight = WeightValueToDoubleConverter.ConvertToDouble(exerciseVM[i].Weight);
                        exercise.Series[i].Time = exerciseVM[i].Time;
                    }
                }

                // Statistics are recomputed from the edited workout before either is saved, so the
                // stored statistics match the saved workout.
                WorkoutStatisticHelper.UpdateStatistics(workoutStatistic,_workout);
                
                DatabaseManagerSingleton.Instance.Update(_workout);
                DatabaseManagerSingleton.Instance.Update(workoutStatistic);
                // EDIT carries the edited workout itself; RefreshHistoryPage is sent with
                // Application.Current as the sender.
                MessagingCenter.Send(_workout, Constrant.EDIT);
                MessagingCenter.Send(Application.Current, Constrant.RefreshHistoryPage);
                await CloseModal().ConfigureAwait(false);
            }            
        }

        private async Task CloseModal()
        {
            await Navigation.PopModalAsync().ConfigureAwait(false);
        }
    }
}
