namespace SpectralNET
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Collections;
	using CenterSpace.NMath.Core;
	public partial class ConnectedComponent
	{
		/// <summary>
		/// Row and column i of this matrix is the i-th vertex in key order of _vertices, which is
		/// the same index used by _shortestPath and the IVP arrays.
		/// </summary>
		private SparseMatrix	_adj;
		private SortedList		_vertices;
		private ChemGraph		_graph;
		private double[,]		_shortestPath;
		private double			_avgDiameter;
		private string _laplacianGraphLocation;
		private double _minAvgPathLength;
		private double _maxAvgPathLength;
		public DoubleVector	adjEigens;
		public DoubleVector	lapEigens;
		public DoubleVector	normLapEigens;
		public double[]	adjIVP;
		public double[]	lapIVP;
		public double[]	normLapIVP;
		public DoubleMatrix adjEigenvectors;
		public DoubleMatrix lapEigenvectors;
		public DoubleMatrix normLapEigenvectors;
		public string LaplacianGraphLocation
		{
			get
			{
				return _laplacianGraphLocation;
			}
			set
			{
				_laplacianGraphLocation = value;
			}
		}
		public double MinAveragePathLength
		{
			get
			{
				return _minAvgPathLength;
			}

			set
			{
				_minAvgPathLength = value;
			}
		}
		public double MaxAveragePathLength
		{
			get
			{
				return _maxAvgPathLength;
			}

			set
			{
				_maxAvgPathLength = value;
			}
		}
		public double AverageDiameter
		{
			get
			{
				return this._avgDiameter;
			}
		}
		public SparseMatrix adj
		{
			get
			{
				return this._adj;
			}
		}
		public ChemGraph Graph
		{
			get
			{
				return this._graph;
			}

			set
			{
				this._graph = value;
			}
		}
		public SortedList Vertices
		{
			get
			{
				return this._vertices;
			}
		}
		public int NumVertices
		{
			get
			{
				return this._vertices.Count;
			}
		}
		public ArrayList Edges
		{
			get
			{
				ArrayList edgeList = new ArrayList();
				// Each edge is assigned to a component by its v1 endpoint only.
				foreach ( Edge e in Graph.Edges)
				{
					if (e.v1.ConnectedComponent == this)
					{
						edgeList.Add(e);
					}
				}
				return edgeList;
			}
		}
		public double	order = 10;
		public double	FermiX = 0;
		private TraceContext _traceContext;
		public ConnectedComponent( TraceContext tc ) 
		{
			this._traceContext = tc;
			this._vertices = new SortedList();		
			// Start at the opposite extremes so the first vertex's average distance sets both;
			// with path lengths off they stay at these extremes.
			this._minAvgPathLength = double.MaxValue;
			this._maxAvgPathLength = double.MinValue;
		}
    
		/// <summary>
		/// For an empty component this returns double.MaxValue, and MaxDegree returns
		/// double.MinValue.
		/// </summary>
		public double MinDegree
		{
			get
			{
				double minDegree = double.MaxValue;
				foreach (DictionaryEntry ve in this._vertices)
				{
					if(((Vertex) ve.Value).Degree < minDegree)
					{
						minDegree =((Vertex) ve.Value).Degree;
					}
				}
        
				return minDegree;
			}
		}

		public double MaxDegree
		{
			get
			{
				double maxDegree = double.MinValue;
				foreach (DictionaryEntry ve in this._vertices)
				{
					if(((Vertex) ve.Value).Degree > maxDegree)
					{
						maxDegree =((Vertex) ve.Value).Degree;
					}
				}
        
				return maxDegree;
			}
		}

		/// <summary>
		/// The vertex ID is the SortedList key, so adding an ID twice throws, and the ID order
		/// fixes the vertex's matrix index.
		/// </summary>
		public void addVertex( Vertex v )    
		{
			this._vertices.Add( v.ID, v );
			v.ConnectedComponent = this;
		}
 
		/// <summary>
		/// The size should equal NumVertices, because vi and vj run over this component's vertices
		/// in key order; edges to vertices outside it are never stored.
		/// </summary>
		public void createAdjMatrix( int size )
		{
			_traceContext.Write("ConnectedComponent.createAdjMatrix", "Beginning");

			this._adj = new SparseMatrix( size );    
			this.adjIVP = new double[ size ];
			this.lapIVP = new double[ size ];
			this.normLapIVP = new double[ size ];

			for (int i =0; i < size; i++)
			{
				this.adjIVP[ i ] = (double)0.0;
				this.lapIVP[ i ] = (double)0.0;
				this.normLapIVP[i] = (double)0;
			}

			int vi = 0;
			foreach( DictionaryEntry ve in this._vertices )
			{
				Vertex v = (Vertex)ve.Value;
				ArrayList connectedTo = v.ConnectedTo;

				int vj = 0;
				foreach( DictionaryEntry ve2 in this._vertices )
				{
					Vertex v2 = (Vertex)ve2.Value;
					// Only neighbours in connectedTo get an entry, so a missing edge reads back as
					// 0 from getValue.
					if( connectedTo.Contains( v2 ) )
					{
						this._adj.setValue( vi, vj, v.getEdgeWithVertex( v2 ).weight );
					}
					vj++;
				}
				vi++;
			}

			_traceContext.Write("ConnectedComponent.createAdjMatrix", "Finished");
		}
    
		/// <summary>
		/// The order matters here: the eigen information holders must exist before
		/// calculateEigenValues fills them, and the cluster coefficients and average distances must
		/// be set before the plot coordinates read them.
		/// </summary>
		public void calculateVertexComponentInformation()
		{
			_traceContext.Write("ConnectedComponent.calculateVertexComponentInformation", "Beginning");

			if( this.Graph.options.doDijkstra )
			{
				findPathLengths();
			}
			_traceContext.Write("ConnectedComponent.calculateVertexComponentInformation", "Shorted path lengths calculated");

			foreach( DictionaryEntry ve in this._vertices )
			{
				Vertex v = (Vertex)ve.Value;
				v.AdjacencyEigenInformation = new EigenInformation(this._vertices.Count);
				v.LaplacianEigenInformation = new EigenInformation(this._vertices.Count);
				v.NormalizedLaplacianEigenInformation = new EigenInformation(this._vertices.Count);
			}
			_traceContext.Write("ConnectedComponent.calculateVertexComponentInformation", "Made space for eigeninformation");
			calculateEigenValues(EigenType.Adjacency);
			calculateEigenValues(EigenType.Laplacian);
			calculateEigenValues(EigenType.NormalizedLaplacian);
			_traceContext.Write("ConnectedComponent.calculateVertexComponentInformation", "Eigeninformation calculated");

			foreach( DictionaryEntry ve in this._vertices )
			{
				Vertex v = (Vertex)ve.Value;
				if( this.Graph.options.doClusterCoeff )
				{
					setClusterCoefficient( v );
				}
				v.hasComponentInfo = true;
			}
			_traceContext.Write("ConnectedComponent.calculateVertexComponentInformation", "Cluster coefficients set");
			setCCCoords( );
			setPathLengthCoords( );
			setEigenVectorCoords(EigenType.Adjacency);
			setEigenVectorCoords(EigenType.Laplacian);
			setEigenVectorCoords(EigenType.NormalizedLaplacian);
			calculateLaplacianGraphCoords();
			_traceContext.Write("ConnectedComponent.calculateVertexComponentInformation", "Graph coords for vertices set");
			_traceContext.Write("ConnectedComponent.calculateVertexComponentInformation", "Finished");
		}
		
		/// <summary>
		/// The second and third Laplacian eigenvalue give each vertex a position, which is centred
		/// and then stretched to fill the main display with a 20 pixel margin on each side.
		/// </summary>
		private void calculateLaplacianGraphCoords()
		{
			double xMult = 1.0;
			double yMult = 1.0;
			int n = this.NumVertices;
			int DISPLAY_WIDTH = this.Graph.mainDisplayWidth;
			int DISPLAY_HEIGHT = this.Graph.mainDisplayHeight;
			foreach(DictionaryEntry ve in this.Vertices)
			{
				Vertex v = (Vertex)ve.Value;
				v.XLap = v.getLaplacianEigenvalue(1);
				v.YLap = v.getLaplacianEigenvalue(2);
			}
			double min_ix = double.MaxValue;
			double max_ix = double.MinValue;
			double min_iy = double.MaxValue;
			double max_iy = double.MinValue;
			foreach(DictionaryEntry ve in this.Vertices)
			{
				Vertex v = (Vertex)ve.Value;
				if(v.XLap < min_ix)
				{
					min_ix = v.XLap;
				}
				if(v.XLap > max_ix)
				{
					max_ix = v.XLap;
				}
				if(v.YLap < min_iy)
				{
					min_iy = v.YLap;
				}
				if(v.YLap > max_iy)
				{
					max_iy = v.YLap;
				}
			}
			foreach(DictionaryEntry ve in this.Vertices)
			{
				Vertex v = (Vertex)ve.Value;
				v.XLap = v.XLap - (max_ix+min_ix)/2;	//translate graph in the x-plane
				v.YLap = v.YLap - (max_iy+min_iy)/2;	//translate graph in the y-plane
			}
			// Once the range is centred, max_ix minus the midpoint is half the range; for a range
			// of -2..2 on a 440 pixel wide display, xMult = (220-20)/2 = 100.
			xMult = (DISPLAY_WIDTH*.5-20)/(max_ix - ((max_ix + min_ix) / 2));	//determine stretch/contraction of graph in x-plane for display purposes
			yMult = (DISPLAY_HEIGHT*.5-20)/(max_iy - ((max_iy + min_iy) / 2));	//determine stretch/contraction of graph in y-plane for display purposes
			foreach(DictionaryEntry ve in this.Vertices)		
			{
				Vertex v = (Vertex)ve.Value;
				v.XLap = v.XLap*xMult + (DISPLAY_WIDTH*.5) - 5;		//stretch and translate graph to the center of the screen in the x-plane
				v.YLap = v.YLap*yMult + (DISPLAY_HEIGHT*.5) - 5;	//stretch and translate graph to the center of the screen in the y-plane
			}
		}

		/// <summary>
		/// The diagonal entries are 0, so summing all n*n entries and dividing by the n(n-1)
		/// ordered pairs gives the mean over distinct pairs; with a single vertex this is 0/0.
		/// </summary>
		private void findAverageDiameter()
		{
			double Di = 0;
			double TotalPairs = this._vertices.Count*(this._vertices.Count-1);
			for(int i = 0; i < this._vertices.Count; i++)
			{
				for(int j = 0; j < this._vertices.Count; j++)
				{
					Di += this._shortestPath[i,j];
				}
			}
			this._avgDiameter = Di/TotalPairs;
		}

		private void findPathLengths()
		{
			this._shortestPath = new double[this._vertices.Count,this._vertices.Count];
			// When all edge weights are equal, an edge count gives the same ranking as the
			// weighted path length, so breadth-first search is used; the distances are then in
			// hops, not in weight units.
			if( this.Graph.minEdgeWeight == this.Graph.maxEdgeWeight )
			{		//use BFS 
				for( int i = 0; i < this._vertices.Count; i++ )
				{	
					Vertex cur_v = (Vertex) this._vertices.GetByIndex(i);
					Queue q = new Queue();
					for ( int j = 0; j<this._vertices.Count; j++)
					{
						this._shortestPath[i,j] = double.PositiveInfinity;
					}
					q.Enqueue(cur_v);
					this._shortestPath[i,i] = 0;
					while( q.Count > 0 )
					{
						Vertex cur_node = (Vertex) q.Dequeue();
						int cur_idx = this._vertices.IndexOfValue(cur_node);
						foreach( Vertex n in cur_node.ConnectedTo )
						{
							int n_idx = this._vertices.IndexOfValue(n);
							// Infinity marks a vertex not yet reached, so each vertex is queued at
							// most once per source.
							if(this._shortestPath[i,n_idx] == double.PositiveInfinity)
							{
								this._shortestPath[i,n_idx] = this._shortestPath[i,cur_idx]+1;
								q.Enqueue((Vertex)n);
							}
						}
					}
					cur_v.MinDist = double.MaxValue;
					cur_v.MaxDist = double.MinValue;
					cur_v.AvgDist = 0;
					for(int j = 0; j < this._vertices.Count; j++ )
					{
						if((i != j)&&(this._shortestPath[i,j] < cur_v.MinDist))
						{
							cur_v.MinDist = this._shortestPath[i,j];
						}
						if((i != j)&&(this._shortestPath[i,j] > cur_v.MaxDist))
						{
							cur_v.MaxDist = this._shortestPath[i,j];
						}
						// Dividing by n-1 averages over the other vertices, as the self-distance
						// adds 0.
						cur_v.AvgDist += (this._shortestPath[i,j]/((double)this._vertices.Count-1));
					}
					if( cur_v.AvgDist < this._minAvgPathLength )
					{
						this._minAvgPathLength = cur_v.AvgDist;
					}

					if( cur_v.AvgDist > this._maxAvgPathLength )
					{
						this._maxAvgPathLength = cur_v.AvgDist;
					}
				}
			}else{	//use floyd's 
				for(int i=0; i<this.NumVertices; i++)
				{
					for(int j=0; j<this.NumVertices; j++)
					{
						if(i == j)
						{
							this._shortestPath[i,j]=0;
						}else{
							//lookup in the adjacency matrix to see if edge exists
							this._shortestPath[i,j]=this.adj.getValue(i,j);
							// A stored weight of 0 cannot be told apart from a missing edge, so it
							// is treated as no edge.
							if(this._shortestPath[i,j] == 0)
							{
								this._shortestPath[i,j]= double.PositiveInfinity;
							}
						}
					}
				}
				// k must be the outermost loop, so that paths through the intermediate vertices
				// 0..k are final before k+1 is tried.
				for(int k=0; k<this.NumVertices; k++)
				{
					for(int i=0; i<this.NumVertices; i++)
					{
						for(int j=0; j<this.NumVertices; j++)
						{
							if(this._shortestPath[i,k] + this._shortestPath[k,j] < this._shortestPath[i,j])
							{
								this._shortestPath[i,j] = this._shortestPath[i,k] + this._shortestPath[k,j];
							}
						}
					}
				}
				for( int i = 0; i < this._vertices.Count; i++ )
				{
					Vertex cur_v = (Vertex) this._vertices.GetByIndex(i);
					cur_v.MinDist = double.PositiveInfinity;
					cur_v.MaxDist = double.NegativeInfinity;			
					cur_v.AvgDist = 0;
					for(int j = 0; j < this._vertices.Count; j++ )
					{
						if((i != j)&&(this._shortestPath[i,j] < cur_v.MinDist))
						{
							cur_v.MinDist = this._shortestPath[i,j];
						}
						if((i != j)&&(this._shortestPath[i,j] > cur_v.MaxDist))
						{
							cur_v.MaxDist = this._shortestPath[i,j];
						}
						cur_v.AvgDist += (this._shortestPath[i,j]/((double)this._vertices.Count-1));
					}
					if( cur_v.AvgDist < this._minAvgPathLength )
					{
						this._minAvgPathLength = cur_v.AvgDist;
					}

					if( cur_v.AvgDist > this._maxAvgPathLength )
					{
						this._maxAvgPathLength = cur_v.AvgDist;
					}
				}
			}
			findAverageDiameter();
		}
		/// <summary>
		/// The x axis maps degree from MinDegree to MaxDegree onto 30..width-30; the y axis maps
		/// average distance with the largest at the top, and both fall back to the centre when the
		/// range is zero.
		/// </summary>
		public void setPathLengthCoords()
		{
			int DISPLAY_WIDTH = this.Graph.smallDisplayWidth;
			int DISPLAY_HEIGHT = this.Graph.smallDisplayHeight;

			foreach( DictionaryEntry ve in this._vertices )
			{
				Vertex v = (Vertex)ve.Value;
				if (this.MaxDegree == this.MinDegree)
				{
					v.xAverageDistance = 30 + (.5) * (DISPLAY_WIDTH - 60);
				}
				else
				{
					// For example, with degrees 1..5, a width of 260 and degree 3: 30 + (1 -
					// 2/4)*200 = 130.
					v.xAverageDistance = 30 + (1 - (this.MaxDegree - v.ConnectedTo.Count)/(this.MaxDegree - this.MinDegree))*(DISPLAY_WIDTH - 60);
				}
				if (this.MaxAveragePathLength == this.MinAveragePathLength)
				{
					v.yAverageDistance = 30 + .5*(DISPLAY_HEIGHT - 60) - 2;
				}
				else
				{
					v.yAverageDistance = 30 + ((this.MaxAveragePathLength - v.AvgDist)/(this.MaxAveragePathLength - this.MinAveragePathLength))*(DISPLAY_HEIGHT - 60) - 2;
				}
			}			
		}

		/// <summary>
		/// Only the first four eigen indices are plotted, one per slot in EigenInformation, and
		/// each index is scaled on its own across the vertices; x is left at 0.
		/// </summary>
		private void setEigenVectorCoords(EigenType type)
		{
			int DISPLAY_WIDTH = this.Graph.smallDisplayWidth;
			int DISPLAY_HEIGHT = this.Graph.smallDisplayHeight;
			double minEV = double.MaxValue;
			double maxEV = double.MinValue;
			for (int i = 0; i<4; i++)
			{
				minEV = double.MaxValue;
				maxEV = double.MinValue;
				foreach(DictionaryEntry ve in this._vertices)
				{
					Vertex v = (Vertex)ve.Value;
					switch(type)
					{
						case EigenType.Adjacency:
							if (v.getAdjacencyEigenvalue(i) < minEV)
							{
								minEV = v.getAdjacencyEigenvalue(i);
							}
							if (v.getAdjacencyEigenvalue(i) > maxEV)
							{
								maxEV = v.getAdjacencyEigenvalue(i);
							}
							break;
						case EigenType.Laplacian:
							if (v.getLaplacianEigenvalue(i) < minEV)
							{
								minEV = v.getLaplacianEigenvalue(i);
							}
							if (v.getLaplacianEigenvalue(i) > maxEV)
							{
								maxEV = v.getLaplacianEigenvalue(i);
							}
							break;
						case EigenType.NormalizedLaplacian:
							if (v.getNormalizedLaplacianEigenvalue(i) < minEV)
							{
								minEV = v.getNormalizedLaplacianEigenvalue(i);
							}
							if (v.getNormalizedLaplacianEigenvalue(i) > maxEV)
							{
								maxEV = v.getNormalizedLaplacianEigenvalue(i);
							}
							break;
					}
				}
				foreach(DictionaryEntry ve in this._vertices)
				{
					Vertex v = (Vertex)ve.Value;
					switch(type)
					{
						case EigenType.Adjacency:
							v.AdjacencyEigenInformation.x[i] = 0;
							if (maxEV - minEV > 0)
							{
								v.AdjacencyEigenInformation.y[i] = 30 + (maxEV - v.getAdjacencyEigenvalue(i))/(maxEV - minEV)*(DISPLAY_HEIGHT - 60) - 2;
							}
							else
							{
								v.AdjacencyEigenInformation.y[i] = 30 + (DISPLAY_HEIGHT - 60)*.5 - 2;
							}
							break;
						case EigenType.Laplacian:
							v.LaplacianEigenInformation.x[i] = 0;
							if (maxEV - minEV > 0)
							{
								v.LaplacianEigenInformation.y[i] = 30 + (maxEV - v.getLaplacianEigenvalue(i))/(maxEV - minEV)*(DISPLAY_HEIGHT - 60) - 2;
							}
							else
							{
								v.LaplacianEigenInformation.y[i] = 30 + (DISPLAY_HEIGHT - 60)*.5 - 2;
							}
							break;
						case EigenType.NormalizedLaplacian:
							v.NormalizedLaplacianEigenInformation.x[i] = 0;
							if (maxEV - minEV > 0)
							{
								v.NormalizedLaplacianEigenInformation.y[i] = 30 + (maxEV - v.getNormalizedLaplacianEigenvalue(i))/(maxEV - minEV)*(DISPLAY_HEIGHT - 60) - 2;
							}
							else
							{
								v.NormalizedLaplacianEigenInformation.y[i] = 30 + (DISPLAY_HEIGHT - 60)*.5 - 2;
							}
							break;
					}
				}
			}
		}
		private void setCCCoords()
		{
			int DISPLAY_WIDTH = this.Graph.smallDisplayWidth;
			int DISPLAY_HEIGHT = this.Graph.smallDisplayHeight;
			// The cluster coefficient range is fixed at 0..1 rather than taken from the data, so
			// plots stay comparable between components.
			double minCC = 0;
			double maxCC = 1;
			foreach( DictionaryEntry ve in this._vertices )
			{
				Vertex v = (Vertex)ve.Value;
				// Vertices with fewer than two neighbours get NaN from setClusterCoefficient and
				// keep their previous coordinates.
				if (!double.IsNaN(v.ClusterCoeff))
				{
					if (this.MaxDegree == this.MinDegree)
					{
						v.xCC = 30+(.5)*(DISPLAY_WIDTH - 60);
					}
					else
					{
						v.xCC = 30 + (1 - (this.MaxDegree - v.Degree)/(this.MaxDegree - this.MinDegree))*(DISPLAY_WIDTH - 60);
					}
					if(maxCC == minCC)
					{
						v.yCC = 30+(.5)*(DISPLAY_HEIGHT - 60) - 2;
					}
					else
					{
						v.yCC = 30+((maxCC - v.ClusterCoeff)/(maxCC - minCC))*(DISPLAY_HEIGHT - 60) - 2;
					}
				}
			}
		}

		/// <summary>
		/// Each edge among the neighbours is found from both of its ends, so the count is divided
		/// by k(k-1), not k(k-1)/2; for example, a triangle gives 6/(2*1) = 1.
		/// </summary>
		private void setClusterCoefficient( Vertex v )
		{
			double cc = 0;
			int edges = 0;
			ArrayList adj = v.ConnectedTo;
			foreach(Vertex node in adj)
			{
				foreach(Vertex n in node.ConnectedTo)
				{
					if(adj.Contains(n))
					{
						edges++;
					}
				}
			}
			cc = (double)edges/(double)(adj.Count*(adj.Count-1));
			v.ClusterCoeff = cc;
		}

		/// <summary>
		/// This smooths the spectrum with fermid over every eigenvalue, scaled by 1/n; neededAbs
		/// reports that n*y*(1-y) came out negative and its absolute value was used for the square
		/// root.
		/// </summary>
		public void getSpectralDensityValues( EigenType which, int eigenvalueIndex, out double xVal, out double yVal, out bool neededAbs )
		{
			neededAbs = false;
			double localEigenValue, ro, ir, y;
			if( which == EigenType.Adjacency )
			{
				localEigenValue = adjEigens[ eigenvalueIndex ];
			}
			else if( which == EigenType.Laplacian )
			{
				localEigenValue = lapEigens[ eigenvalueIndex ];
			}
			else
			{
				localEigenValue = normLapEigens[ eigenvalueIndex ];
			}

			y = 0;
			int err = 0;
			ro = 0;
			for( int i=0; i < NumVertices; i++ )
			{
				if( which == EigenType.Adjacency )
				{	
					double diff = localEigenValue - adjEigens[ i ];
					DiracDeltaFortranConverted.fermid( (double)-2, diff, (double)0.0000001, ref ro, ref err );
				}
				else if( which == EigenType.Laplacian )
				{	
					DiracDeltaFortranConverted.fermid( (double)-2, localEigenValue - lapEigens[ i ],(double)0.000000001, ref ro, ref err );
				}
				else
				{	
					DiracDeltaFortranConverted.fermid( (double)-2, localEigenValue - normLapEigens[ i ],(double)0.000000001, ref ro, ref err );
				}
            
				if( err > 0 )
				{
					throw new Exception( "Error: err = " + err );
				}
            
				// Very small contributions are dropped so that rounding noise does not build up in
				// y.
				if( Math.Abs(ro) > 0.0000000001 )
				{
					y += (1.0/(double)NumVertices)*ro;
				}
			}
			if( (double)NumVertices*((double)y*(1-y)) < 0 )
			{
				neededAbs = true;
			}
			ir = Math.Sqrt( Math.Abs( (double)NumVertices*((double)y*(1-y)) ) );
			// If y is exactly 0 or 1, ir is 0 and both outputs become infinite or NaN.
			xVal = localEigenValue/ir;
			yVal = y*ir;
		}
	}
}
