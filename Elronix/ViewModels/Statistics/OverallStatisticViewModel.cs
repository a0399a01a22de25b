/*
 * Builds the overall statistics screen from every stored workout statistic, filtered to the
 * selected period. The constructor loads all records once and calculates for the whole range. Each
 * period command updates PeriodViewModel, takes its new display name and recalculates. A
 * calculation filters the loaded list by date, refills the five summary figures in BasicStatsList,
 * and regroups the workouts' exercises by body part into BodyPartSummaryList. That grouping also
 * decides whether the chart or the empty-state message is shown.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.Extensions;
using Elronix.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Elronix.ViewModels.Statistics
{
  public class OverallStatisticViewModel : BaseViewModel
  {
    private string _currentPeriodName;
    public string CurrentPeriodName
    {
      get => _currentPeriodName;
      set => SetValue(ref _currentPeriodName, value);
    }

    private bool _showNoStatsInfo;
    public bool ShowNoStatsInfo
    {
      get => _showNoStatsInfo;
      set => SetValue(ref _showNoStatsInfo, value);
    }

    private bool _showChart;
    public bool ShowChart
    {
      get => _showChart;
      set => SetValue(ref _showChart, value);
    }

    public ObservableCollection<BasicStatsViewModel> BasicStatsList { get; set; } = new ObservableCollection<BasicStatsViewModel>();

    private ObservableCollection<BodyPartSummaryViewModel> _bodyPartSummaryList;
    public ObservableCollection<BodyPartSummaryViewModel> BodyPartSummaryList
    {
      get => _bodyPartSummaryList;
      set => SetValue(ref _bodyPartSummaryList, value);
    }

    public PeriodViewModel PeriodViewModel { get; set; }
    public ICommand SetPeriodCommand { get; private set; }
    public ICommand SetPeriodUnitCommand { get; private set; }
    public ICommand CloseModalCommand { get; private set; }

    /// <summary>
    /// Loaded once in the constructor. Statistics saved later are not seen by this instance, since
    /// recalculation filters only this list.
    /// </summary>
    private readonly List<WorkoutStatistics> _allWorkoutStatistic;

    public OverallStatisticViewModel(INavigation navigation) : base(navigation)
    {
      BodyPartSummaryList = new ObservableCollection<BodyPartSummaryViewModel>();

      _allWorkoutStatistic = DatabaseManagerSingleton.Instance.GetAll<WorkoutStatistics>().ToList();

      PeriodViewModel = new PeriodViewModel();
      // Runs a first calculation for the whole range during construction, before any command
      // exists.
      SetPeriodUnit(Period.All);

      SetPeriodUnitCommand = new Command<Period>((Period period) => { SetPeriodUnit(period); });
      SetPeriodCommand = new Command<PeriodChange>(change => SetPeriod(change));
      CloseModalCommand = new Command(async () => await CloseModal().ConfigureAwait(false));
    }

    /// <summary>
    /// Steps the current period with a PeriodChange, then recalculates. SetPeriodUnit does the same
    /// for a Period value.
    /// </summary>
    private void SetPeriod(PeriodChange period)
    {
      CurrentPeriodName = PeriodViewModel.SetCurrentPeriod(period);
      CalculateStatistic();
    }

    private void SetPeriodUnit(Period period)
    {
      CurrentPeriodName = PeriodViewModel.SetCurrentPeriod(period);
      CalculateStatistic();
    }

    private void CalculateStatistic()
    {
      List<WorkoutStatistics>? workoutStatisticListToCalculate;

      // Both bounds are inclusive, so a statistic dated exactly at the end of the range is
      // counted.
      var timePeriod = PeriodViewModel.GetPeriodToCalculateStatistic();
      DateTime from = timePeriod.Item1;
      DateTime to = timePeriod.Item2;

      workoutStatisticListToCalculate = (from ws in _allWorkoutStatistic
                                         where ws.Date >= @from && ws.Date <= to
                                         select ws).ToList();

      SetOverralStats(workoutStatisticListToCalculate);
      SetMuscleGroupExerciseAmountList(workoutStatisticListToCalculate);
    }

    /// <summary>
    /// Clears the list and refills the five figures in a fixed order: workouts, exercises, series,
    /// repetitions, load. For an empty period every figure is 0.
    /// </summary>
    private void SetOverralStats(List<WorkoutStatistics> workoutStatisticListToCalculate)
    {
      BasicStatsList.Clear();
      var workoutAmount = workoutStatisticListToCalculate.Count;
      BasicStatsList.Add(new BasicStatsViewModel(AppResources.WorkoutAmount, workoutAmount));

      var exerciseAmount = workoutStatisticListToCalculate.Sum(ws => ws.ExcercisesAmount);
      BasicStatsList.Add(new BasicStatsViewModel(AppResources.Exercises, exerciseAmount));

      var seriesAmount = workoutStatisticListToCalculate.Sum(ws => ws.SeriesAmount);
      BasicStatsList.Add(new BasicStatsViewModel(AppResources.Series, seriesAmount));

      var repetitionAmount = workoutStatisticListToCalculate.Sum(ws => ws.RepsAmount);
      BasicStatsList.Add(new BasicStatsViewModel(AppResources.Repetitions, repetitionAmount));

      var loadAmount = workoutStatisticListToCalculate.Sum(ws => ws.WeightedLoadTotal);
      BasicStatsList.Add(new BasicStatsViewModel(AppResources.LoadStatistic, loadAmount));
    }

    /// <summary>
    /// Flattens the exercises of every workout in range, then groups them by the exercise type
    /// found in the cache. The first exercise of a type creates a summary, and later ones add to
    /// it.
    /// </summary>
    private void SetMuscleGroupExerciseAmountList(List<WorkoutStatistics> workoutStatisticListToCalculate)
    {
      BodyPartSummaryList.Clear();

      var workoutExercise = new List<Domain.WorkoutExcercise>();
      foreach (var item in workoutStatisticListToCalculate)
      {
        var workout = item.Workout;
        workoutExercise.AddRange(workout.Excercises);
      }

      foreach (var item in workoutExercise)
      {
        Excercise? basicExercise = ApplicationCache.GetExcerciseFromCache(item.DatabaseExcerciseId);
        // An exercise missing from the cache has no body part to count under.
        if (basicExercise == null)
        {
          continue;
        }
        var bodyPartSummary = BodyPartSummaryList.FirstOrDefault(bps => bps.ExerciseType == basicExercise?.Type);
        if (bodyPartSummary == null)
        {
          // Load is the sum of repetitions times weight over the sets. Sets of 10×20 and 8×25 give
          // 200 + 200 = 400.
          var seriesVolume = item.Series.Sum(s => s.Repeat * s.Weight);
          bodyPartSummary = new BodyPartSummaryViewModel
          {
            ExerciseType = basicExercise.Type,
            ExercisesAmount = 1,
            SeriesAmount = item.Series.Count,
            LoadAmount = seriesVolume,
            Name = basicExercise.Type.GetDescription()
          };

          BodyPartSummaryList.Add(bodyPartSummary);
        }
        else
        {
          bodyPartSummary.ExercisesAmount++;
          bodyPartSummary.SeriesAmount += item.Series.Count;
          bodyPartSummary.LoadAmount += item.Series.Sum(s => s.Repeat * s.Weight);
        }
      }

      if (BodyPartSummaryList.Count > 0)
      {
        // Replaced with a sorted copy rather than sorted in place, and the setter notifies because
        // the reference changes. The sort is stable, so types with equal exercise counts keep the
        // order in which they were first met.
        BodyPartSummaryList = new ObservableCollection<BodyPartSummaryViewModel>(BodyPartSummaryList.OrderByDescending(o => o.ExercisesAmount).ToList());
        ShowNoStatsInfo = false;
        ShowChart = true;
      }
      else
      {
        // When nothing matched, whether because the period is empty or because no exercise was
        // found in the cache, the empty-state message is shown instead of the chart.
        ShowNoStatsInfo = true;
        ShowChart = false;
      }
    }

    private async Task CloseModal()
    {
      // Pops only when a modal is open, so the command does nothing otherwise.
      if (Navigation.ModalStack.Count > 0)
      {
        await Navigation.PopModalAsync().ConfigureAwait(false);
      }
    }
  }
}
