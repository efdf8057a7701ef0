namespace CenterSpace.NMath.Stats
{
  using CenterSpace.NMath.Core;
  using CenterSpace.NMath.Kernel;
  using CenterSpace.NMath.StatsKernel;

  using System;
  using System.Runtime.Serialization;

  /// Class for QR decomposition.
  [Serializable]
  internal class QRDecomp : ICloneable, ISerializable
  {
    private const string PivotingName = "Pivoting";
    private const string QRDecompName = "QRDecomp";
    private const string PivotIndiciesName = "PivotIndicies";
    private const string TauName = "Tau";

    //
    // Fields
    //

    // R is stored in the top diagonal of the matrix QR_.
    // Q is stored as a packed matrix in the lower left portion of QR,
    // the elements of tau_ give the scale multiplying each elementary
    // reflector (column of Q).
    private DoubleMatrix QR_;
    private bool pivoting_ = false;
    private DoubleVector tau_;
    private int[] jpvt_; // records permutation. Length is A.Cols
                         // jpvt[i] is the col of A that ended up
                         // storing the ith column of the factored matrix.
                         // Stored in tandum with R--ie, R =(QR)[1:m,1:m]

    // Data access members

    // Actual Q
    private DoubleMatrix Q_ = null;

    // Actual R
    private DoubleMatrix R_ = null;

    // Actual P
    private DoubleMatrix P_ = null;

    //
    // Factories
    //

    internal QRDecomp(DoubleMatrix A, bool pivot, int[] indicies)
    {
      pivoting_ = pivot;

      // Q and R are stored in the same matrix and are a type of upper triangle.
      tau_ = new DoubleVector(A.Cols < A.Rows ? A.Cols : A.Rows);
      QR_ = StatsFunctions.CopyOnlyReal(A);

      if( pivoting_ == true) 
      {
        // The caller's array is used directly, not copied, and is overwritten by the pivoted
        // factorization; its values also feed the pivot routine.
        jpvt_ = indicies;
      } 
      else 
      {
        jpvt_ = new int[A.Cols];
      }

      Factor(pivoting_);
    }
    // Produce a matrix with the correct dimensions,
    // to be filled in later.
    internal QRDecomp()
    {
    }

    internal QRDecomp(DoubleMatrix A) : this(A, false, new int[A.Cols])
    {
    }

    internal QRDecomp(SerializationInfo si, StreamingContext ctx)
    {
      QR_ = (DoubleMatrix)si.GetValue(QRDecompName, typeof(DoubleMatrix));
      pivoting_ = si.GetBoolean(PivotingName);
      jpvt_ = (int[])si.GetValue(PivotIndiciesName, typeof(int[]));
      tau_ = (DoubleVector)si.GetValue(TauName, typeof(DoubleVector));
    }

    //
    // Accessors (alphabetical)
    //

    internal int Rows { get { return QR_.Rows; } }
    internal int Cols { get { return QR_.Cols; } }

    // Pivot Matrix.
    internal DoubleMatrix P
    { 
      get 
      {
        if( P_ == null) 
        {
          P_ = new DoubleMatrix(Cols, Cols);

          if( pivoting_ )
          {
            for(int i = 0; i < jpvt_.Length; i++) 
            {
              // Column i of P has a single one at row jpvt_[i], so A*P lists the columns of A in
              // factored order.
              P_.Col(i)[jpvt_[i]] = 1.0;
            }
          } 
          else 
          {
            P_.Diagonal().Set(Slice.All, 1.0);
          }
        }

        return P_;
      }
    }

    // Q matrix.
    internal DoubleMatrix Q
    {
      get 
      {
        // A wide matrix still yields a square Q; only the first min(rows, cols) columns are
        // returned.
        int minRC = QR_.Rows < QR_.Cols ? QR_.Rows : QR_.Cols; // the width of R , Q will get this many cols.

        if (Q_ == null) 
        {
          // Q is built in a clone because GetQFromQR overwrites its input, and QR_ must keep the
          // packed reflectors for later products.
          Q_ = (DoubleMatrix)QR_.Clone();

          StatsDotNetBlas.GetQFromQR(Q_.Rows, minRC, tau_.Length,
            Q_.DataBlock, Q_.Rows, tau_.DataBlock);
        }

        // For wide matrices, Q is still square.
        return Q_[new Slice(0, Q_.Rows), new Slice(0, minRC)]; 
      }
    }

    // Upper triangular R matrix
    internal DoubleMatrix R
    { 
      get 
      {
        if (R_ == null) 
        {
        // For tall matrices, R is n_cols x n_cols
        // For short matrices, R is n_rows x n_cols

          int d;

          if(QR_.Rows >= QR_.Cols)
          {
            d = QR_.Cols;
            R_ = QR_[new Slice(0,QR_.Cols), new Slice(0, QR_.Cols)];
            // The slice would otherwise share storage with QR_, and clearing the lower part below
            // would wipe the packed Q.
            R_.DeepenThisCopy();
          } 
          else 
          {
            d = QR_.Rows;
            R_ = (DoubleMatrix)QR_.Clone();
          }

          Slice all = Slice.All;
          
          // Sub-diagonals 1 to d-1 hold the packed reflectors, not R, so they are zeroed.
          for(int i = 1; i < d; i++) 
          {
            R_.Diagonal(-1*i).Set(all, 0.0);
          }
        }

        return R_;
      }
    }

    // is pivoting performed or not
    internal bool Pivoting 
    {
      get { return pivoting_; }
    }

    // peform multiplication Px
    internal DoubleVector Px(DoubleVector x)
    {
      if ( x.Length != QR_.Cols ) 
      {
        throw new MismatchedSizeException( "Multiply by P in QR",
          QR_.Cols, QR_.Cols, x.Length );
      }

      DoubleVector result = new DoubleVector(x.Length);

      if (pivoting_ == true) 
      {
        for (int i = 0; i < result.Length; i++) 
        { 
          // Scatters x by the pivot record: entry i goes to row jpvt_[i], matching P built with a
          // one at (jpvt_[i], i).
          result[jpvt_[i]] = x[i];
        }
      } 
      else 
      {
        result[Slice.All] = x; // Make a deep copy.
      }

      return result;
    }

    // perform multiplication P'x
    internal DoubleVector PTx(DoubleVector x)
    {
      if ( x.Length != QR_.Cols ) 
      {
        throw new MismatchedSizeException( "Multiply by P transpose in QR",
          QR_.Cols, QR_.Cols, x.Length  );
      }

      DoubleVector result = new DoubleVector(x.Length);

      if (pivoting_ == true) 
      {
        for (int i = 0; i < result.Length; i++) 
        { 
          // Gathers with the same record, the inverse of Px; for jpvt_ = {2,0,1} and x = {a,b,c}
          // the result is {c,a,b}.
          result[i] = x[jpvt_[i]];
        }
      } 
      else 
      {
        result[Slice.All] = x; // Make a deep copy.
      }

      return result;
    }
      
    //
    // Multiplication types.
    //
    // QT = transpose of Q
    // M = matrix
    // v = vector
    // x = p x 1 matrix

    // multiply Q by matrix
    internal DoubleMatrix QM(DoubleMatrix M)
    {
      int minRC = QR_.Cols < QR_.Rows ? QR_.Cols : QR_.Rows;

      if( M.Rows != minRC )
      {
        throw new MismatchedSizeException( "Multiply by Q of QR",
          QR_.Rows, minRC, M.Rows, M.Cols );
      }

      DoubleMatrix newM = new DoubleMatrix(QR_.Rows, M.Cols);
      Slice r = new Slice(0, M.Rows);

      // M fills only the top minRC rows; the rows below stay zero, so applying the full Q gives
      // the thin Q times M.
      newM[r, Slice.All] = M;
      QM(newM, 'N');

      return newM;
    }

    // multiply QT by matrix
    internal DoubleMatrix QTM(DoubleMatrix M)
    {
      if( M.Rows != QR_.Rows )
      {
        throw new MismatchedSizeException( "Multiply by Q transpose of QR",
          QR_.Rows, QR_.Cols, M.Rows, M.Cols );
      }

      // M's space gets blown out internally
      int minRC = QR_.Rows < QR_.Cols ? QR_.Rows : QR_.Cols;

      DoubleMatrix newM = (DoubleMatrix)M.Clone(); 
      
      QM(newM, 'T');
      // Only the first min(rows, cols) rows of Q'M are kept; the remaining rows belong to the part
      // of Q outside the thin factor.
      return newM[new Slice(0, minRC), Slice.All];
    }

    // multiply Q by vector
    internal DoubleVector Qx(DoubleVector x) 
    {
      DoubleMatrix newX = new DoubleMatrix(x);
      return QM(newX).Col(0);
    }

    // multiply QT by vector
    internal DoubleVector QTx(DoubleVector x)
    {
      DoubleMatrix newX = new DoubleMatrix(x);
      return QTM(newX).Col(0);
    }

    // multiply R by vector
    internal DoubleVector Rx(DoubleVector x)
    {
      if( x.Length != Cols ) 
      {
        throw new MismatchedSizeException(
          "R from QR times a vector.", Rows, Cols, x.Length);
      }

      DoubleVector result;

      if (QR_.Cols <= QR_.Rows) 
      {
        result = (DoubleVector)x.Clone();
        char uplo = 'U';
        char trans = 'N';
        
        StatsDotNetBlas.TriangularProduct(
          (sbyte)uplo, (sbyte)trans,
          QR_.Cols,
          QR_.DataBlock, QR_.Rows,
          result.DataBlock, result.Stride);
      } 
      else 
      {
        result = new DoubleVector(Rows);
        
        int j = 0;
        Range r = new Range(0, 0);

        for(int i = 0; i < result.Length; i++)
        {
          // Row i of a wide R is zero left of the diagonal, so only columns i to the end enter the
          // dot product.
          r.Set(j, Position.End, 1);
          result[i] = NMathFunctions.Dot(QR_.Row(i)[r], x[r]);
          j++;
        }
      }

      return result;
    }

    // multiply RT by vector
    internal DoubleVector RTx(DoubleVector x)
    {
      // The length of x must be the smaller dimension of A=QR
      if( x.Length != (QR_.Rows < QR_.Cols ? QR_.Rows : QR_.Cols) ) 
      {
        throw new MismatchedSizeException("R transpose from QR times a " + 
          "vector.", Rows, Cols, x.Length);
      }

      DoubleVector result;

      // Upper triangular product
      if (QR_.Cols <= QR_.Rows) 
      {
        result = (DoubleVector)x.Clone();
        char uplo = 'U';
        char trans = 'T';
        
        StatsDotNetBlas.TriangularProduct(
          (sbyte)uplo, (sbyte)trans,
          QR_.Cols,
          QR_.DataBlock, QR_.Rows,
          result.DataBlock, result.Stride);
      } 
      else 
      {
        // Transposing R makes it lower triangular.
        DoubleMatrix TQR = QR_.Transpose();

        result = new DoubleVector(TQR.Rows);
        
        int j = 0;
        Range r = new Range(0, 0);

        for(int i = 0; i < result.Length; i++)
        {
          // Row i of R' is zero right of the diagonal; j stops at the last column of TQR so the
          // range never runs past the vector.
          r.Set(0, j, 1);
          result[i] = NMathFunctions.Dot(TQR.Row(i)[r], x[r]);

          if ( j < TQR.Cols - 1) 
          {
            j++;
          }
        }
      }

      return result;
    }

    // multiply RInv by vector 
    internal DoubleVector RInvx(DoubleVector x)
    {
      // A wide factor has a non-square R, so no inverse is attempted.
      if ( QR_.Rows < QR_.Cols ) 
      {
        throw new SingularMatrixException( "QR Decomposition is singular." );
      }

      return RInvx(x, 'N');
    }

    // multiply RT Inverse by vector
    internal DoubleVector RTInvx(DoubleVector x)
    {
      if ( QR_.Rows < QR_.Cols ) 
      {
        throw new SingularMatrixException( "QR Decomposition is singular." );
      }

      return RInvx(x, 'T');
    }

    // Diagonal elements of R
    internal DoubleVector RDiagonal() 
    { 
      return (DoubleVector)QR_.Diagonal().Clone();
    }

    // sets up a new QR decomp with pivoting for the given matrix.
    internal void Factor(DoubleMatrix A)
    {
      pivoting_ = true;
      jpvt_ = new int[A.Cols];

      // clean up, matrix is changing.
      Q_ = null;
      // The cached Q, R and P come from the old matrix and are rebuilt lazily on next access.
      R_ = null;
      P_ = null;

      tau_ = new DoubleVector(A.Cols < A.Rows ? A.Cols : A.Rows);
      QR_ = StatsFunctions.CopyOnlyReal(A);

      Factor(pivoting_);
    }

    public object Clone()
    {
      // The cached Q, R and P are not copied; the clone rebuilds them on demand.
      QRDecomp that = new QRDecomp();
  
      that.pivoting_ = pivoting_;
      that.QR_ = (DoubleMatrix)QR_.Clone();
      that.jpvt_ = (int[])jpvt_.Clone();
      that.tau_ = (DoubleVector)tau_.Clone();
      return that;
    }

    // 
    // Serialization
    //

    public void GetObjectData(SerializationInfo si,  
      StreamingContext ctx)
    {
      si.AddValue(PivotingName, pivoting_);
      si.AddValue(QRDecompName, QR_, typeof(DoubleMatrix));
      si.AddValue(PivotIndiciesName, jpvt_, typeof(int[]));
      si.AddValue(TauName, tau_, typeof(DoubleVector));
    }
    
    ///
    /// Helpers ...
    ///

    internal DoubleMatrix RInv()
    {
      if ( QR_.Rows < QR_.Cols ) 
      {
        throw new SingularMatrixException( "QR Decomposition is singular." );
      }

      char uplo = 'U';
      char trans = 'N';

      int minRC = QR_.Rows > QR_.Cols ? QR_.Cols : QR_.Rows;

      DoubleMatrix result = new DoubleMatrix(minRC, minRC);
      result.Diagonal().Set(Slice.All, 1.0);

      DotNetBlas.SolveTriSystem((sbyte)uplo, (sbyte)trans,
        result.Rows, result.Cols,
        QR_.DataBlock, QR_.Rows,
        result.DataBlock, result.Rows);

      return result;
    }

    
    // Multiplies vector by upper traingular R inverse, since 
    // the inverse is not stored--it would be quite wasteful.
    // This calls a triangular linear solve, which should be ok
    // in terms of speed.
    private DoubleVector RInvx(DoubleVector x, char transa)
    {
      if ( QR_.Rows < QR_.Cols ) 
      {
        throw new SingularMatrixException( "QR Decomposition is singular.");
      }

      if( x.Length != QR_.Cols ) 
      {
        throw new MismatchedSizeException( "Multiply by R inverse",
          QR_.Rows, QR_.Cols, x.Length);
      }

      char uplo = 'U';
      
      // The triangular solve works in place, so it runs on a copy to leave x unchanged.
      DoubleVector result = (DoubleVector)x.Clone();

      DotNetBlas.SolveTriSystem((sbyte)uplo, (sbyte)transa,
        result.Length, 1,
        QR_.DataBlock, QR_.Rows,
        result.DataBlock, result.Length);

      return result;
    }

  // multiplies Q or QT's by a matrix,
  // trans = 'T' then by the transpose of Q
    private void QM(DoubleMatrix M, char trans)
    {
      char side = 'L'; // multiply by Q, Q-1 on the left.

      StatsDotNetBlas.MultiplyByQFromQR(
        (sbyte)side, (sbyte)trans,              
        M.Rows, M.Cols, tau_.Length,
        QR_.DataBlock, QR_.Rows,
        tau_.DataBlock,
        M.DataBlock, M.Rows);
    }

    internal void Factor(bool pivot)
    {
      int info;

      if ( pivot ) 
      {
        info = StatsDotNetBlas.QRDecompWithPivoting (
          QR_.Rows, QR_.Cols, 
          QR_.DataBlock, QR_.Rows, 
          jpvt_, 
          tau_.DataBlock);
      } 
      else 
      {
        info = StatsDotNetBlas.QRDecomp(
          QR_.Rows, QR_.Cols, 
          QR_.DataBlock, QR_.Rows, 
          tau_.DataBlock);
      }
    }
  }

  /// <summary> Maintains strings in a linear array.</summary>
  /// <remarks>
  /// <para>It is designed to reduce the amount of object allocations by
  /// storing strings as a single character array instead of as individual
  /// strings.   Intended to be used internally.
  /// </para>
  /// </remarks>
  [Serializable]
  internal class Rope
  {
    private char[] rope;
    private int[] lengthArray;

    internal Rope(string[] sArray) 
    {
      lengthArray = new int[sArray.Length];

      for(int i = 0; i < sArray.Length; i++)  
      {
        lengthArray[i] = sArray[i].Length;
      }

      // All strings go end to end in one array; lengthArray holds the boundaries, so ToArray must
      // walk the entries in the same order.
      rope = new char[IntArray.Sum(lengthArray)];

      int z = 0;
      for(int i = 0; i < sArray.Length; i++) 
      {
        int len = lengthArray[i];
        // A null entry in sArray throws while the lengths are read, before this copy is reached.
        sArray[i].CopyTo(0, rope, z, len);
        z += len;
      }
    }

    internal string[] ToArray()
    {
      int z = 0;
      string[] ret = new string[lengthArray.Length];
      for(int i =0; i < lengthArray.Length; i++)
      {
        int l = lengthArray[i];
        ret[i] = new string(rope, z, l);
        z += l;
      }
      return ret;
    }
  }
}
