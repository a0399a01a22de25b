/*
 * Edits an existing exercise. The constructor copies the exercise's flags, display name and body
 * part into the inherited editing fields. The save command checks those fields, writes them back
 * to the database and the application cache, broadcasts the change, updates the caller's list of
 * exercise rows and then closes the modal. The list passed in is the collection the calling screen
 * shows, so changes made to it appear there directly.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Extensions;
using Elronix.Pages.Excercises;
using Elronix.ViewModels.Excercises;
using Elronix.ViewModels.Shared;
using Xamarin.Forms;
using ApplicationCache = Elronix.Data.ApplicationCache;

namespace Elronix.ViewModels.Excercises
{
	public class EditExcerciseViewModel : OwnExcerciseViewModel
	{
		/// <summary>
		/// Holds the type the exercise had when it was loaded. After saving it is compared with the
		/// new type to tell whether the exercise moved to another body part.
		/// </summary>
		private readonly Domain.ExcerciseType _previousType;

		public ICommand SaveChangesCommand { get; private set; }

		public int ExerciseId { get; set; }

		public EditExcerciseViewModel(INavigation navigation, Excercise excercise, ObservableCollection<ExcerciseDetailsViewModel> exercisesDetailsList) : base(navigation)
		{
			SaveChangesCommand = new Command(async () =>
			{
				await SaveChanges(exercisesDetailsList).ConfigureAwait(false);
			});

			if (excercise != null)
			{
				ExerciseId = excercise.Id;
				HasRepeats = excercise.HasRepeats;
				HasWeight = excercise.HasWeight;

				// Own exercises show their user-given name, and built-in ones show the description
				// of their name value.
				Name = excercise.IsOwn ? excercise.OwnName : excercise.Name.GetDescription();
				_previousType = excercise.Type;

				// All and Own are list filters, not body parts, so SelectedBodyPart is not set
				// here for them.
				if (excercise.Type != Domain.ExcerciseType.All && excercise.Type != Domain.ExcerciseType.Own)
				{
					SelectedBodyPart = excercise.Type.GetDescription();
				}
			}
		}

		private async Task SaveChanges(ObservableCollection<ExcerciseDetailsViewModel> exercisesDetailsList)
		{
			ExerciseAlreadyExistError = false;
			ShowErrorInformation = false;

			// The name must be unique among own, non-deleted exercises other than this one. This
			// check runs before the empty-field check, so a duplicate is reported even when other
			// fields are also missing.
			var ownExcerciseByName = DatabaseManagerSingleton.Instance
				.GetAll<Excercise>(e => e.IsOwn && e.OwnName == Name && e.Id != ExerciseId && !e.IsDeleted).FirstOrDefault();

			if (ownExcerciseByName != null)
			{
				ExerciseAlreadyExistError = true;
				return;
			}

			if (string.IsNullOrEmpty(Name) || string.IsNullOrEmpty(SelectedBodyPart) || (!HasWeight && !HasRepeats))
			{
				ShowErrorInformation = true;
				return;
			}

			var existingExercise = DatabaseManagerSingleton.Instance.Get<Excercise>(ExerciseId);
			if (existingExercise != null)
			{
				// A timed exercise may not have both repeats and weight. In that case the generic
				// error is shown and nothing is saved.
				if (HasRepeats && HasWeight && existingExercise.HasTime)
				{
					ShowErrorInformation = true;
					return;
				}

				// Saving always marks the exercise as own, built-in ones included. The database is
				// written first, then the cache, then the message is sent.
				existingExercise.OwnName = Name;
				existingExercise.IsOwn = true;
				existingExercise.HasRepeats = HasRepeats;
				existingExercise.HasWeight = HasWeight;
				existingExercise.Type = GetExerciseType();
				DatabaseManagerSingleton.Instance.Update(existingExercise);
				ApplicationCache.UpdateExercise(existingExercise);
				MessagingCenter.Send(existingExercise, Constrant.UpdateOwnExercise);

				var singleExerciseDetails = exercisesDetailsList.FirstOrDefault(e => e.ExerciseId == existingExercise.Id);
				// After a type change the exercise no longer belongs in the list of its old body
				// part, which also holds built-in exercises, so it is removed; the Own list keeps
				// it. Otherwise only its shown name is updated.
				if (_previousType != existingExercise.Type && singleExerciseDetails != null && exercisesDetailsList.Any(e => !e.IsOwn))
				{
					exercisesDetailsList.Remove(singleExerciseDetails);
				}
				else if (singleExerciseDetails != null)
				{
					singleExerciseDetails.Name = Name;
				}
			}

			// This is also reached when no stored exercise matches ExerciseId, and the modal then
			// closes with nothing saved.
			await CloseModal().ConfigureAwait(false);
		}
	}
}
