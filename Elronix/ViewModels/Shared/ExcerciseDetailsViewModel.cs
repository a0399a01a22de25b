/*
 * Turns an Excercise into the name, icon, id and own flag a list row needs, taking the display
 * name from OwnName for own exercises and from the description of the Name value otherwise. Only
 * Name raises PropertyChanged, so only a rename reaches bound views.
 */
using Elronix.Domain;
using Elronix.Extensions;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Elronix.ViewModels.Shared
{
    public class ExcerciseDetailsViewModel : INotifyPropertyChanged
    {
        private string _name;
        public string Name 
        {
            get => _name;
            set
            {
                _name = value;
                NotifyPropertyChanged();
            }
        }
        public string Icon { get; set; }
        public int ExerciseId { get; set; }
        public bool IsOwn { get; set; }

        public ExcerciseDetailsViewModel(Excercise exercise)
        {
            // A null exercise leaves every property at its default.
            if (exercise != null)
            {
                Name = exercise.IsOwn ? exercise.OwnName : exercise.Name.GetDescription();
                Icon = exercise.Icon;
                ExerciseId = exercise.Id;
                IsOwn = exercise.IsOwn;
            }
        }

        #region Property Setters
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion Property Setters
    }
}
