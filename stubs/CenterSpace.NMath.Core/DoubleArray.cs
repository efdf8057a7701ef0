// Stand-in for CenterSpace.NMath.Core.DoubleArray (the numeric library is not served by any
// registry here): static helpers on double[] with only the members that this project's files call.
namespace CenterSpace.NMath.Core
{
  using System;

  public class DoubleArray
  {
    /// True when the elements are in ascending order.
    public static bool IsSorted(double[] a)
    {
      for (int i = 1; i < a.Length; i++)
        if (a[i] < a[i - 1])
          return false;
      return true;
    }

    /// Returns a new array holding the same elements.
    public static double[] Copy(double[] a)
    {
      return (double[])a.Clone();
    }
  }
}
