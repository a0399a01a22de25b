/*
 * Gives a Description read from resources under a key in the culture from
 * LanguageHelper.GetExerciseCulture, not the UI culture; a missing or empty entry for key "Bench"
 * returns "[[Bench]]".
 */
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using Elronix.Helpers;
using Microsoft.AppCenter.Analytics;
namespace Elronix.Attributes
{
    public class ExerciseDescriptionAttribute : DescriptionAttribute
    {

        private readonly string _resourceKey;
        private readonly ResourceManager _resource;
        private readonly CultureInfo _currentExerciseCulture;


		public ExerciseDescriptionAttribute(string resourceKey, System.Type resourceType)
        {
            _resource = new ResourceManager(resourceType);
            _resourceKey = resourceKey;
            // The culture is read once here, so an instance keeps whatever exercise culture was in
            // force when it was constructed.
            _currentExerciseCulture = LanguageHelper.GetExerciseCulture();
        }

		public override string Description
        {
            get
            {
                string displayName = _resource.GetString(_resourceKey, _currentExerciseCulture);
                return string.IsNullOrEmpty(displayName) ? $"[[{_resourceKey}]]" : displayName;
            }
        }


	}
}
