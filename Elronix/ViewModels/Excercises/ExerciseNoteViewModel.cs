/*
 * Holds the note text for one exercise. On save it reports the note to analytics and broadcasts it
 * under Constrant.UpdateExerciseNotes. WorkoutDetails makes the view read-only, Training turns on
 * edit mode, and any other view type leaves both off.
 */
using System.Windows.Input;
using Elronix.Enums;
using Elronix.Extensions;
using Elronix.Helpers;
using Xamarin.Forms;

namespace Elronix.ViewModels.Excercises
{
    public class ExerciseNoteViewModel : BaseViewModel
    {
        public string Icon { get; set; }

        private string _notes;
        public string Notes
        {
            get => _notes;
            set => SetValue(ref _notes, value);
        }


        public bool EditMode { get; set; }

        public bool IsReadOnly { get; set; }

        public string ExerciseName { get; set; }

        public ICommand SaveExerciseNoteCommand { get; set; }
        
        public ExerciseNoteViewModel(string notes, string exerciseName, string icon, ViewType viewType) : base(null)
        {
            Notes = notes;
            Icon = icon;
            IsReadOnly = viewType == ViewType.WorkoutDetails;
            EditMode = viewType == ViewType.Training;
            ExerciseName = exerciseName;
            SaveExerciseNoteCommand = new Command(() => UpdateExerciseNote());
        }

        private void UpdateExerciseNote()
        {
            // An empty note is neither tracked nor sent, so clearing a note never reaches
            // listeners.
            if (!string.IsNullOrEmpty(Notes))
            {
                AnatylicsHelper.AddNotesToExercise(Notes);
                MessagingCenter.Send(Notes, Constrant.UpdateExerciseNotes);
            }
        }
    }
}
