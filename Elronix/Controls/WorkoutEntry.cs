/*
 * An Entry subclass declaring no members, so it matches Entry exactly.
 */
using Xamarin.Forms;

namespace Elronix.Controls
{
	public class WorkoutEntry : Entry
	{
	}
}
