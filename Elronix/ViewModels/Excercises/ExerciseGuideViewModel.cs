/*
 * Turns a tapped exercise category into a filtered list of cached, non-deleted exercises. It then
 * opens that list in a modal list page along with the chosen category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Elronix.Pages.Excercises;
using Xamarin.Forms;
using Excercise = Elronix.Domain.Excercise;
using ApplicationCache = Elronix.Data.ApplicationCache;

namespace Elronix.ViewModels.Excercises
{
	public class ExerciseGuideViewModel : BaseViewModel
	{
		public ICommand ChooseExcerciseCommand { get; set; }

		public ExerciseGuideViewModel(INavigation navigation) : base(navigation)
		{
			ChooseExcerciseCommand = new Command<Domain.ExcerciseType>(async (Domain.ExcerciseType excerciseType) =>
			{
				await ChooseExcercise(excerciseType).ConfigureAwait(false);
			});
		}

		private async Task ChooseExcercise(Domain.ExcerciseType excerciseType)
		{
			List<Excercise> exercises;
			// All keeps every non-deleted exercise and Own keeps only user-created ones. Any other
			// value is treated as a body part and matched against the exercise's Type.
			if (excerciseType == Domain.ExcerciseType.All)
			{
				exercises = ApplicationCache.Exercises.Where(e => !e.IsDeleted).ToList();
			}
			else if (excerciseType == Domain.ExcerciseType.Own)
			{
				exercises = ApplicationCache.Exercises.Where(e => !e.IsDeleted && e.IsOwn).ToList();
			}
			else
			{
				exercises = ApplicationCache.Exercises.Where(e => !e.IsDeleted && e.Type == excerciseType)
					.ToList();
			}

			await Navigation.PushModalAsync(new ExerciseListPage(exercises, excerciseType)).ConfigureAwait(false);
		}
	}
}
