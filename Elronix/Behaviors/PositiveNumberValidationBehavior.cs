/*
 * Keeps an attached Entry's text from being negative or carrying a leading zero by rewriting Text
 * whenever it changes.
 */
using System;
using Xamarin.Forms;

namespace Elronix.Behaviors
{
	/// <summary>
	/// https://learn.microsoft.com/en-us/xamarin/xamarin-forms/app-fundamentals/behaviors/creating?tabs=windows
	/// </summary>
	public class PositiveNumberValidationBehavior : Behavior<Entry>
	{
		protected override void OnAttachedTo(Entry entry)
		{
			if (entry != null)
			{
				entry.TextChanged += OnEntryTextChanged;
				base.OnAttachedTo(entry);
			}
		}

		protected override void OnDetachingFrom(Entry entry)
		{
			if (entry != null)
			{
				entry.TextChanged -= OnEntryTextChanged;
				base.OnDetachingFrom(entry);
			}
		}

		/// <summary>
		/// Setting Text raises TextChanged again, so edits cascade: "-5" becomes "0", and "007"
		/// becomes "07" and then "7"; an empty or null text is left alone.
		/// </summary>
		void OnEntryTextChanged(object sender, TextChangedEventArgs args)
		{
			if (!string.IsNullOrEmpty(args.NewTextValue))
			{
				if (args.NewTextValue.StartsWith("-", StringComparison.OrdinalIgnoreCase))
				{
					((Entry) sender).Text = "0";
				}

				if (args.NewTextValue.Length > 1 && args.NewTextValue.StartsWith("0", StringComparison.OrdinalIgnoreCase))
				{
					((Entry) sender).Text = args.NewTextValue.Substring(1);
				}
			}
		}
	}
}
