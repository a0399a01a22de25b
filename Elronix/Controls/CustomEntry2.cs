/*
 * A second member-less Entry subclass, identical in behavior to Entry.
 */
using Xamarin.Forms;

namespace Elronix.Controls
{
	public class CustomEntry2 : Entry
	{
	}
}
