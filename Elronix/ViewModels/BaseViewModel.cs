/*
 * Base for the app's view models: it raises PropertyChanged through SetValue, keeps unit label
 * strings in step with the stored unit setting, and shows or hides ads from the premium flag. The
 * constructor reads UserSettings once. Two MessagingCenter subscriptions then keep that state
 * current: an UpdateUnits message reruns SetUnitsTextProperties, and an UpdateAds message copies
 * its ShowAdd value. Both handlers run on the main thread because they change bound properties.
 * ClosePageCommand pops the current page from the Navigation given at construction.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Messages;
using Elronix.Resources;
using System.Threading.Tasks;
using XF.Material.Forms.Models;

namespace Elronix.ViewModels
{
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        protected INavigation Navigation { get; private set; }

        private string _weightUnit;
        public string WeightUnit
        {
            get => _weightUnit;
            set => SetValue(ref _weightUnit, value);
        }

        private string _distanceUnit;
        public string DistanceUnit
        {
            get => _distanceUnit;
            set => SetValue(ref _distanceUnit, value);
        }

        private string _measurementUnit;
        public string MeasurementUnit
        {
            get => _measurementUnit;
            set => SetValue(ref _measurementUnit, value);
        }

        public ICommand ClosePageCommand { get; set; }

        private bool _showAdd;
   
        public bool ShowAdd
        {
            get => _showAdd;
            set => SetValue(ref _showAdd, value);
        }

        private Units _units;
        public Units Units
        {
            get => _units;
            set => SetValue(ref _units, value);
        }

        /// <summary>
        /// A new two-item list is built on every read, so each binding gets its own Edit and Delete
        /// items in that order.
        /// </summary>
        public List<MaterialMenuItem> Actions
        {
            get
            {
                return new List<MaterialMenuItem>
                {
                    new MaterialMenuItem{Text=AppResources.Edit},
                    new MaterialMenuItem{Text=AppResources.Delete}
                };
            }
        }

        protected BaseViewModel(INavigation navigation)
        {
            Navigation = navigation;
            ShowAdd = !UserSettings.IsPremium;
            SetUnitsTextProperties();
            
            // The Settings payload is ignored and the handler re-reads UserSettings.Units, so the
            // sender must update UserSettings before sending.
            MessagingCenter.Subscribe<Settings>(this, Constrant.UpdateUnits, (settings)=>
            {
                Device.BeginInvokeOnMainThread(()=>
                {
                    SetUnitsTextProperties();
                });
            });

            MessagingCenter.Subscribe<AdsMessage>(this, Constrant.UpdateAds, (AdsMessage) =>
            {
                Device.BeginInvokeOnMainThread(()=>
                {
                    ShowAdd = AdsMessage.ShowAdd;
                });
            });
            ClosePageCommand = new Command(async (vm) => await ClosePage().ConfigureAwait(false));
        }

        private async Task ClosePage()
        {
            await Navigation.PopAsync().ConfigureAwait(false);
        }

        protected void SetUnitsTextProperties()
        {
            Units = UserSettings.Units;
            // UE yields the metric labels; every other Units value falls to the imperial labels.
            if(Units == Units.UE)
            {
                WeightUnit = "kg";
                DistanceUnit = "cm";
                MeasurementUnit = "cm";
            }
            else
            {
                WeightUnit = "lb";
                DistanceUnit = "ft";
                MeasurementUnit = "inch";
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void SetValue<T>(ref T privateField, T value, [CallerMemberName] string propertyName = "")
        {
            // An equal value returns early, so assigning an unchanged value raises no
            // PropertyChanged; propertyName defaults to the calling property's name through
            // CallerMemberName.
            if (EqualityComparer<T>.Default.Equals(privateField, value)) return;
            privateField = value;
            NotifyPropertyChanged(propertyName);
        }

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
