/*
 * Tracks which statistics period is selected, a day, month, year or the whole history, with a
 * reference date inside it, and turns that state into a display name and a date range.
 * SetCurrentPeriod with a Period switches the unit and resets the date to now; SetCurrentPeriod
 * with a PeriodChange steps the date one unit back or forward. Both overloads rebuild the name and
 * return it, and GetPeriodToCalculateStatistic reads the same state to produce the start and end
 * times.
 */
using Elronix.Resources;
using System;
using System.Globalization;

namespace Elronix.ViewModels.Statistics
{
    public class PeriodViewModel
    {
        /// <summary>
        /// Selected unit; _currentPeriodDate is a moment inside the shown period, and only its
        /// parts that matter for this unit are used.
        /// </summary>
        private Period _currentPeriod;
        private DateTime _currentPeriodDate;
        private string _periodName;

        #region Contructor
        public PeriodViewModel()
        {
            _currentPeriodDate = DateTime.Now;
        }
        #endregion Contructor

        #region Public Methods
        internal string SetCurrentPeriod(Period period)
        {
            SetPeriodUnit(period);

            SetPeriodName();

            return _periodName;
        }

        internal string SetCurrentPeriod(PeriodChange change)
        {
            SetPeriod(change);

            SetPeriodName();

            return _periodName;
        }

        /// <summary>
        /// Returns the whole calendar span containing _currentPeriodDate, from midnight on its
        /// first day to 23:59:59 on its last; Month uses DaysInMonth, so February ends on day 28 or
        /// 29 as the year requires. All runs from DateTime.MinValue to now, and a unit matching no
        /// branch leaves both ends at their default, which is DateTime.MinValue.
        /// </summary>
        public (DateTime, DateTime) GetPeriodToCalculateStatistic()
        {
            var startDate = new DateTime();
            var endDate = new DateTime();

            if (_currentPeriod == Period.All)
            {
                startDate = DateTime.MinValue;
                endDate = DateTime.Now;
            }
            else if (_currentPeriod == Period.Year)
            {
                startDate = new DateTime(_currentPeriodDate.Year, 1, 1, 0, 0, 0, 0);
                endDate = new DateTime(_currentPeriodDate.Year, 12, 31, 23, 59, 59);
            }
            else if (_currentPeriod == Period.Month)
            {
                startDate = new DateTime(_currentPeriodDate.Year, _currentPeriodDate.Month, 1, 0, 0, 0, 0);
                endDate = new DateTime(_currentPeriodDate.Year, _currentPeriodDate.Month, DateTime.DaysInMonth(_currentPeriodDate.Year, _currentPeriodDate.Month), 23, 59, 59);
            }
            else if (_currentPeriod == Period.Day)
            {
                startDate = new DateTime(_currentPeriodDate.Year, _currentPeriodDate.Month, _currentPeriodDate.Day, 0, 0, 0, 0);
                endDate = new DateTime(_currentPeriodDate.Year, _currentPeriodDate.Month, _currentPeriodDate.Day, 23, 59, 59);
            }

            return (startDate, endDate);
        }

        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Choosing the unit already selected keeps the date navigated to; choosing another one
        /// jumps to the period containing now.
        /// </summary>
        private void SetPeriodUnit(Period period)
        {
            if (period == _currentPeriod)
            {
                return;
            }
            else
            {
                switch (period)
                {
                    case Period.Day:
                        _currentPeriod = Period.Day;
                        break;
                    case Period.Month:
                        _currentPeriod = Period.Month;
                        break;
                    case Period.Year:
                        _currentPeriod = Period.Year;
                        break;
                    case Period.All:
                        _currentPeriod = Period.All;
                        break;
                }

                _currentPeriodDate = DateTime.Now;
            }
        }

        /// <summary>
        /// Any value other than Up steps backwards.
        /// </summary>
        private void SetPeriod(PeriodChange change)
        {
            if (change == PeriodChange.Up)
            {
                SetCurrentPeriodDate(1);
            }
            else
            {
                SetCurrentPeriodDate(-1);
            }
        }

        /// <summary>
        /// A step is kept only if the new date is not after now, so navigation cannot pass the
        /// current period; e.g. in Month mode right after switching, Up lands a month past now and
        /// is ignored. AddMonths and AddYears clamp the day to the target month's length, and
        /// whole-history mode has nothing to step.
        /// </summary>
        private void SetCurrentPeriodDate(int change)
        {
            if (_currentPeriod == Period.Day)
            {
                var nextDate = _currentPeriodDate.AddDays(change);

                if (nextDate <= DateTime.Now)
                {
                    _currentPeriodDate = nextDate;
                }
            }
            else if (_currentPeriod == Period.Month)
            {
                var nextDate = _currentPeriodDate.AddMonths(change);

                if (nextDate <= DateTime.Now)
                {
                    _currentPeriodDate = nextDate;
                }
            }
            else if (_currentPeriod == Period.Year)
            {
                var nextDate = _currentPeriodDate.AddYears(change);

                if (nextDate <= DateTime.Now)
                {
                    _currentPeriodDate = nextDate;
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Day shows the day number and the current culture's month name without a year, Month adds
        /// the year to the month name, Year shows only the year, and All uses the localized
        /// whole-history text.
        /// </summary>
        private void SetPeriodName()
        {
            switch (_currentPeriod)
            {
                case Period.Day:
                    _periodName = string.Format("{0} {1}"
                                              , _currentPeriodDate.Day
                                              , CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(_currentPeriodDate.Month));
                    break;
                case Period.Month:
                    _periodName = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(_currentPeriodDate.Month)
                                + " "
                                + _currentPeriodDate.Year.ToString(CultureInfo.CurrentCulture);
                    break;
                case Period.Year:
                    _periodName = _currentPeriodDate.Year.ToString(CultureInfo.CurrentCulture);
                    break;
                case Period.All:
                    _periodName = AppResources.WholeHistory;
                    break;
            }
        }
        #endregion Private Methods
    }
}
