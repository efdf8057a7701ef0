using System;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Stats;

class Program
{
  static void Main()
  {
    // Fit y = a + b*x to ten points and print the statistics of the slope b.
    double[] y = { 1.3, 2.8, 5.4, 6.5, 9.1, 11.2, 12.7, 15.0, 17.5, 18.6 };
    DoubleMatrix x = new DoubleMatrix(10, 1);
    DoubleVector obs = new DoubleVector(10);
    for (int i = 0; i < 10; i++) {
      x[i, 0] = i;
      obs[i] = y[i];
    }
    LinearRegression lr = new LinearRegression(x, obs, true);
    Console.WriteLine(new LinearRegressionParameter(lr, 1));

    FDistribution f = new FDistribution(5, 10);
    Console.WriteLine("{0}: pdf(2) = {1:F6}, cdf(2) = {2:F6}, icdf(0.95) = {3:F6}",
                      f, f.PDF(2.0), f.CDF(2.0), f.InverseCDF(0.95));
  }
}
