using System;
using System.Collections.Generic;
using System.Linq;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Extensions;
using Elronix.Helpers;
using Xunit;
using Record = Elronix.Domain.Record;

namespace Elronix.Tests
{
    public class DataLayerTests : AppHost
    {
        private static DatabaseManagerSingleton Db => DatabaseManagerSingleton.Instance;

        [Fact]
        public void NewDataFolderIsSeeded()
        {
            var seeded = new[]
            {
                SeedExcerciseDataPreparer.PrepareChestExercises(), SeedExcerciseDataPreparer.PrepareBackExercises(),
                SeedExcerciseDataPreparer.PrepareCalfExercises(), SeedExcerciseDataPreparer.PrepareThighExercises(),
                SeedExcerciseDataPreparer.PrepareTricepsExercises(), SeedExcerciseDataPreparer.PrepareBicepsExercises(),
                SeedExcerciseDataPreparer.PrepareForearmExercises(), SeedExcerciseDataPreparer.PrepareAbsExercises(),
                SeedExcerciseDataPreparer.PrepareShouldersExercises(), SeedExcerciseDataPreparer.PrepareCardioExercises(),
                SeedExcerciseDataPreparer.PrepareWholeBodyExercises()
            }.Sum(l => l.Count);

            Assert.Equal(seeded, Db.GetAll<Excercise>().Count);
            var routines = Db.GetAll<Rutine>();
            Assert.Equal(22, routines.Count);
            Assert.All(routines, r => Assert.Equal(RutineType.Prepared, r.RutineType));
            Assert.All(routines, r => Assert.NotEmpty(r.WorkoutExcercises));
            Assert.All(routines.SelectMany(r => r.WorkoutExcercises), e => Assert.NotEmpty(e.Series));
            Assert.Single(Db.GetAll<Settings>());
            var statistic = Assert.Single(Db.GetAll<AppStatistic>());
            Assert.Equal(2.4, statistic.DatabaseVersion);
            Assert.True(statistic.FirstRun);
            Assert.Equal("Barbell bench press", ExcerciseName.BarbellBenchPress.GetDescription());
        }

        [Fact]
        public void OlderDatabaseIsSteppedUpKeepingUserData()
        {
            var kept = FinishedWorkout(new DateTime(2024, 5, 1, 18, 0, 0), (ExcerciseName.BarbellBenchPress, 10, 50));
            Db.Add(new Workout("left unfinished"));
            var statistic = Db.GetAll<AppStatistic>()[0];
            statistic.DatabaseVersion = 2.0;
            Db.Update(statistic);
            var routines = Db.GetAll<Rutine>().Count;

            Reopen();

            Assert.Equal(2.4, Db.GetAll<AppStatistic>().Single().DatabaseVersion);
            var workout = Assert.Single(Db.GetAll<Workout>());
            Assert.Equal(kept.Id, workout.Id);
            Assert.Equal(10u, workout.Excercises.Single().Series.Single().Repeat);
            Assert.Equal(routines + 1, Db.GetAll<Rutine>().Count);
            Assert.True(Db.GetAll<Settings>().Single().FinishedRestNotification);
        }

        [Fact]
        public void DatabaseOlderThan13IsRebuilt()
        {
            FinishedWorkout(DateTime.Now, (ExcerciseName.BarbellBenchPress, 10, 50));
            var statistic = Db.GetAll<AppStatistic>()[0];
            statistic.DatabaseVersion = 1.2;
            Db.Update(statistic);

            Reopen();

            Assert.Empty(Db.GetAll<Workout>());
            Assert.Equal(2.4, Db.GetAll<AppStatistic>().Single().DatabaseVersion);
            Assert.Equal(22, Db.GetAll<Rutine>().Count);
        }

        [Fact]
        public void WorkoutReadsBackWholeAndIsDeletedWithEverythingItOwns()
        {
            var workout = FinishedWorkout(DateTime.Now, (ExcerciseName.BarbellBenchPress, 10, 50), (ExcerciseName.BarbellBenchPress, 8, 60), (ExcerciseName.Pushup, 20, 0));

            var read = Db.GetSingleWorkout(workout.Id);
            Assert.Equal(new[] { 2, 1 }, read.Excercises.Select(e => e.Series.Count));
            Assert.Equal(new uint[] { 10, 8 }, read.Excercises[0].Series.Select(s => s.Repeat));
            Assert.Equal(workout.Id, Db.GetWorkoutStatisticByWorkoutId(workout.Id).Workout.Id);
            Assert.Equal(980, Db.GetWorkoutStatisticByWorkoutId(workout.Id).WeightedLoadTotal);
            var records = Db.GetAll<Record>(r => r.WorkoutId == workout.Id);
            Assert.Equal(2, records.Count);
            Assert.Equal(60, records.Single(r => r.Name == ExcerciseName.BarbellBenchPress).Result);

            // An exercise taken out of the workout is detached, and goes with the next delete.
            var detached = read.Excercises[1];
            read.Excercises.RemoveAt(1);
            Db.Update(read);
            Assert.Single(Db.Get<Workout>(workout.Id).Excercises);

            Db.DeleteCompleteWorkout(read, records);

            Assert.Empty(Db.GetAll<Workout>());
            Assert.Null(Db.GetWorkoutStatisticByWorkoutId(workout.Id));
            Assert.Empty(Db.GetAll<Record>());
            Assert.Empty(Db.GetAll<WorkoutExcercise>(e => e.RutineId == 0));
            Assert.DoesNotContain(Db.GetAll<Series>(), s => s.ExcerciseId == detached.Id || s.ExcerciseId == read.Excercises[0].Id);
        }
    }
}
