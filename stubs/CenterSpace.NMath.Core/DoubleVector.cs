// Stand-in for CenterSpace.NMath.Core.DoubleVector (the numeric library is not served by any
// registry here): a dense vector with only the members that this project's files call.
namespace CenterSpace.NMath.Core
{
  using System;

  [Serializable]
  public class DoubleVector
  {
    private double[] data_;

    /// Creates a vector of n zeros.
    public DoubleVector(int n)
    {
      data_ = new double[n];
    }

    public double this[int i]
    {
      get { return data_[i]; }
      set { data_[i] = value; }
    }
  }
}
