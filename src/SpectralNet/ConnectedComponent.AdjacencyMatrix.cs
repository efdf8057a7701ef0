/*
 * Builds a weighted adjacency matrix for the component's vertices and zeroes three per-vertex
 * arrays of the same size. Vertices are walked in the sorted key order of _vertices, so row and
 * column indices match each vertex's position there. A cell gets the edge weight only when the row
 * vertex lists the column vertex as connected, so a one-way link fills just one cell and unlinked
 * pairs read as zero.
 */
namespace SpectralNet
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Collections;
	using CenterSpace.NMath.Core;
	public partial class ConnectedComponent
	{
		private TraceContext _traceContext;
		public ConnectedComponent( TraceContext tc ) 
		{
			this._traceContext = tc;
			this._vertices = new SortedList();		
			this._minAvgPathLength = double.MaxValue;
			this._maxAvgPathLength = double.MinValue;
		}
    
		/// <summary>
		/// size must be at least the number of vertices, because vi and vj run up to that count.
		/// </summary>
		public void createAdjMatrix( int size )
		{
			_traceContext?.Write("ConnectedComponent.createAdjMatrix", "Beginning");

			this._adj = new SparseMatrix( size );    
			this.adjIVP = new double[ size ];
			this.lapIVP = new double[ size ];
			this.normLapIVP = new double[ size ];

			for (int i =0; i < size; i++)
			{
				this.adjIVP[ i ] = 0.0;
				this.lapIVP[ i ] = 0.0;
				this.normLapIVP[i] = 0;
			}

			// vi and vj are counted by hand because SortedList enumeration gives entries, not
			// indices.
			int vi = 0;
			foreach( DictionaryEntry ve in this._vertices )
			{
				Vertex v = (Vertex)ve.Value;
				ArrayList connectedTo = v.ConnectedTo;

				int vj = 0;
				foreach( DictionaryEntry ve2 in this._vertices )
				{
					Vertex v2 = (Vertex)ve2.Value;
					if( connectedTo.Contains( v2 ) )
					{
						this._adj.setValue( vi, vj, v.getEdgeWithVertex( v2 ).weight );
					}
					vj++;
				}
				vi++;
			}

			_traceContext?.Write("ConnectedComponent.createAdjMatrix", "Finished");
		}
	}
}
