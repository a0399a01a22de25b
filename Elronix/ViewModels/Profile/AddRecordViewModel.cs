/*
 * Lets the user pick an exercise that has no personal record yet, enter a result and store it as a
 * new record. The constructor filters the cached exercises flagged HasRecord against the names
 * already recorded to build the pick list. It keeps the filtered exercises so the
 * SelectedExcercise setter can map the chosen display name back to an exercise name on Record.
 * AddRecord validates the result and name, writes the record only when none exists for that
 * exercise, broadcasts it through MessagingCenter and closes the modal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using Elronix.Data;
using Elronix.Domain;
using Elronix.Extensions;
using Elronix.Helpers;

using Xamarin.Forms;

namespace Elronix.ViewModels.Profile
{
    public class AddRecordViewModel : BaseViewModel
    {
        private string _selectedExcercise;
        private bool _showError;
        private string _result;

        public Record Record { get; set; }

        public string SelectedExcercise
        {
            get => _selectedExcercise;

            set 
            { 
                _selectedExcercise = value;
                MapSelectedRecordToExcercise();
                NotifyPropertyChanged(nameof(SelectedExcercise));
            }
        }

        public bool ShowError 
        { 
            get => _showError;
            
            set => SetValue(ref _showError, value); 
        }

        public string Result
        {
            get => _result;

            set 
            { 
                SetValue(ref _result, value);
            }
        }

        public IList<string> ExcercisesList { get; set; }

        /// <summary>
        /// Filled by CreateMissingExcercisesName, and MapSelectedRecordToExcercise searches only
        /// this list, so when the constructor gets null existing records it stays empty and a
        /// selection never sets Record.Name.
        /// </summary>
        private List<Excercise> ExcercisesWithDefinesAsHasRecord = new List<Excercise>();
        public ICommand CloseModalCommand { get; private set; }
        public ICommand AddRecordCommand { get; private set; }
        
        public AddRecordViewModel(INavigation navigation, IList<string> existingRecords) : base(navigation)
        {
            Record = new Record ()
            {
                Date = DateTime.UtcNow
            };
            
            // Starts at "0" so the non-empty check in AddRecord passes unless the user clears the
            // field.
            Result = "0";

            if (existingRecords != null)
            {
                ExcercisesList = CreateMissingExcercisesName(existingRecords);
            }

            CloseModalCommand = new Command(async vm => await CloseModal().ConfigureAwait(false));
            AddRecordCommand = new Command(async record => await AddRecord().ConfigureAwait(false));
        }

        private IList<string> CreateMissingExcercisesName(IList<string> existingRecords)
        {
            var output = new List<string>();
            ExcercisesWithDefinesAsHasRecord = ApplicationCache.Exercises.Where(e => e.HasRecord).ToList();

            foreach (Excercise excercise in ExcercisesWithDefinesAsHasRecord)
            {
                string name = excercise.Name.GetDescription();
                if (!existingRecords.Contains(name))
                {
                    output.Add(name);
                }
            }

            return output;
        }

        private void MapSelectedRecordToExcercise()
        {
            foreach(Excercise exercise in ExcercisesWithDefinesAsHasRecord)
            {
                // Matching is by the description string shown in the picker; if nothing matches,
                // Record.Name keeps its previous value.
                if (SelectedExcercise == exercise.Name.GetDescription())
                {
                    Record.Name = exercise.Name;
                }
            }
        }

        private async Task CloseModal()
        {
            await Navigation.PopModalAsync().ConfigureAwait(false);
        }

        private async Task AddRecord()
        {
            if (!string.IsNullOrEmpty(Result) && Record.Name != Enums.ExcerciseName.None)
            {
                // Counts stored records with this exercise name; a record is written only when the
                // count is zero, yet the modal closes in both cases.
                int records = DatabaseManagerSingleton.Instance.GetAll<Record>(r => r.Name == Record.Name).Count;
                if(records == 0)
                {
                    Record.WorkoutId = -1;
                    Record.Result = WeightValueToDoubleConverter.ConvertToDouble(Result);
                    DatabaseManagerSingleton.Instance.Add(Record);
                    Excercise exercise = ApplicationCache.Exercises.FirstOrDefault(e => e.Name == Record.Name);
                    // The record is the sender and the matching cached exercise is the argument;
                    // FirstOrDefault gives null if the cache holds no exercise with this name.
                    MessagingCenter.Send(Record, Constrant.AddRecord, exercise);
                }
                
                await CloseModal().ConfigureAwait(false);
            }
            else
            {
                ShowError = true;
            }
        }
    }
}
