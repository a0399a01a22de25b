/*
 * Backs the profile-editing modal. Goal and experience enums are shown to the user as their
 * description strings. The chosen string is mapped back to the enum on save by matching
 * descriptions. Weight is edited as invariant-culture text and parsed back with
 * WeightValueToDoubleConverter. Saving also rebuilds a feet-and-inches height string, updates the
 * database, sends the profile under UPDATE and closes the modal.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.Extensions;
using Elronix.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Elronix.ViewModels.Profile
{
	public class EditProfilViewModel : BaseViewModel
    {
		private Domain.Profil _profil;
		public Domain.Profil Profil
		{
			get => _profil;
			set => SetValue(ref _profil, value);
		}

		private string _weight;
		public string Weight
		{
			get => _weight;
			set => SetValue(ref _weight, value);
		}

		public List<string> Goals { get; set; }
		public List<string> ExperienceLevels { get; set; }
		public string SelectedGoal { get; set; }
		public string SelectedExperience { get; set; }

		public ICommand CloseModalCommand { get; private set; }
		public ICommand SaveProfileCommand { get; private set; }

		public EditProfilViewModel(INavigation navigation, Domain.Profil profil) : base(navigation)
		{
			Profil = profil;

            if (Profil != null)
            {
				// InvariantCulture keeps a dot as the decimal separator whatever the device
				// locale, so the converter reads it back the same way. When profil is null, Weight
				// and both selections stay null.
				Weight = Profil.Weight.ToString(System.Globalization.CultureInfo.InvariantCulture);
				SelectedGoal = Profil.Goal.GetDescription();
				SelectedExperience = Profil.Experience.GetDescription();
			}

			CloseModalCommand = new Command(async (vm) => await CloseModal().ConfigureAwait(false));
			SaveProfileCommand = new Command(async (vm) => await SaveProfil().ConfigureAwait(false));

			AddGoalsToList();
			AddExperienceToList();
		}

        private async Task SaveProfil()
        {
			// Every enum value is checked. If no description equals SelectedGoal, Profil.Goal
			// keeps its old value. If two values share a description, the last one wins.
			foreach (Goal selectedGoal in (Goal[])Enum.GetValues(typeof(Goal)))
			{
				if (selectedGoal.GetDescription() == SelectedGoal)
				{
					Profil.Goal = selectedGoal;
				}
			}

			foreach (Experience experience in (Experience[])Enum.GetValues(typeof(Experience)))
			{
				if (experience.GetDescription() == SelectedExperience)
				{
					Profil.Experience = experience;
				}
			}

			// Height is treated as centimetres. For example, 180 gives feets = (int)(180/30.48) =
			// 5, and inches = (int)(27.6/2.54) = 10, producing "5'10". A height of zero or below
			// leaves FeetHeight unchanged.
			if (Profil.Height > 0)
			{
				var feets = (int)(Profil.Height / 30.48);
				var inches = (int)((Profil.Height - (feets * 30.48)) / 2.54);
				Profil.FeetHeight = string.Format("{0}'{1}", feets, inches);
			}

			Profil.Weight = WeightValueToDoubleConverter.ConvertToDouble(Weight);
			DatabaseManagerSingleton.Instance.Update(Profil);
			MessagingCenter.Send(Profil, Constrant.UPDATE);
			await CloseModal().ConfigureAwait(false);
		}

        private async Task CloseModal()
		{
			// Popping is skipped when the modal stack is empty, so closing does nothing in that
			// case.
			if (Navigation.ModalStack.Count > 0)
            {
                await Navigation.PopModalAsync().ConfigureAwait(false);
            }
		}

		/// <summary>
		/// Enum.GetValues returns values ordered by their underlying number, so the picker lists
		/// them in that order.
		/// </summary>
		private void AddGoalsToList()
		{
			Goals = new List<string>();
			foreach (Goal goal in (Goal[])Enum.GetValues(typeof(Goal)))
			{
				string goalName = goal.GetDescription();
				Goals.Add(goalName);
			}
		}

		private void AddExperienceToList()
		{
			ExperienceLevels = new List<string>();
			foreach (Experience exp in (Experience[])Enum.GetValues(typeof(Experience)))
			{
				string experienceName = exp.GetDescription();
				ExperienceLevels.Add(experienceName);
			}
		}
	}
}
