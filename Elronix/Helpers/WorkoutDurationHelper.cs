/*
 * Works out how long a workout lasted, choosing between the wall-clock span and the time logged in
 * its series.
 */
using Elronix.Domain;
using System;
using System.Linq;

namespace Elronix.Helpers
{
    public static class WorkoutDurationHelper
    {
        /// <summary>
        /// Sums Series.Time over all exercises as minutes and uses that sum only when it exceeds
        /// EndDate minus StartDate. For example, 10:00 to 10:30 with times 20 and 25 gives 45
        /// minutes, while 20 alone gives 30. A null workout gives zero.
        /// </summary>
        public static TimeSpan GetWorkoutDuration(Workout workout)
        {
            TimeSpan duration = new TimeSpan();
            if (workout != null)
            {
                var timeSum = workout.Excercises.Sum(e => e.Series.Sum(s => s.Time));
                if (timeSum > 0)
                {
                    var timeSpan = workout.EndDate - workout.StartDate;
                    if (new TimeSpan(0, 0, timeSum, 0).Ticks > timeSpan.Ticks)
                    {
                        duration = new TimeSpan(0, 0, timeSum, 0);
                    }
                }

                // Also reached when the time sum is zero.
                if (duration == new TimeSpan())
                {
                    var timeSpan = workout.EndDate - workout.StartDate;
                    duration = new TimeSpan(timeSpan.Ticks);
                }
            }

            return duration;
        }
    }
}
