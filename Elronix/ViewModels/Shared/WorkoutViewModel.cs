/*
 * Turns a workout domain object into an observable list of exercise view models, along with its
 * id, title and start date. Each exercise is looked up in ApplicationCache by its database
 * exercise id.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Elronix.Data;
using Elronix.Domain;

namespace Elronix.ViewModels.Shared
{
    public class WorkoutViewModel : ObservableCollection<ExerciseViewModel>
    {
        protected Domain.Workout Workout { get; set; }
        public int WorkoutId { get; set; }
        public DateTime StartDate { get; set; }
        public string Name { get; set; }

        public WorkoutViewModel(Domain.Workout workout)
        {
            Workout = workout;
            if (Workout != null)
            {
                WorkoutId = Workout.Id;
                Name = Workout.Title;
                // With Id 0 the workout starts now and its notes are cleared; any other Id keeps
                // the start date taken from the workout.
                if (Workout.Id == 0)
                {
                    StartDate = DateTime.Now;
                    Workout.Notes = null;
                }
                else
                {
                    Workout.Notes = Workout.Notes;
                    StartDate = Workout.StartDate;
                }
                foreach (WorkoutExcercise excercise in Workout.Excercises)
                {
                    Excercise dbExcercise = ApplicationCache.GetExcerciseFromCache(excercise.DatabaseExcerciseId);
                    // Unlike RutineViewModel, no exercise here is flagged as first.
                    Add(new ExerciseViewModel(excercise, dbExcercise, false));
                }
            }
        }

        public WorkoutViewModel()
        {
        }
    }
}
