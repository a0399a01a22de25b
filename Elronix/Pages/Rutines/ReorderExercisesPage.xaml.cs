/*
 * Lets the user reorder a routine's exercises by dragging. The constructor hands the caller's
 * collection and the page's navigation to a view model. When a drag ends in a drop, the handler
 * passes the old and new positions to that view model's reorder command.
 */
using Elronix.ViewModels.Rutines;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Elronix.Pages.Rutines
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReorderExercisesPage : ContentPage
    {
        public ReorderExercisesPage(ObservableCollection<RutineExcerciseViewModel> exercises)
        {
            InitializeComponent();
            BindingContext = new ReorderExercisesViewModel(Navigation,exercises);
        }

		private async void listView_ItemDragging(object sender, Syncfusion.ListView.XForms.ItemDraggingEventArgs e)
		{
            ReorderExercisesViewModel vm = BindingContext as ReorderExercisesViewModel;
			if (e.Action == Syncfusion.ListView.XForms.DragAction.Drop)
			{
				// ConfigureAwait(true) resumes on the captured context, so the command runs on the
				// UI thread after the 100 ms pause.
				await Task.Delay(100).ConfigureAwait(true);
				var values = (e.OldIndex, e.NewIndex);
                if (vm.ReorderExerciseCommand.CanExecute(values))
                    vm.ReorderExerciseCommand.Execute(values);
			}
		}
	}
}
