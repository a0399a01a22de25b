/*
 * Backs a modal editor for one body-measurement entry. The constructor wraps a passed Measurement
 * in a MeasurementViewModel for editing, or starts a blank one when null is passed. The plus and
 * minus commands hand a body-part string to that wrapper, which changes its own values. Saving
 * copies the edited values onto a domain Measurement and adds or updates it through the database
 * singleton. It then broadcasts the object under the UPDATE key and pops the modal.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.Resources;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Elronix.ViewModels.Profile
{
    public class EditMeasurementsViewModel : BaseViewModel
    {
        private MeasurementViewModel _measurement;
        public MeasurementViewModel Measurement
        {
            get => _measurement;
            set => SetValue(ref _measurement, value);
        }

        public string PlusButtonIcon { get; set; } = IconFont.Plus;
        public string MinusButtonIcon { get; set; } = IconFont.Minus;
        public Measurement BasicMeasurement { get; private set; }

        /// <summary>
        /// Set only in the constructor, when no measurement was supplied; SaveMeasurements uses it
        /// to choose between inserting a new row and updating the existing one.
        /// </summary>
        private readonly bool _newMeasurementObject = false;

        public ICommand CloseModalCommand { get; private set; }
        public ICommand SaveMeasurementsCommand { get; private set; }
        public ICommand DecreaseMeasurement { get; private set; }
        public ICommand IncreaseMeasurement { get; private set; }

        public EditMeasurementsViewModel(INavigation navigation, Measurement measurement) : base(navigation)
        {
            if (measurement != null)
            {
                Measurement = new MeasurementViewModel(measurement);
                // The caller's own object is kept, so saving writes the edits back into that same
                // instance rather than into a new one.
                BasicMeasurement = measurement;
            }
            else
            {
                _newMeasurementObject = true;
                Measurement = new MeasurementViewModel();
            }

            CloseModalCommand = new Command(async (vm) => await CloseModal().ConfigureAwait(false));
            SaveMeasurementsCommand = new Command(async (vm) => await SaveMeasurements().ConfigureAwait(false));

            IncreaseMeasurement = new Command<string>((bodyPart) => Measurement.IncreaseMeasurements(bodyPart));
            DecreaseMeasurement = new Command<string>((bodyPart) => Measurement.DecreaseMeasurement(bodyPart));
        }

        private async Task SaveMeasurements()
        {
            if (_newMeasurementObject)
            {
                // On this path BasicMeasurement is still null, so a fresh object is created before
                // the edited values are copied onto it.
                BasicMeasurement = new Measurement();

                BasicMeasurement.UpdateMeaseurements(Measurement);
                DatabaseManagerSingleton.Instance.Add(BasicMeasurement);
            }
            else
            {
                // Only existing entries get Date set to the current time here; the new-entry
                // branch does not touch Date.
                BasicMeasurement.Date = System.DateTime.Now;

                BasicMeasurement.UpdateMeaseurements(Measurement);
                DatabaseManagerSingleton.Instance.Update(BasicMeasurement);
            }

            // Sent before the modal closes, so subscribers get the saved object whether it was
            // inserted or updated.
            MessagingCenter.Send(BasicMeasurement, Constrant.UPDATE);
            await CloseModal().ConfigureAwait(false);
        }

        private async Task CloseModal()
        {
            await Navigation.PopModalAsync().ConfigureAwait(false);
        }
    }
}
