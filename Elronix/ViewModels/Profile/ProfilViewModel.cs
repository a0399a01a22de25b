/*
 * Loads the Profile tab's state from the database when it is built, opens edit pages modally with
 * the current objects, and replaces its state when matching UPDATE messages arrive. Each edit
 * command builds a new page and view model from the current Profil, Measurement or Records, so an
 * edit always starts from what the tab shows. The subscriptions are keyed by the message's object
 * type and Constrant.UPDATE, and each assignment is posted to the main thread, so the new value
 * appears after the dispatcher runs and not during the send.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.Extensions;
using Elronix.Pages.Profil;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Elronix.ViewModels.Profile
{
    /// <summary>
    /// The Profile tab: the stored profile, the latest measurements and the personal records, kept
    /// up to date by the UPDATE messages that the edit pages and a finished workout send.
    /// </summary>
    public class ProfilViewModel : BaseViewModel
    {
        private Profil _profil;
        private Measurement _measurement;
        private ObservableCollection<RecordViewModel> _records;

        public Profil Profil
        {
            get => _profil;
            set
            {
                // The edit pages send back the object they were given, so the change is raised
                // even when the reference is the same.
                _profil = value;
                NotifyPropertyChanged();
                NotifyPropertyChanged(nameof(Goal));
                NotifyPropertyChanged(nameof(Experience));
            }
        }

        /// <summary>
        /// Null when no profile is stored.
        /// </summary>
        public string Goal => Profil?.Goal.GetDescription();

        public string Experience => Profil?.Experience.GetDescription();

        public Measurement Measurement
        {
            get => _measurement;
            set
            {
                // The setter raises the change every time, so a message carrying the same object
                // still refreshes bindings.
                _measurement = value;
                NotifyPropertyChanged();
            }
        }

        public ObservableCollection<RecordViewModel> Records
        {
            get => _records;
            set => SetValue(ref _records, value);
        }

        public ICommand EditProfileCommand { get; private set; }
        public ICommand EditMeasurementsCommand { get; private set; }
        public ICommand EditRecordsCommand { get; private set; }

        public ProfilViewModel(INavigation navigation) : base(navigation)
        {
            // FirstOrDefault gives null when no profile row exists.
            Profil = DatabaseManagerSingleton.Instance.GetAll<Profil>().FirstOrDefault();
            // The latest measurement by Date is shown; null when none is stored.
            Measurement = DatabaseManagerSingleton.Instance.GetAll<Measurement>().OrderBy(m => m.Date).LastOrDefault();
            // Each record is paired with the first exercise whose Name equals the record's name,
            // or with null when none matches.
            Records = new ObservableCollection<RecordViewModel>(DatabaseManagerSingleton.Instance.GetAll<Record>()
                .Select(r => new RecordViewModel(r, DatabaseManagerSingleton.Instance.GetAll<Excercise>(e => e.Name == r.Name).FirstOrDefault())));

            EditProfileCommand = new Command(async () => await Open(new EditProfilPage(new EditProfilViewModel(Navigation, Profil))).ConfigureAwait(false));
            EditMeasurementsCommand = new Command(async () => await Open(new EditMeasurementsPage(new EditMeasurementsViewModel(Navigation, Measurement))).ConfigureAwait(false));
            // The tab's own Records collection is handed to the editor, so changes the editor
            // makes to that collection show in the tab directly.
            EditRecordsCommand = new Command(async () => await Open(new EditRecordsPage(new EditRecordsViewModel(Navigation, Records))).ConfigureAwait(false));

            MessagingCenter.Subscribe<Profil>(this, Constrant.UPDATE, profil => Device.BeginInvokeOnMainThread(() => Profil = profil));
            MessagingCenter.Subscribe<Measurement>(this, Constrant.UPDATE, measurement => Device.BeginInvokeOnMainThread(() => Measurement = measurement));
            MessagingCenter.Subscribe<ObservableCollection<RecordViewModel>>(this, Constrant.UPDATE, records => Device.BeginInvokeOnMainThread(() => Records = records));
        }

        /// <summary>
        /// Edit pages are pushed modally on the tab's navigation.
        /// </summary>
        private Task Open(Page page) => Navigation.PushModalAsync(page);
    }
}
