// Stand-in for CenterSpace.NMath.Core.DoubleMatrix (the numeric library is not served by any
// registry here): a dense matrix with only the members that this project's files call.
namespace CenterSpace.NMath.Core
{
  using System;

  [Serializable]
  public class DoubleMatrix
  {
    private double[,] data_;

    /// Creates a rows x cols matrix of zeros.
    public DoubleMatrix(int rows, int cols)
    {
      data_ = new double[rows, cols];
    }

    public int Rows
    {
      get { return data_.GetLength(0); }
    }

    public int Cols
    {
      get { return data_.GetLength(1); }
    }

    public double this[int row, int col]
    {
      get { return data_[row, col]; }
      set { data_[row, col] = value; }
    }

    /// Returns a new matrix that is the transpose of this one.
    public DoubleMatrix Transpose()
    {
      DoubleMatrix t = new DoubleMatrix(Cols, Rows);
      for (int i = 0; i < Rows; i++)
        for (int j = 0; j < Cols; j++)
          t.data_[j, i] = data_[i, j];
      return t;
    }
  }
}
