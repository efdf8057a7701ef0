// Stand-in for CenterSpace.NMath.Core.DoubleList (the numeric library is not served by any
// registry here): a growable list of doubles with only the members that this project's files call.
namespace CenterSpace.NMath.Core
{
  using System;
  using System.Collections.Generic;

  [Serializable]
  public class DoubleList
  {
    private List<double> data_ = new List<double>();

    public int Count
    {
      get { return data_.Count; }
    }

    public double this[int i]
    {
      get { return data_[i]; }
    }

    public void Add(double d)
    {
      data_.Add(d);
    }

    /// Returns the elements in a new array.
    public double[] ToArray()
    {
      return data_.ToArray();
    }
  }
}
