namespace SpectralNet
{
	using System.Collections;

	// There are a variety of ways to implement sparse matrices.
	// This way might be wasteful, but easy to implement and intuitive.
	// Here, a Matrix is an array of SortedLists, one per row.  Each entry in
	// a row's SortedList is a key/value pair: the key is the column index
	// and the value is the value in the matrix.

	public class SparseMatrix 
	{
		private SortedList[]	adj;

		/// <summary>
		/// Cells never set read as 0, so a stored 0 and an absent entry look the same.
		/// </summary>
		public double getValue(int i, int j)
		{
			if( this.adj[ i ].ContainsKey( j ) )
			{
				return (double)this.adj[ i ][ j ];
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// The row index must be below the size given to the constructor, or the array access
		/// throws.
		/// </summary>
		public void setValue( int i, int j, double value )
		{
			if( this.adj[ i ].ContainsKey( j ) )
			{
				this.adj[ i ][ j ] = value;
			}	
			else
			{
				this.adj[ i ].Add( j, value );
			}
		}

		public SparseMatrix( int size )
		{
			this.adj = new SortedList[ size ];

			for( int i=0; i<size; i++ )
			{
				this.adj[ i ] = new SortedList();
			}
		}
	}
}
