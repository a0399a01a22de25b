/*
 * Shows the user's own routines. The constructor loads every Rutine of type Own from the database
 * and wraps each one in a RutineViewModel inside a fresh observable collection.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Elronix.Data;
using Elronix.Domain;
using Elronix.ViewModels.Shared;
using Xamarin.Forms;


namespace Elronix.ViewModels.Workout
{
    public class OwnRoutineViewModel : BaseWorkoutRoutinesViewModel
    {
        public OwnRoutineViewModel(INavigation navigation) : base(navigation)
        {
            RoutineList = DatabaseManagerSingleton.Instance.GetAll<Rutine>(r => r.RutineType == RutineType.Own);
            RoutineViewModelLists = new System.Collections.ObjectModel.ObservableCollection<RutineViewModel>();

            PopulateActiveRutineList(RoutineList);
        }

        /// <summary>
        /// A null list leaves the collection empty. Items are appended to what is already there,
        /// not replaced.
        /// </summary>
        protected override void PopulateActiveRutineList(List<Rutine> routines)
        {
            if (routines != null)
            {
                for (var i = 0; i < routines.Count; i++)
                {
                    RoutineViewModelLists.Add(new RutineViewModel(routines[i]));
                }
            }
        }
    }
}
