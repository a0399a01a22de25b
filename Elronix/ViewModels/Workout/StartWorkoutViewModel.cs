/*
 * Starts a workout, either empty or from a routine. The clean-training command pushes a
 * TrainingPage with an empty WorkoutViewModel, and the prepared-workouts command pushes the
 * routines tab page. A Start message carrying a RutineViewModel pushes a training filled from that
 * routine.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Elronix.Pages.Workout;
using Elronix.ViewModels.Shared;
using Xamarin.Forms;


namespace Elronix.ViewModels.Workout
{
    public class StartWorkoutViewModel : BaseViewModel
    {
        public ICommand ShowPreparedWorkoutsCommand { get; set; }
        public ICommand CleanTrainingCommand { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public StartWorkoutViewModel(INavigation navigation) : base(navigation)
        {
            ShowPreparedWorkoutsCommand = new Command(async vm => await ShowPreparedWorkouts().ConfigureAwait(false));
            CleanTrainingCommand = new Command(async vm => await StartNewTraining().ConfigureAwait(false));

            MessagingCenter.Subscribe<RutineViewModel>(this, Constrant.Start, async rutine =>
            {
                await StartNewTraining(rutine).ConfigureAwait(true);
                // After the training page is pushed, the page with ClassId PreparedWorkoutsId is
                // removed from the stack, so going back skips it. ConfigureAwait(true) keeps this
                // step on the captured context.
                var page = Navigation.NavigationStack.FirstOrDefault(p => p.ClassId == "PreparedWorkoutsId");
                if (page is not null)
                {
                    Navigation.RemovePage(page);
                }
            }, default);
        }

        private async Task ShowPreparedWorkouts()
        {
            await Navigation.PushAsync(new RoutinesTabbedPage()).ConfigureAwait(false);
        }

        private async Task StartNewTraining(RutineViewModel rutine = null)
        {
            // Without a routine the workout stays empty. With one, it takes the routine's name and
            // each of its exercises in order.
            var newWorkout = new WorkoutViewModel();

            if (rutine != null)
            {
                newWorkout.Name = rutine.Name;
                foreach (var exc in rutine.Exercises)
                {
                    newWorkout.Add(exc);
                }
            }

            try
            {
                await Navigation.PushAsync(new TrainingPage(newWorkout), true).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
