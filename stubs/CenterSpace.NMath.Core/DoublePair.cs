// Stand-in for CenterSpace.NMath.Core.DoublePair (the numeric library is not served by any
// registry here): an ordered pair of doubles with only the members that this project's files call.
namespace CenterSpace.NMath.Core
{
  using System;

  [Serializable]
  public struct DoublePair
  {
    private double first_;
    private double second_;

    public DoublePair(double first, double second)
    {
      first_ = first;
      second_ = second;
    }

    public double First
    {
      get { return first_; }
    }

    public double Second
    {
      get { return second_; }
    }
  }
}
