/*
 * A Picker subclass with no members; it behaves as Picker.
 */
using Xamarin.Forms;

namespace Elronix.Controls
{
	public class UpgradedPicker : Picker
	{
	}
}
