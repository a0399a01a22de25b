/*
 * Gives a Description looked up under a resource key in the current UI culture on every read; a
 * null or empty entry returns the key in double brackets, so "ABS" would show "[[ABS]]".
 */
using System.ComponentModel;
using System.Resources;
using Microsoft.AppCenter.Analytics;
namespace Elronix.Attributes
{
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {

        private readonly string _resourceKey;
        private readonly ResourceManager _resource;


		public LocalizedDescriptionAttribute(string resourceKey, System.Type resourceType)
        {
            _resource = new ResourceManager(resourceType);
            _resourceKey = resourceKey;

		}

		public override string Description
        {
            get
            {
                string displayName = _resource.GetString(_resourceKey);
                return string.IsNullOrEmpty(displayName) ? $"[[{_resourceKey}]]" : displayName;
            }
        }


	}
}
