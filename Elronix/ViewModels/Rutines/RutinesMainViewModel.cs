/*
 * Shows the user's own routines and handles creating, editing and deleting them. The list is
 * loaded from the database at construction, and routines saved on the management page come back
 * through ADD and UPDATE messages that append or replace entries. RutineTextFlag is true while the
 * list is empty, for the empty-state text. Both create and edit open RutineManagementPage; edit
 * passes a view model built from the stored routine.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using Elronix.Data;
using Elronix.Domain;
using Elronix.Pages.Rutines;
using Elronix.Resources;
using Elronix.ViewModels.Shared;

using Xamarin.Forms;

using XF.Material.Forms.Models;

namespace Elronix.ViewModels.Rutines
{
    public class RutinesMainViewModel : BaseViewModel
    {
        private bool _rutineTextFlag;

        public ICommand CreateNewRutineCommand { get; private set; }
        public ICommand ManageRoutineCommand { get; private set; }

        public bool RutineTextFlag
        {
            get => _rutineTextFlag;
            set => SetValue(ref _rutineTextFlag, value);
        }

        public ObservableCollection<RutineViewModel> Rutines { get; private set; }

        public RutinesMainViewModel(INavigation navigation) : base (navigation)
        {
            Rutines = new ObservableCollection<RutineViewModel>();
            InitializeRutines();

            CreateNewRutineCommand = new Command(async () => await AddRutine().ConfigureAwait(false));
            ManageRoutineCommand = new Command<MaterialMenuResult>(async (result) => await TakeAction(result).ConfigureAwait(false));
            
            // Sent by the management page after saving a new routine; the first added routine
            // clears the empty-list flag.
            MessagingCenter.Subscribe<RutineViewModel>(this, Constrant.ADD, (rutine) =>
            {
                Rutines.Add(rutine);
                if (RutineTextFlag)
                {
                    RutineTextFlag = false;
                }
            });
            
            MessagingCenter.Subscribe<RutineViewModel>(this, Constrant.UPDATE, (rutine) =>
                {
                    // Replaces the entry with the same Id at its current position, so list order
                    // is kept; First throws when no entry matches.
                    RutineViewModel rutineToUpdate = Rutines.First(r => r.Id == rutine.Id);
                    int index = Rutines.IndexOf(rutineToUpdate);
                    Rutines[index] = rutine;
                    NotifyPropertyChanged(nameof(Rutines));
                });
        }

        private async Task TakeAction (MaterialMenuResult result)
        {
            if (result != null)
            {
                // Menu index 1 deletes after confirmation and index 0 opens the editor; other
                // indexes do nothing.
                RutineViewModel routine = (RutineViewModel)result.Parameter;
                if (routine != null)
                {
                    if (result.Index == 1)
                    {
                        // ConfigureAwait(true) resumes on the captured context, so the collection
                        // changes after the dialog run there.
                        bool answer = await Application.Current.MainPage.DisplayAlert(AppResources.CommunicationDeleteTitle, 
                            AppResources.CommunicationDeleteRoutineQuestion + ": " + routine.Name +"?", AppResources.CommunicationYes, 
                            AppResources.CommunicationNo).ConfigureAwait(true);

                        if (answer)
                        {
                            // The routine is removed from the list even if the database no longer
                            // holds it.
                            Rutine r = DatabaseManagerSingleton.Instance.Get<Rutine>(routine.Id);

                            if (r != null)
                            {
                                DatabaseManagerSingleton.Instance.Delete(r);
                            }

                            Rutines.Remove(routine);
                            // Recomputed rather than only set, so deleting the last routine shows
                            // the empty-state text again.
                            RutineTextFlag = Rutines.Count == 0;
                        }
                    }
                    else if (result.Index == 0)
                    {
                        await EditRutine (routine).ConfigureAwait (false);
                    }
                }
            }
        }
        
        private void InitializeRutines()
        {
            // Only Own routines are listed, the type RutineManagementViewModel gives to routines
            // it creates.
            IEnumerable<Rutine> rutines = DatabaseManagerSingleton.Instance.GetAll<Rutine>(rt => rt.RutineType == RutineType.Own).ToList();
            
            foreach (Rutine r in rutines)
            {
                Rutines.Add(new RutineViewModel(r));
            }

            if (Rutines.Count == 0)
            {
                RutineTextFlag = true;
            }
        }

        private async Task AddRutine()
        {
            RutineManagementPage rutinePage = new RutineManagementPage(null);
            await Navigation.PushModalAsync(rutinePage).ConfigureAwait(false);
        }

        private async Task EditRutine(RutineViewModel rutineVewModel)
        {
            if (rutineVewModel != null)
            {
                // The editor gets the stored routine's sets, so values typed and not saved stay
                // out of this list's routine.
                var storedRutine = new RutineViewModel(DatabaseManagerSingleton.Instance.Get<Rutine>(rutineVewModel.Id));

                // Days, Id and Name come from the list entry, while the exercises come from the
                // stored routine.
                var rutineManagement = new AddOrEditRutineViewModel()
                {
                    Days = rutineVewModel.RawDays,
                    Id = rutineVewModel.Id,
                    Name = rutineVewModel.Name
                };
                
                rutineManagement.AddExcercises(SetExcercises(storedRutine));

                RutineManagementPage rutineManagementPage = new RutineManagementPage(rutineManagement);
                await Navigation.PushModalAsync(rutineManagementPage).ConfigureAwait(false);
            }
        }

        private static ObservableCollection<RutineExcerciseViewModel> SetExcercises(RutineViewModel rutineVewModel)
        {
            var output = new ObservableCollection<RutineExcerciseViewModel> ();

            // Copies each exercise's set items into a new collection per exercise.
            foreach (ExerciseViewModel exercise in rutineVewModel.Exercises)
            {
                ObservableCollection<SeriesViewModel> oSeriesList = new ObservableCollection<SeriesViewModel> ();
                    
                foreach (SeriesViewModel series in exercise)
                {
                    oSeriesList.Add(series);
                }
                // Each exercise keeps its Exercise and Id, so when saving, the editor can tell
                // stored exercises, which have a non-zero Id, from ones added later.
                output.Add(new RutineExcerciseViewModel(oSeriesList, exercise.Exercise, exercise.Id));
            }

            return output;
        }
    }
}
