/*
 * Owns the app's single SQLite connection and serves as the data-access layer for the domain
 * types, mostly through SQLiteNetExtensions calls that load and save objects together with their
 * related children. Building the one instance opens the connection through the platform ISQLiteDb
 * service and creates the tables. It then either seeds a new database at version 2.4 or walks the
 * stored AppStatistic version through each migration step in ascending order. Each step updates
 * the same AppStatistic object, so later version checks see the new value. Backup and import close
 * the connection and build a new instance, so code must read Instance again afterward rather than
 * keep the old object.
 */
using Elronix.Domain;
using Elronix.Helpers;
using SQLite;
using SQLiteNetExtensions.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Elronix.Data
{
    public sealed class DatabaseManagerSingleton
    {
        /// <summary>
        /// Guards first creation of the shared instance in the Instance getter.
        /// </summary>
        private static readonly object locker = new object();
        /// <summary>
        /// BackupData and ImportBackup replace this rather than reuse it: each assigns a freshly
        /// built instance after closing the old connection.
        /// </summary>
        private static DatabaseManagerSingleton instance;

        /// <summary>
        /// The one connection used by every method; it is reassigned in the constructor when an
        /// outdated database file is deleted and recreated.
        /// </summary>
        private SQLiteConnection _connection;

        /// <summary>
        /// Runs on first access to Instance and after a backup or import, so startup, seeding and
        /// every pending migration happen here. An exception from any step escapes to whoever read
        /// Instance.
        /// </summary>
        private DatabaseManagerSingleton()
        {
            _connection = DependencyService.Get<ISQLiteDb>().GetConnection();
            // Tables must exist before AppStatistic is queried below, because a new file has none.
            CreateDatabase();

            // The last AppStatistic row holds the stored schema version; no row means an empty,
            // new database.
            var lastAppStatistic = _connection.GetAllWithChildren<AppStatistic>().LastOrDefault();

            if (lastAppStatistic == null)
            {
                // A new database is seeded straight at 2.4, so no migration step runs for it.
                SeedDatabase(2.4);
            }
            else
            {
                // Databases older than 1.3 are not migrated: the file is deleted, recreated and
                // reseeded, and the statistic is reloaded so every check below sees 2.4 and is
                // skipped.
                if (lastAppStatistic.DatabaseVersion < 1.3)
                {
                    _connection.Close();
                    File.Delete(DependencyService.Get<ISQLiteDb>().GetDatabasePath());
                    _connection = DependencyService.Get<ISQLiteDb>().GetConnection();
                    CreateDatabase();
                    SeedDatabase(2.4);
                    lastAppStatistic = _connection.GetAllWithChildren<AppStatistic>().LastOrDefault();
                }

                // Steps run in ascending order, and each one sets appStatistic.DatabaseVersion, so
                // one start can apply several. For a stored 2.1 the checks for 2 and 2.1 are
                // false, and steps 2.2, 2.3 and 2.4 run in turn.
                if (lastAppStatistic.DatabaseVersion < 2)
                {
                    UpdateDatabase(lastAppStatistic, 2);
                }

                if (lastAppStatistic.DatabaseVersion < 2.1)
                {
                    UpdateDatabase(lastAppStatistic, 2.1);
                }

                if (lastAppStatistic.DatabaseVersion < 2.2)
                {
                    UpdateDatabase(lastAppStatistic, 2.2);
                }

                if (lastAppStatistic.DatabaseVersion < 2.3)
                {
                    UpdateDatabase(lastAppStatistic, 2.3);
                }

                if (lastAppStatistic.DatabaseVersion < 2.4)
                {
                    UpdateDatabase(lastAppStatistic, 2.4);
                }
            }
        }

        /// <summary>
        /// In sqlite-net, CreateTable creates missing tables and adds columns missing from existing
        /// ones, so this runs on every start before migrations touch new fields.
        /// </summary>
        private void CreateDatabase()
        {
            _connection.CreateTable<Profil>();
            _connection.CreateTable<Measurement>();
            _connection.CreateTable<Record>();
            _connection.CreateTable<Workout>();
            _connection.CreateTable<WorkoutExcercise>();
            _connection.CreateTable<Series>();
            _connection.CreateTable<Rutine>();
            _connection.CreateTable<Excercise>();
            _connection.CreateTable<AppStatistic>();
            _connection.CreateTable<BodyPart>();
            _connection.CreateTable<Settings>();
            _connection.CreateTable<WorkoutStatistics>();
        }

        /// <summary>
        /// Returns the name the platform service reports for the backup. The connection is closed
        /// before that service runs. A new instance then reopens it and reruns the version checks,
        /// while this object's connection stays closed, so callers must use Instance again.
        /// </summary>
        public string BackupData()
        {
            _connection.Close();
            var fileName = DependencyService.Get<ISQLiteDb>().BackupData();
            instance = null;
            instance = new DatabaseManagerSingleton();
            return fileName;
        }

        /// <summary>
        /// Follows the same close-and-rebuild sequence as BackupData, so an imported file from an
        /// older version passes through the constructor's migrations. For example, an imported 2.2
        /// file gets steps 2.3 and 2.4. Because of ConfigureAwait(false), the rebuild may run off
        /// the calling thread.
        /// </summary>
        internal async System.Threading.Tasks.Task ImportBackup(FileResult fileData)
        {
            _connection.Close();
            await DependencyService.Get<ISQLiteDb>().ImportData(fileData).ConfigureAwait(false);
            instance = null;
            instance = new DatabaseManagerSingleton();
        }

        /// <summary>
        /// Double-checked: the unlocked null test skips locking once the instance exists, and the
        /// second test inside the lock stops two threads that both saw null from each building an
        /// instance.
        /// </summary>
        public static DatabaseManagerSingleton Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (locker)
                    {
                        if (instance == null)
                        {
                            instance = new DatabaseManagerSingleton();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Recursive insert: related child objects are inserted along with value.
        /// </summary>
        public void Add<T>(T value) where T : class, new()
        {
            _connection.InsertWithChildren(value, true);
        }

        /// <summary>
        /// Inserts when the row's key is new and replaces the existing row otherwise, recursing
        /// into children as well.
        /// </summary>
        public void Update<T>(T value) where T : class, new()
        {
            _connection.InsertOrReplaceWithChildren(value, true);
        }

        /// <summary>
        /// Loads the row with primary key id and all its related children recursively.
        /// </summary>
        public T Get<T>(int id) where T : class, new()
        {
            return _connection.GetWithChildren<T>(id, true);
        }

        /// <summary>
        /// Loads the workout with children, or returns null when no workout has this id.
        /// </summary>
        public Workout GetSingleWorkout(int id)
        {
            return _connection.GetAllWithChildren<Workout>(w => w.Id == id, true).FirstOrDefault();
        }

        /// <summary>
        /// Recursive delete. Any exception is caught and only reported through AnatylicsHelper, so
        /// callers cannot tell whether the row was removed.
        /// </summary>
        public void Delete<T>(T objectToDelete)
        {
            try
            {
                _connection.Delete(objectToDelete, true);
            }
            catch (Exception ex)
            {
                AnatylicsHelper.InformAboutError("database-remove", ex.Message, "database-remove");
            }
        }

        /// <summary>
        /// Reads the plain Record row without related children; returns null if it is missing.
        /// </summary>
        internal Record GetRecord(int id)
        {
            return _connection.Table<Record>().FirstOrDefault(r => r.Id == id);
        }

        /// <summary>
        /// Returns the first match with children loaded, or null when nothing matches.
        /// </summary>
        public T Get<T>(System.Linq.Expressions.Expression<Func<T, bool>> predicate) where T : class, new()
        {
            return _connection.GetAllWithChildren<T>(predicate, true).FirstOrDefault();
        }

        /// <summary>
        /// The result follows the order of exercisesIds and repeats an exercise for a repeated id.
        /// First throws if an id has no row, and that exception leaves the transaction and reaches
        /// the caller.
        /// </summary>
        internal List<Excercise> GetAllExercisesForRutineById(IEnumerable<int> exercisesIds)
        {
            var exercises = new List<Excercise>();
            
            _connection.RunInTransaction(() => 
            {
                foreach (var id in exercisesIds)
                {
                    exercises.Add(_connection.Table<Excercise>().Where(e => e.Id == id).First());
                }              
            });

            return exercises;
        }

        /// <summary>
        /// A null filter returns every row with children. The ObservableCollection is a new copy,
        /// so changes to it are not saved.
        /// </summary>
        public ObservableCollection<T> GetAll<T>() where T : class, new()
        {
            return new ObservableCollection<T>(_connection.GetAllWithChildren<T>(null, true));
        }

        /// <summary>
        /// Runs raw SQL and maps the columns onto T; related children are not loaded.
        /// </summary>
        public List<T> Get<T>(string query) where T : class, new()
        {
            return _connection.Query<T>(query);
        }

        /// <summary>
        /// Returns past entries of one catalogue exercise, limited to rows tied to a workout and
        /// excluding rows attached to a routine.
        /// </summary>
        public List<WorkoutExcercise> GetExerciseHistory(int exerciseId)
        {
            return _connection.GetAllWithChildren<WorkoutExcercise>(we => we.DatabaseExcerciseId == exerciseId && we.RutineId == 0 && we.WorkoutId != 0, true).ToList();
        }

        /// <summary>
        /// Returns every row matching predicate, with children loaded recursively.
        /// </summary>
        public List<T> GetAll<T>(System.Linq.Expressions.Expression<Func<T, bool>> predicate) where T : class, new()
        {
            return _connection.GetAllWithChildren<T>(predicate, true);
        }

        /// <summary>
        /// Applies one migration step; version must equal one of the literals tested below, which
        /// holds because callers pass the same constants. Each step writes the new version inside
        /// its transaction, so a failure rolls back both the step and the version, and the step is
        /// tried again on the next construction.
        /// </summary>
        private void UpdateDatabase(AppStatistic appStatistic, double version)
        {
            if (version == 2)
            {
                _connection.RunInTransaction(() =>
                {
                    // Settings is first filled here, copying Units from the first Profil row,
                    // which this step expects to exist.
                    var settings = new Settings
                    {
                        Units = _connection.GetAllWithChildren<Profil>()[0].Units
                    };
                    _connection.Insert(settings);
                    UpdateProfilData();
                    AddWorkoutStatisticsForAllWorkouts();
                    AddNewExercises(2);
                    appStatistic.DatabaseVersion = 2;
                    _connection.Update(appStatistic);                   
                });
            }

            if (version == 2.1)
            {
                // Unfinished workouts and orphaned statistics are removed outside the step's
                // transaction, with each delete committing on its own. They therefore stay removed
                // even if the later transaction rolls back.
                var unfinishedWorkouts = _connection.GetAllWithChildren<Workout>(w => w.IsFinished == false);
                if (unfinishedWorkouts.Count > 0)
                {
                    foreach (var workout in unfinishedWorkouts)
                    {
                        DeleteCompleteWorkout(workout, new List<Record>());
                    }
                }

                var statistics = _connection.GetAllWithChildren<WorkoutStatistics>(null, true).ToList();

                var statisticsToDelete = new List<WorkoutStatistics>();

                // Collects each statistic whose WorkoutId matches no Workout row, for deletion by
                // primary key below.
                foreach (var singleStats in statistics)
                {
                    if(_connection.Table<Workout>().Where(w => w.Id == singleStats.WorkoutId).FirstOrDefault() == null)
                    {
                        statisticsToDelete.Add(singleStats);
                    }
                }

                foreach (var deletingStats in statisticsToDelete)
                {
                    _connection.Delete<WorkoutStatistics>(deletingStats.Id);
                }

                _connection.RunInTransaction(() =>
                {
                    // Runs after the orphan cleanup, so only statistics whose workout still exists
                    // get dates.
                    AddDateToStatistics();
                    AddNewExercises(2.1);
                    appStatistic.DatabaseVersion = 2.1;
                    _connection.Update(appStatistic);
                });
            }

            if (version == 2.2)
            {
                // The exercise catalogue is read before the transaction and handed to the seed
                // helper that builds the home workout.
                var excercises = _connection.GetAllWithChildren<Excercise>().ToList();
                _connection.RunInTransaction(() =>
                {
                    // Databases seeded earlier gain the home workout that SeedPreparedRutines
                    // includes for new databases.
                    _connection.InsertWithChildren(SeedRutineDataPreparer.CreateWorkoutInHome(excercises), true);
                    appStatistic.DatabaseVersion = 2.2;
                    _connection.Update(appStatistic);
                });
            }

            if (version == 2.3)
            {
                _connection.RunInTransaction(() =>
                {
                    // Only the last Settings row is changed. When there is no row, only the new
                    // exercises and the version are written.
                    var tempSettings = _connection.GetAllWithChildren<Settings>().LastOrDefault();
                    if (tempSettings != null)
                    {
                        tempSettings.ExerciseLanguage = LanguageHelper.SetDefaultLanguage();
                        tempSettings.SoundName = "audio_notification.mp3";
                        tempSettings.ShowedUpdatePopup = false;
                        _connection.Update(tempSettings);
                    }
                    AddNewExercises(2.3);
                    appStatistic.DatabaseVersion = 2.3;
                    _connection.Update(appStatistic);
                });
            }

            if (version == 2.4)
            {
                _connection.RunInTransaction(() =>
                {
                    // Same pattern as 2.3: the latest Settings row, if any, gets the finished-rest
                    // notification flag turned on.
                    var tempSettings = _connection.GetAllWithChildren<Settings>().LastOrDefault();
                    if (tempSettings != null)
                    {
                        tempSettings.FinishedRestNotification = true;
                        _connection.Update(tempSettings);
                    }
                    appStatistic.DatabaseVersion = 2.4;
                    _connection.Update(appStatistic);
                });
            }
        }

        /// <summary>
        /// All removals share one transaction, so a failure in any of them undoes all. A null
        /// workout commits an empty transaction and removes nothing, including the records passed
        /// in.
        /// </summary>
        internal void DeleteCompleteWorkout(Workout workout, List<Record> domainRecords)
        {
            _connection.RunInTransaction(() =>
            {
                if (workout != null)
                {
                    // Removal order: the statistic, the records, the workout's exercise rows, the
                    // workout itself, then leftover exercise rows with no workout.
                    RemoveWorkoutStatistics(workout.Id);
                    RemoveRecords(domainRecords);
                    RemoveWorkoutWithExercisesAndSeries(workout);
                    RemoveExercisesWithoutWorkout();
                }
            });
        }

        /// <summary>
        /// Recursively deletes WorkoutExcercise rows that belong to neither a workout nor a
        /// routine.
        /// </summary>
        private void RemoveExercisesWithoutWorkout()
        {
            var orphanedExercises = _connection.GetAllWithChildren<WorkoutExcercise>(ex => ex.WorkoutId == null && ex.RutineId == 0).ToList();
            foreach (var exercise in orphanedExercises)
            {
                _connection.Delete(exercise, true);
            }
        }

        /// <summary>
        /// Expects workout.Excercises to be loaded. Each listed WorkoutExcercise is deleted
        /// recursively, and then the workout row alone is deleted without recursion.
        /// </summary>
        private void RemoveWorkoutWithExercisesAndSeries(Workout workout)
        {
            if (workout.Excercises.Count > 0)
            {
                foreach (var exercise in workout.Excercises)
                {
                    _connection.Delete(exercise, true);
                }          
            }
            _connection.Delete(workout);
        }

        /// <summary>
        /// A null or empty list deletes nothing.
        /// </summary>
        private void RemoveRecords(List<Record> domainRecords)
        {
            if(domainRecords != null && domainRecords.Count > 0)
            {
                foreach (var record in domainRecords)
                {
                    _connection.Delete(record);
                }
            }
        }

        /// <summary>
        /// Deletes only the first statistic found for workoutId; finding none is not an error.
        /// </summary>
        private void RemoveWorkoutStatistics(int workoutId)
        {
            var workoutStatistic = _connection.Table<WorkoutStatistics>().Where(w => w.WorkoutId == workoutId).FirstOrDefault();
            if (workoutStatistic != null)
            {
                _connection.Delete(workoutStatistic);
            }
        }

        /// <summary>
        /// Copies each loaded workout's EndDate into the statistic's Date. Statistics whose Workout
        /// did not load keep their Date, and all are written back in one UpdateAll.
        /// </summary>
        private void AddDateToStatistics()
        {
        var workoutStatistics = _connection.GetAllWithChildren<WorkoutStatistics>(null, true).ToList();

            foreach (var workoutStatistic in workoutStatistics)
            {
                if(workoutStatistic.Workout != null)
                {
                    workoutStatistic.Date = workoutStatistic.Workout.EndDate;
                }
            }

            _connection.UpdateAll(workoutStatistics, true);
        }
        /// <summary>
        /// Inserts the catalogue exercises introduced with a version; 2.2, 2.4 and any other value
        /// add nothing.
        /// </summary>
        private void AddNewExercises(double version)
        {
            if (version == 2)
            {
                _connection.InsertAll(SeedExcerciseDataPreparer.PrepareExercisesAddedInVersion2());
            }

            if (version == 2.1)
            {
                _connection.InsertAll(SeedExcerciseDataPreparer.PrepareExercisesAddedInVersion2_1());
            }

            if (version == 2.3)
            {
                _connection.InsertAll(SeedExcerciseDataPreparer.PrepareExercisesAddedInVersion2_3());
            }
        }

        /// <summary>
        /// Gives the profile a new UserId and derives FeetHeight from Height in centimetres,
        /// truncating both parts. For example, Height 180 gives feet (int)(180 / 30.48) = 5 and
        /// inches (int)((180 - 152.4) / 2.54) = 10, stored as 5'10.
        /// </summary>
        private void UpdateProfilData()
        {
            var profil = _connection.GetAllWithChildren<Profil>().FirstOrDefault();
            profil.UserId = System.Guid.NewGuid();
            int feet = (int)(profil.Height / 30.48);
            int inches = (int)((profil.Height - (feet * 30.48)) / 2.54);
            profil.FeetHeight = $"{feet}'{inches}";
            _connection.Update(profil);
        }

        /// <summary>
        /// Builds one statistic per finished workout from that workout and the full exercise
        /// catalogue, then inserts them all together.
        /// </summary>
        private void AddWorkoutStatisticsForAllWorkouts()
        {
            var exercises = _connection.GetAllWithChildren<Excercise>();

            var workoutStatistics = _connection.GetAllWithChildren<Workout>(w => w.IsFinished == true, true)
                .Select(workout =>
                {
                    return WorkoutStatisticHelper.CreateWorkoutStatictics(workout, exercises);
                })
            .ToList();

            _connection.InsertAll(workoutStatistics);
        }

        /// <summary>
        /// Returns the first statistic for the workout with children loaded, or null.
        /// </summary>
        public WorkoutStatistics GetWorkoutStatisticByWorkoutId(int workoutId)
        {
            return _connection.GetAllWithChildren<WorkoutStatistics>(ws => ws.WorkoutId == workoutId, true).FirstOrDefault();
        }

        /// <summary>
        /// Exercises and body parts go in first because SeedPreparedRutines reads both back from
        /// the tables. Settings starts with default values, and the AppStatistic row records the
        /// given version with FirstRun true and StartsNumber 1.
        /// </summary>
        private void SeedDatabase(double databaseVersion)
        {
            SeedExercises();
            SeedBodyPartsToDatabase();
            SeedPreparedRutines();

            var settings = new Settings();
            _connection.Insert(settings);

            _connection.Insert(new AppStatistic { DatabaseVersion = databaseVersion, FirstRun = true, StartsNumber = 1 });
        }

        /// <summary>
        /// Inserts one BodyPart per listed ExcerciseType: nine rows, the last being All.
        /// </summary>
        private void SeedBodyPartsToDatabase()
        {
            var bodyParts = new List<BodyPart>()
            {   new BodyPart(ExcerciseType.Chest),
                new BodyPart(ExcerciseType.Back),
                new BodyPart(ExcerciseType.Thigh),
                new BodyPart(ExcerciseType.Calf),
                new BodyPart(ExcerciseType.Shoulders),
                new BodyPart(ExcerciseType.Biceps),
                new BodyPart(ExcerciseType.Triceps),
                new BodyPart(ExcerciseType.Abs),
                new BodyPart(ExcerciseType.All)
            };

            _connection.InsertAll(bodyParts);
        }

        /// <summary>
        /// Fills the exercise catalogue group by group; later migrations add to it through
        /// AddNewExercises.
        /// </summary>
        private void SeedExercises()
        {
            _connection.InsertAll(SeedExcerciseDataPreparer.PrepareChestExercises(), typeof(Excercise));
            _connection.InsertAll(SeedExcerciseDataPreparer.PrepareBackExercises());
            _connection.InsertAll(SeedExcerciseDataPreparer.PrepareCalfExercises());
            _connection.InsertAll(SeedExcerciseDataPreparer.PrepareThighExercises());
            _connection.InsertAll(SeedExcerciseDataPreparer.PrepareTricepsExercises());
            _connection.InsertAll(SeedExcerciseDataPreparer.PrepareBicepsExercises());
            _connection.InsertAll(SeedExcerciseDataPreparer.PrepareForearmExercises());
            _connection.InsertAll(SeedExcerciseDataPreparer.PrepareAbsExercises());
            _connection.InsertAll(SeedExcerciseDataPreparer.PrepareShouldersExercises());
            _connection.InsertAll(SeedExcerciseDataPreparer.PrepareCardioExercises());
            _connection.InsertAll(SeedExcerciseDataPreparer.PrepareWholeBodyExercises());
        }

        /// <summary>
        /// All prepared routines are built from the catalogue first and then inserted with their
        /// children in a single transaction, so either all 22 are stored or none.
        /// </summary>
        private void SeedPreparedRutines()
        {
            var exercises = _connection.GetAllWithChildren<Excercise>().ToList();
            var bodyParts = _connection.GetAllWithChildren<BodyPart>().ToList();

            var beginnerFbwWorkout = SeedRutineDataPreparer.CreateFbwRutineForBeginners(exercises);
            var beginnerSplit1Workout = SeedRutineDataPreparer.CreateSplit_1_RutineForBeginners(exercises, bodyParts);
            var beginnerSplit2Workout = SeedRutineDataPreparer.CreateSplit_2_RutineForBeginners(exercises, bodyParts);
            var beginnerSplit3Workout = SeedRutineDataPreparer.CreateSplit_3_RutineForBeginners(exercises, bodyParts);

            var intermediateFbwWorkout = SeedRutineDataPreparer.CreateFbwRutineForIntermediate(exercises);

            var intermediateSplitMass1Workout = SeedRutineDataPreparer.CreateMassSplit_1_RutineForIntermediate(exercises, bodyParts);
            var intermediateSplitMass2Workout = SeedRutineDataPreparer.CreateMassSplit_2_RutineForIntermediate(exercises, bodyParts);
            var intermediateSplitMass3Workout = SeedRutineDataPreparer.CreateMassSplit_3_RutineForIntermediate(exercises, bodyParts);

            var intermediateSplitReduction1Workout = SeedRutineDataPreparer.CreateReductionSplit_1_RutineForIntermediate(exercises, bodyParts);
            var intermediateSplitReduction2Workout = SeedRutineDataPreparer.CreateReductionSplit_2_RutineForIntermediate(exercises, bodyParts);
            var intermediateSplitReduction3Workout = SeedRutineDataPreparer.CreateReductionSplit_3_RutineForIntermediate(exercises, bodyParts);
            var intermediateSplitReduction4Workout = SeedRutineDataPreparer.CreateReductionSplit_4_RutineForIntermediate(exercises, bodyParts);

            var intermediateAbsWorkout = SeedRutineDataPreparer.CreateAbsRutine(exercises);

            var advancedFbwWorkout = SeedRutineDataPreparer.CreateFbwRutineForAdvanced(exercises);

            var advancedSplitMass1Workout = SeedRutineDataPreparer.CreateMassSplit_1_RutineForAdvanced(exercises, bodyParts);
            var advancedSplitMass2Workout = SeedRutineDataPreparer.CreateMassSplit_2_RutineForAdvanced(exercises, bodyParts);
            var advancedSplitMass3Workout = SeedRutineDataPreparer.CreateMassSplit_3_RutineForAdvanced(exercises, bodyParts);

            var advancedSplitReduction1Workout = SeedRutineDataPreparer.CreateReductionSplit_1_RutineForAdvanced(exercises, bodyParts);
            var advancedSplitReduction2Workout = SeedRutineDataPreparer.CreateReductionSplit_2_RutineForAdvanced(exercises, bodyParts);
            var advancedSplitReduction3Workout = SeedRutineDataPreparer.CreateReductionSplit_3_RutineForAdvanced(exercises, bodyParts);

            var advancedabsWorkout = SeedRutineDataPreparer.CreateAbsRutineForAdvanced(exercises);
            var workoutInHome = SeedRutineDataPreparer.CreateWorkoutInHome(exercises);

            _connection.RunInTransaction(() =>
            {
                _connection.InsertWithChildren(beginnerFbwWorkout, true);
                _connection.InsertWithChildren(beginnerSplit1Workout, true);
                _connection.InsertWithChildren(beginnerSplit2Workout, true);
                _connection.InsertWithChildren(beginnerSplit3Workout, true);

                _connection.InsertWithChildren(intermediateFbwWorkout, true);

                _connection.InsertWithChildren(intermediateSplitMass1Workout, true);
                _connection.InsertWithChildren(intermediateSplitMass2Workout, true);
                _connection.InsertWithChildren(intermediateSplitMass3Workout, true);

                _connection.InsertWithChildren(intermediateSplitReduction1Workout, true);
                _connection.InsertWithChildren(intermediateSplitReduction2Workout, true);
                _connection.InsertWithChildren(intermediateSplitReduction3Workout, true);
                _connection.InsertWithChildren(intermediateSplitReduction4Workout, true);
                _connection.InsertWithChildren(intermediateAbsWorkout, true);

                _connection.InsertWithChildren(advancedFbwWorkout, true);

                _connection.InsertWithChildren(advancedSplitMass1Workout, true);
                _connection.InsertWithChildren(advancedSplitMass2Workout, true);
                _connection.InsertWithChildren(advancedSplitMass3Workout, true);

                _connection.InsertWithChildren(advancedSplitReduction1Workout, true);
                _connection.InsertWithChildren(advancedSplitReduction2Workout, true);
                _connection.InsertWithChildren(advancedSplitReduction3Workout, true);
                _connection.InsertWithChildren(advancedabsWorkout, true);

                _connection.InsertWithChildren(workoutInHome, true);
            });
        }
    }
}
