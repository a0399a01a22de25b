/*
 * Builds and refreshes WorkoutStatistics for a workout. It records counts of exercises, series and
 * repetitions, the duration from WorkoutDurationHelper, and weighted load, which is weight times
 * repetitions for each set, totalled and split by body part. The three CreateWorkoutStatictics
 * overloads differ in where they look up each exercise's definition and in what happens when it is
 * missing. UpdateStatistics recomputes load, repetitions and duration on an existing object,
 * reading definitions from the database. All of them pass each set's load through
 * SetWeightToBodyPart.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.ViewModels.Rutines;
using Elronix.ViewModels.Shared;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Elronix.Helpers
{
    public static class WorkoutStatisticHelper
    {
        /// <summary>
        /// Returns null for a null workout. Definitions are matched by Id against
        /// DatabaseExcerciseId in the view model collection. An exercise without a match still adds
        /// its series to SeriesAmount but adds no repetitions or load.
        /// </summary>
        public static WorkoutStatistics CreateWorkoutStatictics(Workout workout, ObservableCollection<ExerciseViewModel> exercisesViewModelCollection)
        {
            WorkoutStatistics workoutStats = null;
            if (workout != null)
            {
                workoutStats = new WorkoutStatistics()
                {
                    WorkoutId = workout.Id,
                    Workout = workout,
                    ExcercisesAmount = workout.Excercises.Count,
                    TimeSpanTicks = WorkoutDurationHelper.GetWorkoutDuration(workout).Ticks,
                    Date = workout.EndDate
                };
                foreach (var exercise in workout.Excercises)
                {
                    workoutStats.SeriesAmount += exercise.Series.Count;
                    var exerciseDetail = exercisesViewModelCollection.FirstOrDefault(e => e.Exercise.Id == exercise.DatabaseExcerciseId)?.Exercise;

                    if (exerciseDetail != null)
                    {
                        foreach (var series in exercise.Series)
                        {
                            workoutStats.RepsAmount += (int)series.Repeat;
                            // For example, 10 repetitions at 50 give 500, so three such sets of a
                            // chest exercise add 1500 to both the total and the chest load. A set
                            // without weight adds no load but still counts its repetitions.
                            double load = series.Weight * series.Repeat;
                            workoutStats.WeightedLoadTotal += load;
                            SetWeightToBodyPart(exerciseDetail.Type, load, workoutStats);
                        }
                    }
                }
            }
            return workoutStats;
        }

        /// <summary>
        /// Same as the ExerciseViewModel overload, except that the definition comes from
        /// RutineExcerciseViewModel.Excercise.
        /// </summary>
        public static WorkoutStatistics CreateWorkoutStatictics(Workout workout, ObservableCollection<RutineExcerciseViewModel> exercisesViewModelCollection)
        {
            WorkoutStatistics workoutStats = null;

            if (workout != null)
            {
                workoutStats = new WorkoutStatistics()
                {
                    WorkoutId = workout.Id,
                    Workout = workout,
                    ExcercisesAmount = workout.Excercises.Count,
                    TimeSpanTicks = WorkoutDurationHelper.GetWorkoutDuration(workout).Ticks,
                    Date = workout.EndDate
                };
                foreach (var exercise in workout.Excercises)
                {
                    workoutStats.SeriesAmount += exercise.Series.Count;
                    var exerciseDetail = exercisesViewModelCollection.FirstOrDefault(e => e.Excercise.Id == exercise.DatabaseExcerciseId)?.Excercise;

                    if (exerciseDetail != null)
                    {
                        foreach (var series in exercise.Series)
                        {
                            workoutStats.RepsAmount += (int)series.Repeat;
                            double load = series.Weight * series.Repeat;
                            workoutStats.WeightedLoadTotal += load;
                            SetWeightToBodyPart(exerciseDetail.Type, load, workoutStats);
                        }
                    }
                }
            }
            return workoutStats;
        }

        /// <summary>
        /// Recomputes in place and returns the same object; when either argument is null, the
        /// object is returned untouched. SeriesAmount, ExcercisesAmount, WorkoutId and Date keep
        /// their earlier values. Each definition is read from the database by DatabaseExcerciseId.
        /// </summary>
        public static WorkoutStatistics UpdateStatistics(WorkoutStatistics workoutStatistic, Workout workout)
        {
            if (workout != null && workoutStatistic != null)
            {
                // The sums are zeroed first so that running this again on the same object does not
                // add the workout's sets twice.
                workoutStatistic.WeightedLoadTriceps = 0;
                workoutStatistic.WeightedLoadTotal = 0;
                workoutStatistic.WeightedLoadThigh = 0;
                workoutStatistic.WeightedLoadShoulders = 0;
                workoutStatistic.WeightedLoadForearm = 0;
                workoutStatistic.WeightedLoadChest = 0;
                workoutStatistic.WeightedLoadCalf = 0;
                workoutStatistic.WeightedLoadBiceps = 0;
                workoutStatistic.WeightedLoadBack = 0;
                workoutStatistic.WeightedLoadAbs = 0;
                workoutStatistic.RepsAmount = 0;
                workoutStatistic.TimeSpanTicks = WorkoutDurationHelper.GetWorkoutDuration(workout).Ticks;

                foreach (var exercise in workout.Excercises)
                {
                    var exerciseDetail = DatabaseManagerSingleton.Instance.Get<Excercise>(exercise.DatabaseExcerciseId);

                    foreach (var series in exercise.Series)
                    {
                        workoutStatistic.RepsAmount += (int)series.Repeat;
                        double load = series.Weight * series.Repeat;
                        workoutStatistic.WeightedLoadTotal += load;
                        SetWeightToBodyPart(exerciseDetail.Type, load, workoutStatistic);
                    }
                }
            }
            return workoutStatistic;
        }

        /// <summary>
        /// Unlike the other overloads, this one does not fill in Workout or Date. Every exercise
        /// must have its definition in the list, because First throws InvalidOperationException
        /// when an Id is missing.
        /// </summary>
        public static WorkoutStatistics CreateWorkoutStatictics(Workout workout, List<Excercise> Exercises)
        {
            WorkoutStatistics workoutStats = null;

            if (workout != null)
            {
                workoutStats = new WorkoutStatistics()
                {
                    WorkoutId = workout.Id,
                    ExcercisesAmount = workout.Excercises.Count,
                    TimeSpanTicks = WorkoutDurationHelper.GetWorkoutDuration(workout).Ticks,
                };
                foreach (var exercise in workout.Excercises)
                {
                    workoutStats.SeriesAmount += exercise.Series.Count;
                    var exerciseDetail = Exercises.First(e => e.Id == exercise.DatabaseExcerciseId);
                    foreach (var series in exercise.Series)
                    {
                        workoutStats.RepsAmount += (int)series.Repeat;
                        double load = series.Weight * series.Repeat;
                        workoutStats.WeightedLoadTotal += load;
                        SetWeightToBodyPart(exerciseDetail.Type, load, workoutStats);
                    }
                }
            }
            return workoutStats;
        }

        /// <summary>
        /// Adds the load to the field for the exercise's body part. A type outside these nine cases
        /// leaves every body part unchanged, so its load appears only in the total, which the
        /// callers have already increased.
        /// </summary>
        private static void SetWeightToBodyPart(ExcerciseType type, double load, WorkoutStatistics workoutStats)
        {
            switch (type)
            {
                case ExcerciseType.Chest:
                    workoutStats.WeightedLoadChest += load;
                    break;
                case ExcerciseType.Back:
                    workoutStats.WeightedLoadBack += load;
                    break;
                case ExcerciseType.Thigh:
                    workoutStats.WeightedLoadThigh += load;
                    break;
                case ExcerciseType.Biceps:
                    workoutStats.WeightedLoadBiceps += load;
                    break;
                case ExcerciseType.Triceps:
                    workoutStats.WeightedLoadTriceps += load;
                    break;
                case ExcerciseType.Forearm:
                    workoutStats.WeightedLoadForearm += load;
                    break;
                case ExcerciseType.Abs:
                    workoutStats.WeightedLoadAbs += load;
                    break;
                case ExcerciseType.Shoulders:
                    workoutStats.WeightedLoadShoulders += load;
                    break;
                case ExcerciseType.Calf:
                    workoutStats.WeightedLoadCalf += load;
                    break;
            }
        }
    }
}
