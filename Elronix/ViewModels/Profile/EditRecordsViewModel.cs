/*
 * Backs a modal for editing personal records. The records are RecordViewModels in an
 * ObservableCollection that is kept by reference, so edits also appear in the caller's collection.
 * Adding opens AddRecordPage, and the new record comes back through an AddRecord message, which
 * appends it unless its exercise is already listed. The plus and minus commands step each Result
 * text by one within limits. Removal asks for confirmation, then deletes from the database and
 * from the list. Saving writes every Result to its stored Record, sends the collection under
 * UPDATE and closes the modal.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.Extensions;
using Elronix.Helpers;
using Elronix.Pages.Profil;
using Elronix.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Elronix.ViewModels.Profile
{
    public class EditRecordsViewModel : BaseViewModel
    {
        private ObservableCollection<RecordViewModel> _recordsList;
        public ObservableCollection<RecordViewModel> RecordsList
        {
            get => _recordsList;
            set => SetValue(ref _recordsList, value);
        }

        public ICommand CloseModalCommand { get; private set; }
        public ICommand AddRecordCommand { get; private set; }
        public ICommand SaveRecordsCommand { get; private set; }

        public ICommand DecreaseRecordCommand { get; private set; }
        public ICommand IncreaseRecordCommand { get; private set; }
        public ICommand RemoveRecordCommand { get; private set; }

        public EditRecordsViewModel(INavigation navigation, ObservableCollection<RecordViewModel> recordsList) : base(navigation)
        {
            RecordsList = recordsList;

            CloseModalCommand = new Command(async (vm) => await CloseModal().ConfigureAwait(false));
            AddRecordCommand = new Command(async (record) => await AddRecord().ConfigureAwait(false));
            SaveRecordsCommand = new Command(async (vm) => await SaveRecords().ConfigureAwait(false));

            DecreaseRecordCommand = new Command<RecordViewModel>((record) => DecreaseRecords(record));
            IncreaseRecordCommand = new Command<RecordViewModel>((record) => IncreaseRecord(record));
            RemoveRecordCommand = new Command<RecordViewModel>(async (record) => await RemoveRecords(record).ConfigureAwait(false));

            // The handler runs for each AddRecord message sent with a Record as sender and an
            // Excercise as argument. The list change is posted to the main thread because
            // RecordsList is bound to the UI.
            MessagingCenter.Subscribe<Record, Excercise>(this, Constrant.AddRecord, (record, excercise) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    RecordViewModel recordToAdd = new RecordViewModel(record, excercise);
                    // Duplicates are matched by ExcerciseName, and a second record for the same
                    // exercise is dropped without notice.
                    RecordViewModel currentRecord = RecordsList.FirstOrDefault(x => x.ExcerciseName == recordToAdd.ExcerciseName);
                    if (currentRecord == null)
                    {
                        RecordsList.Add(recordToAdd);
                    }
                });
            });
        }
        private async Task CloseModal()
        {
            await Navigation.PopModalAsync().ConfigureAwait(false);
        }
        private async Task AddRecord()
        {
            // The descriptions of the records already listed are collected and handed to
            // AddRecordViewModel for the add page.
            List<string> currentRecordList = new List<string>();
            foreach (RecordViewModel item in RecordsList)
            {
                currentRecordList.Add(item.Name.GetDescription());
            }

            AddRecordViewModel addRecordViewModel = new AddRecordViewModel(Navigation, currentRecordList);
            await Navigation.PushModalAsync(new AddRecordPage(addRecordViewModel)).ConfigureAwait(false);
        }
        /// <summary>
        /// Result is text, so it is parsed, stepped and written back in invariant culture. For
        /// example, "5" becomes "4" and "1" stays "1", but "1.5" passes the check and becomes
        /// "0.5".
        /// </summary>
        private static void DecreaseRecords(RecordViewModel record)
        {
            if (WeightValueToDoubleConverter.ConvertToDouble(record.Result) > 1)
            {
                double d = WeightValueToDoubleConverter.ConvertToDouble(record.Result);
                record.Result = (--d).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// The upper limit works like the lower one. For example, "998" becomes "999" and "999"
        /// stays, while "998.5" becomes "999.5".
        /// </summary>
        private static void IncreaseRecord(RecordViewModel record)
        {
            if (WeightValueToDoubleConverter.ConvertToDouble(record.Result) < 999)
            {
                double d = WeightValueToDoubleConverter.ConvertToDouble(record.Result);
                record.Result = (++d).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        private async Task RemoveRecords(RecordViewModel record)
        {
            // Nothing happens unless the user confirms; answering No leaves both the database and
            // the list unchanged.
            if (await Application.Current.MainPage.DisplayAlert(AppResources.CommunicationDeleteTitle, AppResources.CommunicationDeleteRecordQuestion, AppResources.CommunicationYes, AppResources.CommunicationNo).ConfigureAwait(false))
            {
                // The stored record is looked up by Id. If none is found, nothing is deleted and
                // the row stays in the list.
                Record recordToDelete = DatabaseManagerSingleton.Instance.GetRecord(record.Id);
                if (recordToDelete != null)
                {
                    try
                    {
                        DatabaseManagerSingleton.Instance.Delete(recordToDelete);
                        // The row is removed from the list only after Delete returns without
                        // throwing. On an InvalidOperationException the error is reported and the
                        // row stays.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            RecordsList.Remove(record);
                        });
                    }
                    catch (InvalidOperationException ex)
                    {
                        AnatylicsHelper.InformAboutError(ex.Message, ex.InnerException?.Message, "edit-record-Remo");
                    }
                }
            }
        }
        private async Task SaveRecords()
        {
            // Each record is saved separately. An InvalidOperationException on one is reported
            // with the "edit-record-Save" tag, and the loop goes on with the rest.
            foreach (RecordViewModel recordVM in RecordsList)
            {
                try
                {
                    Record record = DatabaseManagerSingleton.Instance.Get<Record>(recordVM.Id);
                    record.Result = WeightValueToDoubleConverter.ConvertToDouble(recordVM.Result);
                    DatabaseManagerSingleton.Instance.Update(record);
                }
                catch (InvalidOperationException ex)
                {
                    AnatylicsHelper.InformAboutError(ex.Message, ex.InnerException?.Message, "edit-record-Save");
                }
            }
            // The whole collection is sent under UPDATE even when some saves failed, and the modal
            // then closes.
            MessagingCenter.Send(RecordsList, Constrant.UPDATE);
            await CloseModal().ConfigureAwait(false);
        }
    }
}
