/*
 * Shows one finished workout with its exercises, records and load statistics, and lets the user
 * edit, delete or repeat it from a menu. The constructor wires the commands, loads the workout's
 * statistic by id, and fills the page through InitializeWorkoutDetailPage. That method sets
 * _workout and then loads the records and summary figures that depend on it. An EDIT message
 * rebuilds the same data on the main thread. Closing saves changed notes first, and
 * summaryAfterTraining decides whether Repeat is offered and whether closing or deleting also
 * returns to the root.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Extensions;
using Elronix.Helpers;
using Elronix.Messages;
using Elronix.Pages.Workout;
using Elronix.Resources;
using Elronix.ViewModels.Excercises;
using Elronix.ViewModels.Profile;
using Elronix.ViewModels.Shared;
using Elronix.Views;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using XF.Material.Forms.Models;

namespace Elronix.ViewModels.Workout
{
  public class WorkoutDetailsViewModel : BaseViewModel
  {
    private string _title;
    public string Title
    {
      get => _title;
      set => SetValue(ref _title, value);
    }

    private string _workoutNotes;
    public string WorkoutNotes
    {
      get => _workoutNotes;
      set => SetValue(ref _workoutNotes, value);
    }

    private bool _showRecordListView;
    public bool ShowRecordListView
    {
      get => _showRecordListView;
      set => SetValue(ref _showRecordListView, value);
    }

    private bool _showWeightStatistic;
    public bool ShowWeightStatistic
    {
      get => _showWeightStatistic;
      set => SetValue(ref _showWeightStatistic, value);
    }

    public int SeriesCount { get; private set; }
    public string WorkoutDuration { get; private set; }
    public string MaxLiftedLoad { get; private set; }
    public string RepsAmount { get; private set; }
    public string PageTitle { get; private set; }
    public string TotalWeightText { get; private set; }
    public WorkoutStatistics WorkoutStatistics { get; private set; }
    public ObservableCollection<ExerciseViewModel> Excercises { get; private set; }
    public List<RecordViewModel> Records { get; private set; } = new List<RecordViewModel>();
    public List<Record> DomainRecords { get; private set; } = new List<Record>();
    public ObservableCollection<ExerciseWeightStatistic> ExerciseWeightStatisticList { get; set; } = new ObservableCollection<ExerciseWeightStatistic>();
    public int ExcerciseWeightStatisticCount { get; set; }

    public ICommand CloseModalCommand { get; private set; }
    public ICommand ManageActionCommand { get; private set; }
    public ICommand ShowExerciseNotesCommand { get; private set; }

    /// <summary>
    /// The menu order fixes the indexes ManageActions dispatches on: 0 is Edit, 1 is Delete and 2
    /// is Repeat. Reordering this list needs the same change there.
    /// </summary>
    public List<string> MenuActions { get; private set; } = new List<string> { AppResources.Edit, AppResources.Delete };

    /// <summary>
    /// Set in InitializeWorkoutDetailPage. Edit, delete, repeat, record loading and note saving all
    /// act on it.
    /// </summary>
    private Domain.Workout _workout;

    public WorkoutDetailsViewModel(INavigation navigation, Domain.Workout workout, string pageTitle, bool summaryAfterTraining) : base(navigation)
    {
      Excercises = new ObservableCollection<ExerciseViewModel>();

      // The command parameter is ignored. The flag captured from the constructor decides whether
      // closing also returns to the root.
      CloseModalCommand = new Command(async (vm) => await CloseModal(summaryAfterTraining).ConfigureAwait(false));

      ShowExerciseNotesCommand = new Command<ExerciseViewModel>(async (exercise) => await ShowExerciseNotes(exercise).ConfigureAwait(false));

      ManageActionCommand = new Command<MaterialMenuResult>(async (result) => await ManageActions(result, summaryAfterTraining).ConfigureAwait(false));

      PageTitle = pageTitle;

      // With a null workout nothing is loaded, and the summary values stay unset.
      if (workout != null)
      {
        WorkoutStatistics = DatabaseManagerSingleton.Instance.GetWorkoutStatisticByWorkoutId(workout.Id);
        InitializeWorkoutDetailPage(workout);
      }

      // Repeat is offered only when summaryAfterTraining is false, and it gives the menu its third
      // index.
      if (!summaryAfterTraining)
      {
        MenuActions.Add(AppResources.RepeatWorkout);
      }

      CheckIfRateApp();

      MessagingCenter.Subscribe(this, Constrant.EDIT, (Domain.Workout editedWorkout) =>
        Device.BeginInvokeOnMainThread(() =>
        {
          // Clearing first is needed because InitializeWorkoutDetailPage appends to Excercises.
          // The statistic is read again by the id of the workout given to the constructor.
          Excercises.Clear();
          WorkoutStatistics = DatabaseManagerSingleton.Instance.GetWorkoutStatisticByWorkoutId(workout.Id);
          InitializeWorkoutDetailPage(editedWorkout);
          // The summary values have no notifying setters, so the page reads them all again.
          NotifyPropertyChanged(string.Empty);
        }));
    }

    /// <summary>
    /// Opens the notes popup for the tapped exercise; a null parameter does nothing.
    /// </summary>
    private async Task ShowExerciseNotes(ExerciseViewModel exercise)
    {
      if (exercise != null)
      {
        ExerciseNoteViewModel context = new ExerciseNoteViewModel(exercise.Notes, exercise.ExerciseName, exercise.Exercise.Icon, ViewType.WorkoutDetails);
        await Navigation.PushPopupAsync(new ExerciseNotesModal(context), true).ConfigureAwait(false);
      }
    }
    /// <summary>
    /// Any index other than 0, 1 or 2 does nothing.
    /// </summary>
    private async Task ManageActions(MaterialMenuResult result, bool summaryAfterTraining)
    {
      if (result.Index == 0)
      {
        await EditWorkout().ConfigureAwait(false);
      }
      else
      {
        if (result.Index == 1)
        {
          await DeleteWorkout(summaryAfterTraining).ConfigureAwait(false);
        }
        else
        {
          if (result.Index == 2)
          {
            await RepeatWorkout().ConfigureAwait(false);
          }
        }
      }
    }

    private async Task EditWorkout()
    {
      await Navigation.PushModalAsync(new EditWorkoutPage(_workout, WorkoutStatistics)).ConfigureAwait(false);
    }

    /// <summary>
    /// Deletes only after the user confirms. The records loaded in GetRecords are removed with the
    /// workout, the history page is told to refresh, and the page closes, going to the root when
    /// closeToRoot is set.
    /// </summary>
    private async Task DeleteWorkout(bool closeToRoot)
    {
      if (await Application.Current.MainPage.DisplayAlert(AppResources.CommunicationDeleteTitle, AppResources.CommunicationDeleteWorkout ?? "", AppResources.CommunicationYes, AppResources.CommunicationNo).ConfigureAwait(false))
      {
        DatabaseManagerSingleton.Instance.DeleteCompleteWorkout(_workout, DomainRecords);
        MessagingCenter.Send(Application.Current, Constrant.RefreshHistoryPage);
        await CloseModal(closeToRoot).ConfigureAwait(false);
      }
    }

    private async Task RepeatWorkout()
    {
      if (await Application.Current.MainPage.DisplayAlert(AppResources.CommunicationAttention, AppResources.CommunicationRepeatWorkout ?? "", AppResources.CommunicationYes, AppResources.CommunicationNo).ConfigureAwait(false))
      {
        // A copy from the database, since the training changes it and this page keeps its own.
        MessagingCenter.Send(DatabaseManagerSingleton.Instance.GetSingleWorkout(_workout.Id), Constrant.StartWorkoutFromHistory);
        // This page closes without returning to the root after the start message has gone out and
        // before the navigation message is sent.
        await CloseModal(false).ConfigureAwait(false);
        MessagingCenter.Send(new MainWorkoutPageNavigation(), Constrant.MainWorkoutPageNavigation);
      }
    }

    /// <summary>
    /// Order matters here. _workout must be set before GetRecords queries by its id, and Excercises
    /// must be filled before GetWorkoutStatistics takes the heaviest set from it.
    /// </summary>
    private void InitializeWorkoutDetailPage(Domain.Workout workout)
    {
      _workout = workout;
      Title = _workout.Title;
      WorkoutNotes = _workout.Notes;

      foreach (var workoutExcercise in workout.Excercises)
      {
        var databaseExcercise = ApplicationCache.GetExcerciseFromCache(workoutExcercise.DatabaseExcerciseId);

        Excercises.Add(new ExerciseViewModel(workoutExcercise, databaseExcercise, false));
      }

      GetRecords();
      GetWorkoutStatistics();
    }

    private void CheckIfRateApp()
    {
      if (UserSettings.AskForRate)
      {
        // Shows the rating popup after a 500 ms delay on the main thread. ConfigureAwait(true)
        // keeps the push on that thread's context.
        Device.BeginInvokeOnMainThread(async () =>
        {
          await Task.Delay(500).ConfigureAwait(true);
          await Navigation.PushPopupAsync(new RateAppView(), true).ConfigureAwait(false);
        });
      }
    }

    private void GetWorkoutStatistics()
    {
      // Without a stored statistic, the duration, count and weight texts stay as they were and the
      // weight list is not rebuilt.
      if (WorkoutStatistics != null)
      {
        TimeSpan duration = new TimeSpan(WorkoutStatistics.TimeSpanTicks);
        // Whole days count as hours; 1 day 2 h 3 min 4 s shows as 26:03:04.
        WorkoutDuration = $"{((int)duration.TotalHours).ToString(CultureInfo.CurrentCulture).PadLeft(2, '0')}:{duration.Minutes.ToString(CultureInfo.CurrentCulture).PadLeft(2, '0')}:{duration.Seconds.ToString(CultureInfo.CurrentCulture).PadLeft(2, '0')}";
        SeriesCount = WorkoutStatistics.SeriesAmount;
        TotalWeightText = $"{WorkoutStatistics.WeightedLoadTotal} {WeightUnit}";
        RepsAmount = $"{WorkoutStatistics.RepsAmount}";

        // Heaviest single set across all exercises, e.g. sets of 40 and 60 in one exercise and 55
        // in another give 60. With no exercises or no sets it is 0.
        MaxLiftedLoad = $"{Excercises.SelectMany(e => e).Select(s => WeightValueToDoubleConverter.ConvertToDouble(s.Weight)).DefaultIfEmpty().Max()} {WeightUnit}";

        FillExerciseWeightStatistic();
        // A plain property without notification, set here after the list is rebuilt so that it
        // matches the list's count.
        ExcerciseWeightStatisticCount = ExerciseWeightStatisticList.Count;
      }
    }

    /// <summary>
    /// Builds one entry for the total and one for each body part with a nonzero load, each given
    /// the total as reference, then sorts them by PercantageValue, largest first. A zero total adds
    /// no total entry, and a zero body-part load adds no row.
    /// </summary>
    private void FillExerciseWeightStatistic()
    {
      var totalLoad = WorkoutStatistics.WeightedLoadTotal;

      List<ExerciseWeightStatistic> list = new List<ExerciseWeightStatistic>();

      if (WorkoutStatistics.WeightedLoadTotal != 0)
      {
        list.Add(new ExerciseWeightStatistic(AppResources.TotalWeight.ToUpperInvariant(), totalLoad, totalLoad));
      }
      if (WorkoutStatistics.WeightedLoadAbs != 0)
      {
        list.Add(new ExerciseWeightStatistic(AppResources.ABS.ToUpperInvariant(), WorkoutStatistics.WeightedLoadAbs, totalLoad));
      }
      if (WorkoutStatistics.WeightedLoadBack != 0)
      {
        list.Add(new ExerciseWeightStatistic(AppResources.Back.ToUpperInvariant(), WorkoutStatistics.WeightedLoadBack, totalLoad));
      }
      if (WorkoutStatistics.WeightedLoadBiceps != 0)
      {
        list.Add(new ExerciseWeightStatistic(AppResources.Biceps.ToUpperInvariant(), WorkoutStatistics.WeightedLoadBiceps, totalLoad));
      }
      if (WorkoutStatistics.WeightedLoadCalf != 0)
      {
        list.Add(new ExerciseWeightStatistic(AppResources.Calf.ToUpperInvariant(), WorkoutStatistics.WeightedLoadCalf, totalLoad));
      }
      if (WorkoutStatistics.WeightedLoadChest != 0)
      {
        list.Add(new ExerciseWeightStatistic(AppResources.Chest.ToUpperInvariant(), WorkoutStatistics.WeightedLoadChest, totalLoad));
      }
      if (WorkoutStatistics.WeightedLoadForearm != 0)
      {
        list.Add(new ExerciseWeightStatistic(AppResources.Forearm.ToUpperInvariant(), WorkoutStatistics.WeightedLoadForearm, totalLoad));
      }
      if (WorkoutStatistics.WeightedLoadShoulders != 0)
      {
        list.Add(new ExerciseWeightStatistic(AppResources.Shoulders.ToUpperInvariant(), WorkoutStatistics.WeightedLoadShoulders, totalLoad));
      }
      if (WorkoutStatistics.WeightedLoadThigh != 0)
      {
        list.Add(new ExerciseWeightStatistic(AppResources.Thigh.ToUpperInvariant(), WorkoutStatistics.WeightedLoadThigh, totalLoad));
      }
      if (WorkoutStatistics.WeightedLoadTriceps != 0)
      {
        list.Add(new ExerciseWeightStatistic(AppResources.Triceps.ToUpperInvariant(), WorkoutStatistics.WeightedLoadTriceps, totalLoad));
      }

      // The property has no notifying setter, so the new collection reaches the view only when the
      // page reads it again, as it does after the EDIT handler's refresh.
      ExerciseWeightStatisticList = new ObservableCollection<ExerciseWeightStatistic>(list.OrderByDescending(e => e.PercantageValue).ToList());
    }

    private void GetRecords()
    {
      // The query text embeds the workout id. A null or empty result leaves Records empty and
      // ShowRecordListView unchanged.
      DomainRecords = DatabaseManagerSingleton.Instance.Get<Record>($"select * from records where workoutId = {_workout.Id}");
      Records.Clear();
      if (DomainRecords != null && DomainRecords.Count != 0)
      {
        ShowRecordListView = true;
        foreach (Record domainRecord in DomainRecords)
        {
          // Finds the exercise by the record's name. With no match, the null from FirstOrDefault
          // is passed to RecordViewModel.
          var exercise = DatabaseManagerSingleton.Instance.GetAll<Excercise>(e => e.Name == domainRecord.Name).FirstOrDefault();
          Records.Add(new RecordViewModel(domainRecord, exercise));
        }
      }
    }

    private async Task CloseModal(bool closeToRoot)
    {
      // Notes are saved only when they changed, so a 450-character note is stored as its first 400
      // characters and sent to analytics.
      if (WorkoutNotes != _workout.Notes)
      {
        WorkoutNotes = WorkoutNotes.Length > 400 ? WorkoutNotes.Substring(0, 400) : WorkoutNotes;  //only 400 chars for notes
        _workout.Notes = WorkoutNotes;
        DatabaseManagerSingleton.Instance.Update(_workout);
        AnatylicsHelper.AddNoteToWorkout(_workout.Notes);
      }

      // The close-to-root message goes out before this modal is popped.
      if (closeToRoot)
      {
        MessagingCenter.Send(Application.Current, Constrant.CloseToRoot);
      }
      // An out-of-range error from popping is reported to analytics with a fixed tag instead of
      // being thrown.
      try
      {
        await Navigation.PopModalAsync().ConfigureAwait(false);
      }
      catch (ArgumentOutOfRangeException ex)
      {
        AnatylicsHelper.InformAboutError(ex?.Message, ex?.InnerException?.Message, "szczegoly_treningu_wyjscie");
      }
    }
  }
}
