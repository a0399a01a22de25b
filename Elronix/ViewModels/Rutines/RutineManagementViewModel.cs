/*
 * Drives the screen for creating or editing a workout routine: its name, the days it runs, and an
 * ordered list of exercises with their sets. A non-null AddOrEditRutineViewModel switches it to
 * edit mode and seeds the fields. Exercises chosen on the exercise picker page arrive back through
 * MessagingCenter subscriptions, which append or replace an entry and select it. Commands act on
 * the selected exercise, and MadeChange tracks edits so closing asks for confirmation. Saving maps
 * the view models to Rutine, WorkoutExcercise and Series objects, writes them through
 * DatabaseManagerSingleton and sends ADD or UPDATE so the routines list can refresh.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Input;

using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Extensions;
using Elronix.Helpers;
using Elronix.Pages.Rutines;
using Elronix.Pages.Workout;
using Elronix.Resources;
using Elronix.Services;
using Elronix.ViewModels.Shared;

using Xamarin.Forms;

using XF.Material.Forms.Models;

namespace Elronix.ViewModels.Rutines
{
    internal class RutineManagementViewModel : BaseViewModel
    {
        public ICommand AddSeriesCommand { get; set; }
        public ICommand RemoveSeriesCommand { get; set; }
        public ICommand AddExerciseCommand { get; set; }
        public ICommand SaveRutineCommand { get; set; }
        public ICommand CloseModalCommand { get; set; }
        public ICommand SelectExerciseCommand { get; set; }
        public ICommand ManageActionCommand { get; set; }
        
        private bool _monday;
        public bool Monday
        {
            get => _monday;

            set => SetValue(ref _monday, value);
        }
        
        private bool _tuesday;
        public bool Tuesday
        {
            get => _tuesday;

            set => SetValue(ref _tuesday, value);
        }
        
        private bool _wednesday;
        public bool Wednesday
        {
            get => _wednesday;

            set => SetValue(ref _wednesday, value);
        }
        
        private bool _thursday;
        public bool Thursday
        {
            get => _thursday;

            set => SetValue(ref _thursday, value);
        }
        
        private bool _friday;
        public bool Friday
        {
            get => _friday;

            set => SetValue(ref _friday, value);
        }
        
        private bool _saturday;
        public bool Saturday
        {
            get => _saturday;

            set => SetValue(ref _saturday, value);
        }
        
        private bool _sunday;
        public bool Sunday
        {
            get => _sunday;

            set => SetValue(ref _sunday, value);
        }

        /// <summary>
        /// Target of the add and remove set commands; it is set only through SelectExercise.
        /// </summary>
        protected RutineExcerciseViewModel SelectedExercise { get; set; }

        private AddOrEditRutineViewModel _rutine;
        public AddOrEditRutineViewModel Rutine
        {
            get => _rutine;

            set => SetValue(ref _rutine, value);
        }

        private ObservableCollection<RutineExcerciseViewModel> _exercises;
        public ObservableCollection<RutineExcerciseViewModel> Exercises
        {
            get => _exercises;

            set => SetValue(ref _exercises, value);
        }
        
        private string _rutineName;
        public string RutineName
        {
            get => _rutineName;
            
            set
            {
                SetValue(ref _rutineName, value);
                // Any name assignment counts as a change, including the one made while loading an
                // existing routine; the constructor clears the flag afterwards.
                MadeChange = true;
            }
        }

        /// <summary>
        /// True when an existing routine was passed in; it decides between update and insert on
        /// save, and between the UPDATE and ADD messages.
        /// </summary>
        private bool EditRutineFlag { get; set; }

        private bool MadeChange { get; set; }

        /// <summary>
        /// The position of each entry is the menu index TakeActionAsync switches on: 0 replace, 1
        /// remove, 2 reorder.
        /// </summary>
        public List<string> ExerciseActions { get; } = new List<string>()
        {
            AppResources.ReplaceExercise, AppResources.RemoveExcercise, AppResources.ReorderExercises
        };

        private readonly Dictionary<string, string> _routineParamsForFirebase = new Dictionary<string, string> ();

        /// <summary>
        /// Position in Exercises of the entry being replaced, recorded before the picker opens and
        /// read when the ReplaceExerciseInRoutine message comes back; IndexOf gives -1 when the
        /// entry is missing.
        /// </summary>
        private int _exerciseToReplaceIndex;

        private bool _showSeriesButtons;

        public bool ShowSeriesButtons
        {
            get => _showSeriesButtons;
            set => SetValue(ref _showSeriesButtons, value);
        }

        public RutineManagementViewModel(INavigation navigation, AddOrEditRutineViewModel rutineViewModel) : base(navigation)
        {
            EditRutineFlag = false;
            // Runs before the commands exist and may set MadeChange through RutineName, which is
            // why MadeChange is reset at the end of the constructor.
            InitializeViewModelData(rutineViewModel);
            
            
            AddSeriesCommand = new Command(AddSeries);
            RemoveSeriesCommand = new Command(RemoveSeries);
            AddExerciseCommand = new Command(async () => await AddExercise().ConfigureAwait(false));
            SelectExerciseCommand = new Command<RutineExcerciseViewModel>(SelectExercise);
            SaveRutineCommand = new Command(async () => await SaveRutine().ConfigureAwait(false));
            CloseModalCommand = new Command(async () => await CloseModalWithoutSaving().ConfigureAwait(false));
            ManageActionCommand = new Command<MaterialMenuResult>(async result => await TakeActionAsync(result).ConfigureAwait(false));

            InitializeMessagingCenter();
            // Loading values into the properties is not a user edit, so closing an unchanged
            // routine skips the confirmation dialog.
            MadeChange = false;
            // Loads the interstitial here so CloseModal can show it later for non-premium users.
            DependencyService.Get<IInterstitalAdsService>().Load(AdmobConstants.RoutineInterstitialId);
        }

        private void InitializeMessagingCenter()
        {
            // Reply from the picker opened by AddExercise: the new exercise starts with no sets,
            // becomes the selection and gets one set at once.
            MessagingCenter.Subscribe<Excercise>(this, Constrant.AddExerciseToRoutine, exercise =>
            {
                RutineExcerciseViewModel routineExerciseVm = new RutineExcerciseViewModel(new ObservableCollection<SeriesViewModel>(), exercise);
                
                // The add is queued to the main thread, so the selection and the first set may be
                // applied to the view model before it appears in the list.
                Device.BeginInvokeOnMainThread(() =>
                {
                    Exercises.Add(routineExerciseVm);
                });
                
                SelectExercise(routineExerciseVm);
                
                AddSeries();

                // Shows the set buttons once the first exercise is added; DeleteExercise hides
                // them again when the list becomes empty.
                if (ShowSeriesButtons == false)
                {
                    ShowSeriesButtons = true;
                }
            });

            MessagingCenter.Subscribe<Excercise>(this, Constrant.ReplaceExerciseInRoutine, exercise =>
            {
                RutineExcerciseViewModel rutineExerciseVm = new RutineExcerciseViewModel(new ObservableCollection<SeriesViewModel>(), exercise);

                
                // Skips the -1 that IndexOf gives for a missing entry; any index the collection
                // rejects raises ArgumentOutOfRangeException, which is reported to analytics
                // instead of propagating.
                if (Exercises.Count >= _exerciseToReplaceIndex && _exerciseToReplaceIndex >= 0)
                {
                    try
                    {
                        // The replacement is a fresh exercise with no sets, so the old entry's
                        // sets are dropped and one empty set is added.
                        Exercises[_exerciseToReplaceIndex] = rutineExerciseVm;
                        SelectExercise(rutineExerciseVm);
                        AddSeries();
                    }
                    catch(ArgumentOutOfRangeException e)
                    {
                        AnatylicsHelper.InformAboutError(nameof(RutineManagementViewModel),
                            e.GetType().Name, "RoutineManagement");
                    }
                }
            });
        }

        private void InitializeViewModelData(AddOrEditRutineViewModel rutineViewModel)
        {
            if (rutineViewModel != null)
            {
                ShowSeriesButtons = true;
                EditRutineFlag = true;
                Rutine = rutineViewModel;
                RutineName = Rutine.Name;

                // Days is a seven-character flag string in the layout produced by GetRawDaysValue,
                // Monday first.
                GetCheckedDays(rutineViewModel.Days);

                Exercises = new ObservableCollection<RutineExcerciseViewModel>();
                
                // Each exercise is rebuilt with a new set collection holding the source exercise's
                // set items in order, keeping the exercise and its database Id so saving updates
                // rather than inserts it.
                foreach (RutineExcerciseViewModel exercise in rutineViewModel)
                {
                    ObservableCollection<SeriesViewModel> oSeriesList = new ObservableCollection<SeriesViewModel>();
                    foreach (SeriesViewModel series in exercise)
                    {
                        oSeriesList.Add(series);
                    }
                    // Flags every set except the last of the source exercise; with three sets,
                    // indexes 0 and 1 get the separator.
                    for (int i = 0; i < exercise.Count - 1; i++)
                    {
                        exercise[i].ShowExerciseSeparator = true;
                    }
                    Exercises.Add(new RutineExcerciseViewModel(oSeriesList, exercise.Excercise, exercise.Id));
                }
            }
            else
            {
                Rutine = new AddOrEditRutineViewModel();

                Exercises = new ObservableCollection<RutineExcerciseViewModel>();
            }
        }

        private async Task TakeActionAsync (MaterialMenuResult result)
        {
            if (result != null)
            {
                // Each branch also needs a parameter; a parameter that is not a
                // RutineExcerciseViewModel becomes null through the as cast.
                if (result.Index == 0 && result.Parameter != null)
                {
                    await ReplaceExerciseAsync(result.Parameter as RutineExcerciseViewModel).ConfigureAwait(false);
                }
                if (result.Index == 1 && result.Parameter != null)
                {
                    await DeleteExercise(result.Parameter as RutineExcerciseViewModel).ConfigureAwait(false);
                }
                if (result.Index == 2 && result.Parameter != null)
                {
                    await ReorderExercises().ConfigureAwait(false);

                }
            }
        }

        private async Task ReorderExercises()
        {
            ReorderExercisesPage popupPage = new ReorderExercisesPage(Exercises);
            // PushModalAsync completes once the page is shown, so the routine counts as changed
            // even if the user leaves the order as it was.
            await Navigation.PushModalAsync(popupPage).ConfigureAwait(true);
            MadeChange = true;
        }

        private async Task ReplaceExerciseAsync(RutineExcerciseViewModel rutineExcerciseViewModels)
        {
            // The index is stored because the choice comes back later through the
            // ReplaceExerciseInRoutine message, not as a return value.
            _exerciseToReplaceIndex = Exercises.IndexOf(rutineExcerciseViewModels);
            List<Excercise> exceptions = ApplicationCache.Exercises;
            AnatylicsHelper.ChangeExerciseInWorkout(rutineExcerciseViewModels.ExcerciseName);
            await Navigation.PushModalAsync(new ChooseExcerciseTypePage(exceptions, Enums.Action.ReplaceInRoutine)).ConfigureAwait(false);
        }

        private async Task DeleteExercise(RutineExcerciseViewModel exercise)
        {
            if(exercise != null)
            {
                bool answer = await Application.Current.MainPage.DisplayAlert(AppResources.CommunicationDeleteTitle, 
                    AppResources.CommunicationDeleteExcerciseQuestion, AppResources.CommunicationYes, 
                    AppResources.CommunicationNo).ConfigureAwait(false);

                // Removal happens only after the user confirms; removing the last exercise also
                // hides the set buttons.
                if (answer)
                {
                    Exercises.Remove(exercise);
                    MadeChange = true;
                    if(Exercises.Count == 0)
                    {
                        ShowSeriesButtons = false;
                    }
                }
            }
        }

        private void SelectExercise(RutineExcerciseViewModel exercise)
        {
            // Called from the list command and from both message handlers, which select each newly
            // added or replacing exercise.
            SelectedExercise?.ActiveOrDeactiveExcercise();

            SelectedExercise = exercise;
            SelectedExercise.ActiveOrDeactiveExcercise();
        }

        private async Task SaveRutine()
        {
            // A routine needs at least one exercise; otherwise an error alert is shown and the
            // modal stays open.
            if (Exercises.Count != 0)
            {
                Rutine rutine = UpdateRutineInDatabase();
                UpdateRutineListOnMainPage(rutine);

                await CloseModal().ConfigureAwait(false);
            }
            else
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.CommunicationError, AppResources.CommunicationNoExcercisesAdded, "OK").ConfigureAwait(false);
            }
        }
        
        private Rutine UpdateRutineInDatabase ()
        {
            // Mapping the exercises also inserts any new sets into the database before the routine
            // itself is written; an empty name becomes the untitled text plus today's date in
            // dd.MM.yy form.
            var rutine = new Rutine()
            {
                Days = GetRawDaysValue(),
                WorkoutExcercises = MapRutineExerciseViewModelToRutineModel(),
                Name = string.IsNullOrEmpty(RutineName) ? $"{AppResources.RoutineWithouName} - {DateTime.Now:dd.MM.yy}" : RutineName
            };

            if (EditRutineFlag)
            {
                // Reuses the edited routine's Id so Update targets the stored row.
                rutine.Id = Rutine.Id;
                
                foreach (WorkoutExcercise workoutExercise in rutine.WorkoutExcercises)
                {
                    // An Id of 0 marks an exercise added in this session, since edited exercises
                    // keep their stored Id through InitializeViewModelData.
                    if (workoutExercise.Id == 0)
                    {
                        // Add new excercises to routine
                        DatabaseManagerSingleton.Instance.Add(workoutExercise);
                        continue;
                    }
                    
                    // Update excercises in routine
                    DatabaseManagerSingleton.Instance.Update(workoutExercise);
                }
                
                DatabaseManagerSingleton.Instance.Update(rutine);
            }
            else
            {
                // Marked Own so the routines list, which loads only Own routines, shows it.
                rutine.RutineType = RutineType.Own;
                DatabaseManagerSingleton.Instance.Add(rutine);
            }

            return rutine;
        }

        private void UpdateRutineListOnMainPage (Rutine rutine)
        {
            RutineViewModel rutineMain = new RutineViewModel(rutine);

            // RutinesMainViewModel subscribes to both messages: ADD appends the routine, and
            // UPDATE replaces the entry with the same Id.
            MessagingCenter.Send(rutineMain, EditRutineFlag ? Constrant.UPDATE : Constrant.ADD);
        }

        private string GetRawDaysValue ()
        {
            // Builds one digit per weekday, Monday first; with Monday and Friday checked it gives
            // "1000100", and GetCheckedDays reads the same layout.
            string daysFlag = $"{GetBoolValue(Monday)}{GetBoolValue(Tuesday)}{GetBoolValue(Wednesday)}{GetBoolValue(Thursday)}" +
                $"{GetBoolValue(Friday)}{GetBoolValue(Saturday)}{GetBoolValue(Sunday)}";

            return daysFlag;
        }

        private static int GetBoolValue(bool value)
        {
            if (value)
                return 1;
            else
                return 0;
        }

        private List<WorkoutExcercise> MapRutineExerciseViewModelToRutineModel()
        {
            var output = new List<WorkoutExcercise> ();
            // Order is the 0-based position in Exercises at save time, so a reorder is persisted;
            // three exercises get 0, 1 and 2.
            int order = 0;
            foreach (RutineExcerciseViewModel rutineExerciseViewModel in Exercises)
            {
                output.Add(new WorkoutExcercise()
                {
                    Id = rutineExerciseViewModel.Id,
                    DatabaseExcerciseId = rutineExerciseViewModel.Excercise.Id,
                    Series = MapRutineSeriesViewModelToSeries(rutineExerciseViewModel),
                    Order = order
                });
                ++order;
            }

            return output;
        }
        
        private static List<Series> MapRutineSeriesViewModelToSeries (RutineExcerciseViewModel excercise)
        {
            var output = new List<Series> ();
            
            foreach (SeriesViewModel seriesVm in excercise)
            {
                // Weight is converted with WeightValueToDoubleConverter, as AddRecordViewModel
                // does for record results.
                var series = new Series ()
                {
                    Id = seriesVm.DatabaseId,
                    Repeat = seriesVm.Repeat,
                    Weight = WeightValueToDoubleConverter.ConvertToDouble(seriesVm.Weight),
                    Time = seriesVm.Time,
                    Distance = seriesVm.Distance
                };

                // Sets with Id 0 are inserted here, while mapping, so new sets are written even
                // before the routine itself is added or updated.
                if (series.Id == 0)
                {
                    DatabaseManagerSingleton.Instance.Add(series);
                }
                
                output.Add(series);
            }

            return output;
        }

        private async Task AddExercise()
        {
            // The choice returns through the AddExerciseToRoutine message handled in
            // InitializeMessagingCenter.
            List<Excercise> exceptions = ApplicationCache.Exercises;
            await Navigation.PushModalAsync(new ChooseExcerciseTypePage(exceptions, Enums.Action.Routine)).ConfigureAwait(false);
        }

        private void AddSeries()
        {
            if (SelectedExercise != null)
            {
                SelectedExercise.AddSeries();
                MadeChange = true;
                // Asks the view to scroll the selected exercise's list to its end so the new set
                // is visible.
                MessagingCenter.Send(new ScroolExerciseToBottom(SelectedExercise), Constrant.ScroolListViewToBottom);
            }
        }

        private void RemoveSeries()
        {
            if (SelectedExercise != null)
            {
                SelectedExercise.RemoveSeries();
                MadeChange = true;
            }
        }
        
        private async Task CloseModalWithoutSaving ()
        {
            // Asks for confirmation only when something changed; declining keeps the editor open.
            if (MadeChange)
            {
                bool closeWindowAnswer = await Application.Current.MainPage.DisplayAlert(AppResources.Finish, 
                    AppResources.CommunicationLeaveRoutineEditionQuestion, AppResources.CommunicationYes, AppResources.CommunicationNo).ConfigureAwait (false);

                if (closeWindowAnswer)
                {
                    if (Navigation.ModalStack.Count > 0)
                    {
                        await CloseModal ().ConfigureAwait (false);
                    }
                }
            }
            else
            {
                await CloseModal ().ConfigureAwait (false);
            }
        }

        private async Task CloseModal()
        {
            // Non-premium users see the interstitial loaded in the constructor on every close,
            // whether the routine was saved or not.
            if (!UserSettings.IsPremium)
            {
                ShowAd();
            }
            
            // The count check lets both close paths call this without popping an empty modal
            // stack.
            if (Navigation.ModalStack.Count > 0)
            {
                await Navigation.PopModalAsync().ConfigureAwait(false);
            }
        }
        
        private static void ShowAd()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                DependencyService.Get<IInterstitalAdsService>().Show();
            });
        }

        private void GetCheckedDays(string days)
        {
            char[] daysCh = days.ToCharArray();
                           
            // Position i maps to weekday i with 0 as Monday; characters other than '1' and
            // positions past 6 leave the flags untouched, and this method only ever sets flags to
            // true.
            for (int i = 0; i < daysCh.Length; i++)
            {
                if (daysCh[i] == '1')
                {
                    switch (i)
                    {
                        case 0:
                            Monday = true;
                            break;

                        case 1:
                            Tuesday = true;
                            break;

                        case 2:
                            Wednesday = true;
                            break;

                        case 3:
                            Thursday = true;
                            break;

                        case 4:
                            Friday = true;
                            break;

                        case 5:
                            Saturday = true;
                            break;

                        case 6:
                            Sunday = true;
                            break;
                    }
                }
            }
        }
    }
}
