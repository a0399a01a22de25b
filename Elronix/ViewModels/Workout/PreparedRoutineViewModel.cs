/*
 * Lists the prepared routines that match a chosen experience level and goal. Experience and Goal
 * enum values are mapped from their descriptions to fill two pickers. The stored profile's values
 * preselect the pickers, and every change of either selection refilters RoutineList into
 * RoutineViewModelLists. The constructor order matters: the dictionaries must be filled before the
 * pickers and selections use them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Extensions;
using Elronix.ViewModels.Shared;
using Xamarin.Forms;



namespace Elronix.ViewModels.Workout
{
    public class PreparedRoutineViewModel : BaseWorkoutRoutinesViewModel
    {
        public List<string> Experiences { get; set; } = new List<string>();
        private string _selectedExperience;
        /// <summary>
        /// Maps each description shown in a picker back to its enum value. When two values share a
        /// description, the first one enumerated is kept.
        /// </summary>
        private readonly Dictionary<string, Experience> _experienceDictionary = new Dictionary<string, Experience>();
        public List<string> Goals { get; protected set; } = new List<string>();
        private string _selectedGoal;
        private readonly Dictionary<string, Goal> _goalDictionary = new Dictionary<string, Goal>();

        public PreparedRoutineViewModel(INavigation navigation) : base(navigation)
        {
            RoutineList = DatabaseManagerSingleton.Instance.GetAll<Rutine>(r => r.RutineType == RutineType.Prepared);

            CompleteDictionaries();
            FillGoalsAndExperiencePickers();
            SetUserPreferences();
            UpdateRutines();
        }

        private void CompleteDictionaries()
        {
            foreach (Experience experience in Experience.GetValues(typeof(Experience)))
            {
                if (!_experienceDictionary.ContainsKey(experience.GetDescription()))
                {
                    _experienceDictionary.Add(experience.GetDescription(), experience);
                }
            }

            foreach (Goal goal in Goal.GetValues(typeof(Goal)))
            {
                if (!_goalDictionary.ContainsKey(goal.GetDescription()))
                {
                    _goalDictionary.Add(goal.GetDescription(), goal);
                }
            }
        }

        private void FillGoalsAndExperiencePickers()
        {
            foreach (var experience in _experienceDictionary)
            {
                Experiences.Add(experience.Key);
            }

            foreach (var goal in _goalDictionary)
            {
                if (!Goals.Contains(goal.Key))
                {
                    Goals.Add(goal.Key);
                }
            }
        }

        private void SetUserPreferences()
        {
            // Takes the first stored profile. Setting SelectedExperience runs UpdateRutines while
            // SelectedGoal is still null, so nothing is filtered until the goal is set.
            var userProfil = DatabaseManagerSingleton.Instance.GetAll<Profil>().First();
            SelectedExperience = userProfil.Experience.GetDescription();
            SelectedGoal = userProfil.Goal.GetDescription();
        }

        public string SelectedExperience
        {
            get
            {
                return _selectedExperience;
            }
            set
            {
                _selectedExperience = value;
                // Each assignment, even of the same value, rebuilds the routine list before
                // notifying the picker binding.
                UpdateRutines();
                NotifyPropertyChanged("SelectedExperience");
            }
        }

        public string SelectedGoal
        {
            get
            {
                return _selectedGoal;
            }
            set
            {
                _selectedGoal = value;
                UpdateRutines();
                NotifyPropertyChanged("SelectedGoal");
            }
        }

        private void UpdateRutines()
        {
            // Both selections must be set. They must also be keys of the dictionaries, or the
            // indexers throw KeyNotFoundException.
            if (SelectedGoal != null && SelectedExperience != null)
            {
                var selectedGoal = _goalDictionary[SelectedGoal];
                // The goals Another and Strenght, and the enum's default value, are filtered as
                // Health instead.
                if (selectedGoal == Domain.Goal.Another || selectedGoal == Domain.Goal.Strenght || selectedGoal == default)
                {
                    selectedGoal = Domain.Goal.Health;
                }
                var selectedExperience = _experienceDictionary[SelectedExperience];

                var rutines = RoutineList.Where(p => p.Level == selectedExperience && p.RutineGoal == selectedGoal).ToList();

                if (rutines != null)
                {
                    // The collection is cleared and refilled, so it shows only routines matching
                    // both the level and the goal.
                    RoutineViewModelLists.Clear();
                    for (var i = 0; i < rutines.Count; i++)
                    {
                        RoutineViewModelLists.Add(new RutineViewModel(rutines[i]));
                    }
                }
            }
        }
    }
}
