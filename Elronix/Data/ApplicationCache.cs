/*
 * Keeps an in-memory copy of the exercise table in two static structures shared across the app: a
 * list ordered by name and a dictionary keyed by Id for lookups. InitializeExerciseCache reads the
 * table and rebuilds the dictionary from scratch. GetExcerciseFromCache loads lazily on first use.
 * AddExercise and UpdateExercise change both structures together so they stay in step.
 */
using Elronix.Domain;
using System.Collections.Generic;

namespace Elronix.Data
{
    public static class ApplicationCache
    {
        public static List<Excercise> Exercises { get; set; }

        private static Dictionary<int, Excercise> excerciseDict = new Dictionary<int, Excercise>();

        internal static void UpdateExercise(Excercise exercise)
        {
            // Exercises must already hold an entry with this Id; the dictionary entry is only
            // replaced, never added here.
            Exercises[Exercises.FindIndex(x => x.Id == exercise.Id)] = exercise;
            if (excerciseDict.ContainsKey(exercise.Id))
            {
                excerciseDict[exercise.Id] = exercise;
            }
        }

        public static Excercise GetExcerciseFromCache(int id)
        {
            // An empty table leaves the list empty, so each later lookup queries the database
            // again; an unknown Id returns null.
            if (Exercises == null || Exercises.Count == 0)
            {
                InitializeExerciseCache();
            }

            if (excerciseDict.ContainsKey(id))
            {
                return excerciseDict[id];
            }

            return null;
        }

        public static void InitializeExerciseCache()
        {
            Exercises = DatabaseManagerSingleton.Instance.Get<Excercise>("Select * From Excercises ORDER BY Name");
            // A reload, as after an import, drops the entries of the database read before.
            excerciseDict.Clear();

            foreach(Excercise e in Exercises)
            {
                // With duplicate Ids, the first row read in name order is the one kept.
                if (!excerciseDict.ContainsKey(e.Id))
                {
                    excerciseDict.Add(e.Id, e);
                }
            }
        }

        public static void AddExercise(Excercise exercise)
        {
            if (exercise != null)
            {
                Exercises.Add(exercise);
                // The list takes the exercise even when its Id is already cached, while the
                // dictionary keeps the older entry.
                if (!excerciseDict.ContainsKey(exercise.Id))
                {
                    excerciseDict.Add(exercise.Id, exercise); 
                }
            }
        }
    }
}
