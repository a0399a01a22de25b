/*
 * Accumulates per-body-part totals (exercises, series, load) for the statistics screen and
 * notifies bound views when one of its properties changes. Every property except ExerciseType goes
 * through SetValue, so changing ExerciseType raises no notification.
 */
using Elronix.Domain;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Elronix.ViewModels.Statistics
{
  public class BodyPartSummaryViewModel : INotifyPropertyChanged
  {
    public ExcerciseType ExerciseType { get; set; }

    private int _exercisesAmount;
    public int ExercisesAmount
    {
      get => _exercisesAmount;
      set => SetValue(ref _exercisesAmount, value);
    }

    private int _seriesAmount;
    public int SeriesAmount
    {
      get => _seriesAmount;
      set => SetValue(ref _seriesAmount, value);
    }

    private double _loadAmount;
    public double LoadAmount
    {
      get => _loadAmount;
      set => SetValue(ref _loadAmount, value);
    }

    private string _imageSource;
    public string ImageSource
    {
      get => _imageSource;
      set => SetValue(ref _imageSource, value);
    }

    private string _name;
    public string Name
    {
      get => _name;
      set => SetValue(ref _name, value);
    }

    /// <summary>
    /// Assigns and raises PropertyChanged only when the new value differs under the default
    /// equality comparer, so setting 5 over 5 is silent. The property name comes from the calling
    /// setter through CallerMemberName.
    /// </summary>
    protected void SetValue<T>(ref T privateField, T value, [CallerMemberName] string propertyName = "")
    {
      if (EqualityComparer<T>.Default.Equals(privateField, value))
        return;
      privateField = value;
      NotifyPropertyChanged(propertyName);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
