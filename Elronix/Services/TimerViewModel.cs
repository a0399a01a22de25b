/*
 * Drives a rest countdown: the user picks a length from a fixed list, and one command toggles a
 * platform ITimerService between started and stopped. The running timer reports back through
 * MessagingCenter. Tick messages set Time, and a cancel message resets Time to SelectedTime and
 * clears IsCounting. A finished-series message starts the countdown only if it is idle.
 * Message-driven property changes are applied on the main thread.
 */
using Elronix.Data;
using Elronix.Messages;
using Elronix.Resources;
using Elronix.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Elronix.Services
{
    public sealed class TimerViewModel : BaseViewModel
    {
        #region Constructor
        /// <summary>
        /// SetDefaultRestTime must run before Time is copied from SelectedTime, so the display
        /// starts at the user's default rest time.
        /// </summary>
        public TimerViewModel(INavigation navigation) : base(navigation)
        {
            ManageTimmerCommand = new Command(ManageTimer);

            SelectTimeCommand = new Command(async () => await SelectTime().ConfigureAwait(false));
            SetDefaultRestTime();
            Time = SelectedTime;
            IsCounting = false;
            MessagingCenter.Subscribe<TimerMessage>(this, Constrant.TickedMessage, message =>
            {
                Device.BeginInvokeOnMainThread(() => { Time = message.Time; });

            });
            MessagingCenter.Subscribe<CancelledMessage>(this, Constrant.CancelledMessage, message =>
            {
                Device.BeginInvokeOnMainThread(() => { Time = SelectedTime; IsCounting = false; });

            });
            // The IsCounting check keeps a finished series from toggling a running timer off.
            MessagingCenter.Subscribe<StartCountdownAfterFinishedSeries>(this, Constrant.StartCountdownAfterFinishedSeries, message =>
             {
                 if (!IsCounting)
                     ManageTimer();
             });
        }
        #endregion
        #region Fields
        private int _time;
        private int _selectedTime;
        private bool _isCounting;
        #endregion
        #region Properies
        public int Time
        {
            get => _time;
            set => SetValue(ref _time, value);
        }
        public int SelectedTime
        {
            get => _selectedTime;
            set => SetValue(ref _selectedTime, value);
        }
        public bool IsCounting
        {
            get => _isCounting;
            set => SetValue(ref _isCounting, value);
        }
        #endregion
        #region Commands
        public ICommand ManageTimmerCommand { get; set; }
        public ICommand SelectTimeCommand { get; set; }

        #endregion

        public TimeSpan Interval { get; set; }

        /// <summary>
        /// SelectTime maps the dialog's chosen index into this list, so its string list must keep
        /// the same order and count. For example, index 2 picks 60 here and "60" there.
        /// </summary>
        public List<int> TimeValueList { get; } = new List<int>()
        {
            30,
            45,
            60,
            75,
            90,
            105,
            120,
            135,
            150,
            165,
            180,
            240,
            300
        };
        #region Methods
        private async Task SelectTime()
        {
            if (!IsCounting)
            {
                List<string> timeValues = new List<string>() { "30", "45", 
                    "60", "75", "90", "105","120", "135", "150", "165", 
                    "180", "240", "300" };
                var select = await XF.Material.Forms.UI.Dialogs.MaterialDialog.Instance.SelectActionAsync(AppResources.SelectTime, timeValues).ConfigureAwait(false);
                // A negative index leaves the selection unchanged.
                if (select > -1)
                {
                    SelectedTime = TimeValueList[select];
                    Time = SelectedTime;
                }
            }
        }
        /// <summary>
        /// Toggles the timer. Stopping also resets Time to SelectedTime, and IsCounting flips only
        /// after the start or stop call.
        /// </summary>
        private void ManageTimer()
        {
            if (IsCounting)
            {
                StopCountdown();
                Time = SelectedTime;
            }
            else
            {
                StartCountdown();
            }
            IsCounting = !IsCounting;
        }
        internal void SetDefaultRestTime()
        {
            SelectedTime = UserSettings.DefaultRestTime;
        }
        /// <summary>
        /// Starts the platform timer from the current Time, not SelectedTime. Each start bumps
        /// TimerRunCounter, and on every eighth start (8, 16, …) non-premium users get an
        /// interstitial ad loaded on the main thread.
        /// </summary>
        internal void StartCountdown()
        {
            
            if (SelectedTime < 0)
            {
                SelectedTime = 3;
            }
            DependencyService.Get<ITimerService>().StartTimer(Time);
            UserSettings.TimerRunCounter++;
            if (UserSettings.TimerRunCounter % 8 == 0 && !UserSettings.IsPremium)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    DependencyService.Get<IInterstitalAdsService>().Load(AdmobConstants.TimerInterstitialId, true);
                });
            }
            }
        /// <summary>
        /// Static because it only resolves the timer service and touches no view-model state.
        /// </summary>
        internal static void StopCountdown()
        {
            DependencyService.Get<ITimerService>().StopTimer();
        }

        #endregion
    }
}
