/*
 * Keeps personal records in step with a finished workout and broadcasts the refreshed list to the
 * UI through MessagingCenter. Records are matched by exercise Name and are loaded once per call.
 * Only exercises whose cached definition has HasRecord take part.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.ViewModels.Profile;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace Elronix.Helpers
{
    public static class RecordsHelper
    {
        public static void UpdateRecordsAfterWorkout(Workout workout)
        {
            if (workout != null)
            {
                // Loaded once. New records are appended to this list below so that the broadcast
                // includes them.
                var databaseRecords = DatabaseManagerSingleton.Instance.GetAll<Record>();

                foreach (var e in workout?.Excercises)
                {
                    // Exercises missing from ApplicationCache are skipped.
                    var exerciseDetail = ApplicationCache.GetExcerciseFromCache(e.DatabaseExcerciseId);

                    if (exerciseDetail != null && exerciseDetail.HasRecord)
                    {
                        var currentRecord = databaseRecords.FirstOrDefault(r => r.Name == exerciseDetail.Name);
                        // Weighted exercises record the heaviest set and others the most
                        // repetitions; an exercise with no series gives 0.
                        double result = exerciseDetail.HasWeight ? e.Series.Select(s => s.Weight).DefaultIfEmpty().Max() : e.Series.Select(s => s.Repeat).DefaultIfEmpty().Max();


                        // Only a strictly higher result replaces the record, so a tie keeps the
                        // earlier workout and date. For example, weights 40, 50 and 45 give 50,
                        // and a stored 47.5 becomes 50 with this workout's id and end date.
                        if (currentRecord != null)
                        {
                            if (currentRecord.Result < result)
                            {
                                currentRecord.Result = result;
                                currentRecord.WorkoutId = workout.Id;
                                currentRecord.Date = workout.EndDate;
                                DatabaseManagerSingleton.Instance.Update(currentRecord);
                            }
                        }
                        else
                        {
                            // A zero result creates no record.
                            if (result > 0)
                            {
                                var record = new Record(workout, exerciseDetail, result) { Date = workout.EndDate };
                                DatabaseManagerSingleton.Instance.Add(record);
                                // Kept in the in-memory list so that a later exercise with the
                                // same Name in this workout compares against it instead of
                                // creating a second record.
                                databaseRecords.Add(record);
                            }
                        }
                    }
                }

                // When there are no records at all, nothing is sent.
                if (databaseRecords.Count > 0)
                {
                    var records = new ObservableCollection<RecordViewModel>();
                    foreach (var record in databaseRecords)
                    {
                        // Each record's exercise is looked up by Name in the database; when none
                        // matches, the view model receives null.
                        var exerciseDetail = DatabaseManagerSingleton.Instance.GetAll<Excercise>(e => e.Name == record.Name).FirstOrDefault();

                        records.Add(new RecordViewModel(record, exerciseDetail));
                    }
                    // The collection itself is the sender, so subscribers must listen for
                    // ObservableCollection<RecordViewModel> with Constrant.UPDATE.
                    MessagingCenter.Send(records, Constrant.UPDATE);
                }
            }
        }
    }
}
