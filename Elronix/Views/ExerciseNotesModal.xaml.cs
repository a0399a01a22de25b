using System;
using Elronix.ViewModels.Excercises;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace Elronix.Views
{
    /// <summary>
    /// Popup with one exercise's notes: read-only in the workout details, editable in training.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExerciseNotesModal : PopupPage
    {
        public ExerciseNotesModal(ExerciseNoteViewModel exerciseNoteViewModel)
        {
            InitializeComponent();
            BindingContext = exerciseNoteViewModel;
        }

        private async void Close_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopAllPopupAsync().ConfigureAwait(false);
        }
    }
}
