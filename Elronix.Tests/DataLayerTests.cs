/*
 * Checks how opening an older database steps it up. Each test stores data, lowers the
 * DatabaseVersion kept in AppStatistic and calls Reopen, so the next read through Db opens the
 * database again and runs the upgrade. Db is a property rather than a stored field, so after
 * Reopen it reaches the manager the singleton gives next.
 */
using System;
using System.Linq;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Xunit;

namespace Elronix.Tests
{
    public class DataLayerTests : AppHost
    {
        private static DatabaseManagerSingleton Db => DatabaseManagerSingleton.Instance;

        [Fact]
        public void OlderDatabaseIsSteppedUpKeepingUserData()
        {
            var kept = FinishedWorkout(new DateTime(2024, 5, 1, 18, 0, 0), (ExcerciseName.BarbellBenchPress, 10, 50));
            // An unfinished workout is added beside the finished one, and the assertions below
            // expect only the finished one to be left.
            Db.Add(new Workout("left unfinished"));
            var statistic = Db.GetAll<AppStatistic>()[0];
            // A lower stored version makes the next open treat the file as an older database.
            statistic.DatabaseVersion = 2.0;
            Db.Update(statistic);
            var routines = Db.GetAll<Rutine>().Count;

            Reopen();

            Assert.Equal(2.4, Db.GetAll<AppStatistic>().Single().DatabaseVersion);
            var workout = Assert.Single(Db.GetAll<Workout>());
            Assert.Equal(kept.Id, workout.Id);
            Assert.Equal(10u, workout.Excercises.Single().Series.Single().Repeat);
            Assert.Equal(50, workout.Records.Single().Result);
            // Stepping up keeps the routines already stored and adds exactly one more.
            Assert.Equal(routines + 1, Db.GetAll<Rutine>().Count);
            Assert.True(Db.GetAll<Settings>().Single().FinishedRestNotification);
        }

        [Fact]
        public void DatabaseOlderThan13IsRebuilt()
        {
            // The stored workout is there only to show that the rebuild removes it.
            FinishedWorkout(DateTime.Now, (ExcerciseName.BarbellBenchPress, 10, 50));
            var statistic = Db.GetAll<AppStatistic>()[0];
            statistic.DatabaseVersion = 1.2;
            Db.Update(statistic);

            Reopen();

            Assert.Empty(Db.GetAll<Workout>());
            Assert.Equal(2.4, Db.GetAll<AppStatistic>().Single().DatabaseVersion);
            Assert.Equal(22, Db.GetAll<Rutine>().Count);
            // After the rebuild, LSit must carry the repeat and time flags from the version 2 seed
            // list.
            var lSit = SeedExcerciseDataPreparer.PrepareExercisesAddedInVersion2().Single(e => e.Name == ExcerciseName.LSit);
            var seeded = Db.Get<Excercise>(e => e.Name == ExcerciseName.LSit);
            Assert.Equal((lSit.HasRepeats, lSit.HasTime), (seeded.HasRepeats, seeded.HasTime));
        }
    }
}
