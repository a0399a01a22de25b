/*
 * Holds one labelled number for a statistics list, set once through the public constructor.
 */
namespace Elronix.ViewModels.Statistics
{
  public class BasicStatsViewModel
  {
    public string Name { get; set; }
    public double Value { get; set; }

    private BasicStatsViewModel() { }

    public BasicStatsViewModel(string name, double value)
    {
      Name = name;
      Value = value;
    }
  }
}
