/*
 * Holds the exercises of a routine being added or edited as an observable collection, alongside
 * its Id, Name and Days; AddExcercises copies exercises in from another collection.
 */
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Elronix.ViewModels.Rutines
{
    public class AddOrEditRutineViewModel : ObservableCollection<RutineExcerciseViewModel>, INotifyPropertyChanged
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Days { get; set; }

        /// <summary>
        /// Appends in the source's order without clearing first, so calling it twice with the same
        /// source lists each exercise twice.
        /// </summary>
        internal void AddExcercises(ObservableCollection<RutineExcerciseViewModel> excercises)
        {
            foreach (RutineExcerciseViewModel excercise in excercises)
            {
                Add(excercise);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
