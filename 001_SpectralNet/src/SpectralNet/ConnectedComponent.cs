using System;
using System.Windows.Forms;
using System.Collections;
using CenterSpace.NMath.Core;
using MathNet.Numerics.LinearAlgebra;

namespace SpectralNet
{
public partial class ConnectedComponent
{
	private SparseMatrix _adj;
	
	/// <summary>
	/// Sorted by vertex ID, so the list index gives the row and column in the adjacency matrix and
	/// the shortest-path array.
	/// </summary>
	private SortedList _vertices;
	private ChemGraph _graph;
	private double[,] _shortestPath;
	private double _avgDiameter;
                               
	private string _laplacianGraphLocation;
    public string LaplacianGraphLocation
    {
        get { return _laplacianGraphLocation; }
        set { _laplacianGraphLocation = value; }
    }

	public double order = 10;
	public DoubleVector adjEigens;  // adjacency
	public DoubleVector lapEigens;
	public DoubleVector normLapEigens;
	public double[] adjIVP;
	public double[] lapIVP;
	public double[] normLapIVP;
	public double FermiX = 0;
	public DoubleMatrix adjEigenvectors;
	public DoubleMatrix lapEigenvectors;
	public DoubleMatrix normLapEigenvectors;
	private double _minAvgPathLength;
	private double _maxAvgPathLength;
	
	public	double MinAveragePathLength 
	{
		get { return _minAvgPathLength; }
		set { _minAvgPathLength = value; }
	}
	
	public double MaxAveragePathLength 
	{
		get { return _maxAvgPathLength; }
		set { _maxAvgPathLength = value; }
	}
	
	public double AverageDiameter 
	{
		get 
		{
			return _avgDiameter;
		}
	}
			
	public SparseMatrix adj 
	{
		get 
		{
			return _adj;
		}
	}
	
	public ChemGraph Graph 
	{
		get 
		{
			return _graph;
		}
		set 
		{
			_graph = value;
		}
	}
	
	public SortedList Vertices 
	{
		get 
		{
			return _vertices;
		}
	}
	
	public int NumVertices 
	{
		get 
		{
			return _vertices.Count;
		}
	}

    // Returned as an Arraylist instead of Hashtable b/c the IDs wouldn't be unique unless the
    // Hashtable was being re-made from scratch
    public ArrayList Edges 
    {
        get 
        {
            ArrayList edges = new ArrayList();
            
            foreach (Edge edge in this.Graph.Edges)
            {
                if (object.ReferenceEquals(edge.v1.ConnectedComponent, this))
                    edges.Add(edge);
            }
            return edges;
        }
    }
            
    public ConnectedComponent()
	{
		_vertices = new SortedList();
		_minAvgPathLength = double.MaxValue;
		_maxAvgPathLength = double.MinValue;
	}
	
    public double MinDegree 
    {
        get 
        {
            double min = double.MaxValue;
            foreach (DictionaryEntry entry in _vertices)
            {
                if (((Vertex)entry.Value).Degree < min)
                    min = ((Vertex)entry.Value).Degree;
            }
            return min;
        }
    }
	
    // Puts a Vertex into the sorted list of Vertices for this ConnectedComponent
	public void addVertex(Vertex v) 
	{
		// SortedList.Add throws on a duplicate ID.
		_vertices.Add(v.ID, v);
        // Reverse access
        v.ConnectedComponent = this;
	}


    public double MaxDegree 
    {
        get 
        {
            double max = double.MinValue;
            foreach (DictionaryEntry entry in _vertices)
            {
                if (((Vertex)entry.Value).Degree > max)
                    max = ((Vertex)entry.Value).Degree;
            }
            return max;
        }
    }
    
    /// Calculate all information about all vertices in this component:
    /// Vertices:
    ///
    /// Distance calculations
    ///     MaxDist
    ///     MinDist
    ///     AvgDist
    ///
    /// Eigenstuff
    ///     AdjacencyEigenInformation
    ///     LaplacianEigenInformation
    ///     NormalizedLaplacianEigenInformation
    ///
    /// Other
    ///     Cluster Coefficient
    ///
    /// Update to-xy-plane-graph-coordinate method calls, as well.
    public void calculateVertexComponentInformation(ProgressBar pb)
    {
        _traceContext?.Write("ConnectedComponent.calculateVertexComponentInformation", "Beginning");
        // Path lengths are skipped when doDijkstra is off, and then MinDist, MaxDist and AvgDist
        // stay unset.
        if (Graph.options.doDijkstra)
            findPathLengths();
        _traceContext?.Write("ConnectedComponent.calculateVertexComponentInformation", "Shorted path lengths calculated");
        
        // Initialize the EigenInformation objects in each Vertex
        foreach (DictionaryEntry entry in _vertices)
        {
            Vertex v = (Vertex)entry.Value;
            // Fresh objects sized to the component, so a collapse that shrinks it gets correctly
            // sized arrays.
            v.AdjacencyEigenInformation = new EigenInformation(_vertices.Count);
            v.LaplacianEigenInformation = new EigenInformation(_vertices.Count);
            v.NormalizedLaplacianEigenInformation = new EigenInformation(_vertices.Count);
        }
        _traceContext?.Write("ConnectedComponent.calculateVertexComponentInformation", "Made space for eigeninformation");
        
        calculateEigenValues(EigenType.Adjacency);
        // The progress bar is null for command-line runs and on the web page.
        if (pb != null)
            pb.Value = 30;
        calculateEigenValues(EigenType.Laplacian);
        if (pb != null)
            pb.Value = 50;
        calculateEigenValues(EigenType.NormalizedLaplacian);
        if (pb != null)
            pb.Value = 70;
        _traceContext?.Write("ConnectedComponent.calculateVertexComponentInformation", "Eigeninformation calculated");

        foreach (DictionaryEntry entry in _vertices)
        {
            Vertex v = (Vertex)entry.Value;

            if (this.Graph.options.doClusterCoeff)
                setClusterCoefficient(v);

            v.hasComponentInfo = true;
        }
        _traceContext?.Write("ConnectedComponent.calculateVertexComponentInformation", "Cluster coefficients set");

        // Plot coordinates depend on the values filled in above, so these calls must come after
        // them.
        setCCCoords();
        setPathLengthCoords();
        setEigenVectorCoords(EigenType.Adjacency);
        setEigenVectorCoords(EigenType.Laplacian);
        setEigenVectorCoords(EigenType.NormalizedLaplacian);
        calculateLaplacianGraphCoords();  
        _traceContext?.Write("ConnectedComponent.calculateVertexComponentInformation", "Graph coords for vertices set");
        _traceContext?.Write("ConnectedComponent.calculateVertexComponentInformation", "Finished");
    }

    /// Eigenvalues of the adjacency, Laplacian (D - A) or normalized Laplacian matrix, as the
    /// matrix exports write them, in ascending order. Column k of the eigenvectors is the unit
    /// eigenvector of eigenvalue k, row i the i-th vertex of _vertices; IVP[k] = sum over i of v[i,k]^4.
    private void calculateEigenValues(EigenType type)
    {
        int n = _vertices.Count;
        Matrix<double> m = Matrix<double>.Build.Dense(n, n);
        for (int i = 0; i < n; i++)
        {
            Vertex v1 = (Vertex)_vertices.GetByIndex(i);
            for (int j = 0; j < n; j++)
            {
                double a = adj.getValue(i, j);
                if (type == EigenType.Adjacency)
                    m[i, j] = a;
                else if (i == j)
                    m[i, j] = (type == EigenType.Laplacian) ? v1.Degree : (v1.Degree != 0 ? 1 : 0);
                else if (a != 0)
                    m[i, j] = (type == EigenType.Laplacian) ? -a : -1 / Math.Sqrt(v1.Degree * ((Vertex)_vertices.GetByIndex(j)).Degree);
            }
        }

        MathNet.Numerics.LinearAlgebra.Factorization.Evd<double> evd = m.Evd(Symmetricity.Symmetric);
        DoubleVector eigens = new DoubleVector(n);
        DoubleMatrix vectors = new DoubleMatrix(n, n);
        double[] ivp = new double[n];
        for (int k = 0; k < n; k++)
        {
            eigens[k] = evd.EigenValues[k].Real;
            for (int i = 0; i < n; i++)
            {
                vectors[i, k] = evd.EigenVectors[i, k];
                ivp[k] += Math.Pow(vectors[i, k], 4);
            }
        }

        if (type == EigenType.Adjacency)
        {
            adjEigens = eigens;
            adjEigenvectors = vectors;
            adjIVP = ivp;
        }
        else if (type == EigenType.Laplacian)
        {
            lapEigens = eigens;
            lapEigenvectors = vectors;
            lapIVP = ivp;
        }
        else
        {
            normLapEigens = eigens;
            normLapEigenvectors = vectors;
            normLapIVP = ivp;
        }
    }

    private void calculateLaplacianGraphCoords() 
    {
        double graphScaleX = 1;
        double graphScaleY = 1;

        int numFiles = Vertices.Count;
        int dwidth = this.Graph.mainDisplayWidth;
        int dheight = this.Graph.mainDisplayHeight;

        foreach (DictionaryEntry entry in this.Vertices)
        {
            Vertex curV = (Vertex) entry.Value;
            // Uses Laplacian values at indices 1 and 2, skipping index 0. Scaling below matches
            // the PCA view, including the divide by zero when all values are equal.
            curV.XLap = curV.getLaplacianEigenvalue(1);
            curV.YLap = curV.getLaplacianEigenvalue(2);
        }

        // Find minimum and maximum in each dimension
        double min1 = double.MaxValue;
        double max1 = double.MinValue;
        double min2 = double.MaxValue;
        double max2 = double.MinValue;

        foreach (DictionaryEntry entry in this.Vertices)
        {
            Vertex curV = (Vertex) entry.Value;
            if (curV.XLap < min1)
                min1 = curV.XLap;
            if (curV.XLap > max1)
                max1 = curV.XLap;

            if (curV.YLap < min2)
                min2 = curV.YLap;
            if (curV.YLap > max2)
                max2 = curV.YLap;
        }

        // Get all their values to fall within 0 - (dwidth - buffer), and 0 - (dheight - buffer)
        foreach (DictionaryEntry entry in this.Vertices)
        {
            Vertex curV = (Vertex) entry.Value;

            // Set center of data to 0,0
            curV.XLap -= (max1 + min1) / 2;
            curV.YLap -= (max2 + min2) / 2;

            // Scale the data to fit onto display
            graphScaleX = ((dwidth * 0.5) - 20) / (max1 - (max1 + min1) / 2);
            graphScaleY = ((dheight * 0.5) - 20) / (max2 - (max2 + min2) / 2);
        }

        // Can't put a loop for scaling and setting center to 0,0 in one b/c max1 and max2 will be reset after the scaling.

        foreach (DictionaryEntry entry in this.Vertices)
        {
            Vertex curV = (Vertex) entry.Value;
            curV.XLap = curV.XLap * graphScaleX + (dwidth * 0.5 - 5);
            curV.YLap = curV.YLap * graphScaleY + (dheight * 0.5 - 5);
        }
    }

    private void findAverageDiameter()
    {
        double total = 0;
        // Divides by n² − n because the n zero diagonal entries add nothing. Example: 3 vertices
        // with off-diagonal sum 8 give 8/6 ≈ 1.33. Any unreachable pair makes the result infinite.
        double sizeSquarednSmall = _vertices.Count * _vertices.Count - _vertices.Count;
        for (int i = 0; i < _vertices.Count; i++)
        {
            for (int j = 0; j < _vertices.Count; j++)
            {
                total += _shortestPath[i,j];
            }
        }
        _avgDiameter = total / sizeSquarednSmall;
    }

    private void findPathLengths()
    {
        _shortestPath = new double[_vertices.Count, _vertices.Count];
        // If all the weights are equal, use the faster breadth-first traversal algorithm, otherwise, implement the Floyd algorithm

        if (Graph.minEdgeWeight == Graph.maxEdgeWeight)
        {
            for (int j = 0; j < _vertices.Count; j++)
            {
                Vertex v = (Vertex)_vertices.GetByIndex(j);
                Queue q = new Queue();
                for (int i = 0; i < _vertices.Count; i++)
                {
                    _shortestPath[j, i] = double.PositiveInfinity;
                }
                q.Enqueue(v);
                _shortestPath[j, j] = 0;
                while (q.Count > 0)
                {
                    Vertex w = (Vertex)q.Dequeue();
                    int wj = _vertices.IndexOfValue(w);                    
                    foreach (Vertex z in w.ConnectedTo)
                    {
                        int zj = _vertices.IndexOfValue(z);
                        if (_shortestPath[j, zj] == double.PositiveInfinity)
                        {
                            // Counts hops only, ignoring weight, which matches the weighted result
                            // only when all weights are equal.
                            _shortestPath[j, zj] = _shortestPath[j, wj] + 1;
                            q.Enqueue(z);
                        }
                    }
                }
                
                v.MinDist = double.MaxValue;
                v.MaxDist = double.MinValue;
                v.AvgDist =  0;
                for (int i = 0; i < _vertices.Count; i++)
                {
                    if (j != i && _shortestPath[j, i] < v.MinDist)
                        v.MinDist = _shortestPath[j, i];
                    if (j != i && _shortestPath[j, i] > v.MaxDist)
                        v.MaxDist = _shortestPath[j, i];
                    // Each row is divided by n − 1 because the zero self-distance is in the sum.
                    v.AvgDist += _shortestPath[j, i] / (_vertices.Count - 1);
                }
                if (v.AvgDist < _minAvgPathLength)
                    _minAvgPathLength = v.AvgDist;
                if (v.AvgDist > _maxAvgPathLength)
                    _maxAvgPathLength = v.AvgDist;
            }
        }
        else
        {

            // Change all 0's to inf, and assign 0's to each node's path to itself.
            for (int i = 0; i < this.NumVertices; i++)
            {
                for (int j = 0; j < this.NumVertices; j++)
                {
                    if (i == j)
                    {
                        _shortestPath[i, j] = 0;
                    }
                    else
                    {
                        _shortestPath[i, j] = adj.getValue(i, j);
                        // A zero weight means no edge, so it becomes infinity. A real edge of
                        // weight zero is also treated as missing.
                        if (_shortestPath[i, j] == 0)
                            _shortestPath[i, j] = Double.PositiveInfinity;
                    }
                }
            }

            // Search for shortest paths
            for (int k = 0; k < this.NumVertices; k++)
            {
                for (int i = 0; i < this.NumVertices; i++)
                {
                    for (int j = 0; j < this.NumVertices; j++)
                    {
                        if (_shortestPath[i, k] + _shortestPath[k, j] < _shortestPath[i, j])
                        {
                            _shortestPath[i, j] = _shortestPath[i, k] + _shortestPath[k, j];
                        }
                    }
                }
            }

            for (int j = 0; j < _vertices.Count; j++)
            {
                Vertex v = (Vertex)_vertices.GetByIndex(j);
                v.MinDist = Double.PositiveInfinity;
                v.MaxDist = Double.NegativeInfinity;
                v.AvgDist = 0;
                for (int i = 0; i < this._vertices.Count; i++)
                {
                    if (j != i && _shortestPath[j, i] < v.MinDist)
                        v.MinDist = _shortestPath[j, i];
                    if (j != i && _shortestPath[j, i] > v.MaxDist)
                        v.MaxDist = _shortestPath[j, i];
                    v.AvgDist += _shortestPath[j, i] / (this._vertices.Count - 1);
                }

                if (v.AvgDist < _minAvgPathLength)
                    _minAvgPathLength = v.AvgDist;
                if (v.AvgDist > _maxAvgPathLength)
                    _maxAvgPathLength = v.AvgDist;
            }
        }

        findAverageDiameter();
    }

	public void setPathLengthCoords()
	{
		int width = Graph.smallDisplayWidth;
		int height = Graph.smallDisplayHeight;
		foreach (DictionaryEntry entry in _vertices)
		{
			Vertex v = (Vertex)entry.Value;
			
			// Equal degrees would make the scale divide by zero, so every vertex is centred
			// instead. Otherwise X goes from 30 at min degree to width − 30 at max.
			if (MaxDegree == MinDegree)
			{
				v.xAverageDistance = 30 + 0.5 * (width - 60);
			}
			else
			{
				v.xAverageDistance = 30 + (1 - ((double)(MaxDegree - v.Degree) / (double)(MaxDegree - MinDegree))) * (width - 60);
			}
			if (MaxAveragePathLength == MinAveragePathLength)
			{
				v.yAverageDistance = 30 + 0.5 * (height - 60) - 2;
			}
			else
			{
				// Higher average distance is drawn nearer the top. Example: height 280 and AvgDist
				// equal to the max give y = 28.
				v.yAverageDistance = 30 + ((double)(MaxAveragePathLength - v.AvgDist) / (double)(MaxAveragePathLength - MinAveragePathLength)) * (height - 60) - 2;
			}
		}
	}
	
	private void setEigenVectorCoords(EigenType type)
	{ 
		int width = Graph.smallDisplayWidth;
		int height = Graph.smallDisplayHeight;
		double min = double.MaxValue;
		double max = double.MinValue;
		
		// Only the first four eigen entries are plotted, so EigenInformation must hold at least
		// four.
		for (int i=0; i<4; i++)
		{
			min = double.MaxValue;
			max = double.MinValue;
            foreach (DictionaryEntry entry in _vertices)
			{
				Vertex v = (Vertex)entry.Value;
				switch (type)
				{
					case EigenType.Adjacency:
						if (v.getAdjacencyEigenvalue(i) < min)
							min = v.getAdjacencyEigenvalue(i);
						if (v.getAdjacencyEigenvalue(i) > max)
							max = v.getAdjacencyEigenvalue(i);
						break;
					case EigenType.Laplacian:
						if (v.getLaplacianEigenvalue(i) < min)
							min = v.getLaplacianEigenvalue(i);
						if (v.getLaplacianEigenvalue(i) > max)
							max = v.getLaplacianEigenvalue(i);
						break;
					case EigenType.NormalizedLaplacian:
						if (v.getNormalizedLaplacianEigenvalue(i) < min)
							min = v.getNormalizedLaplacianEigenvalue(i);
						if (v.getNormalizedLaplacianEigenvalue(i) > max)
							max = v.getNormalizedLaplacianEigenvalue(i);
						break;
				}
			}
            foreach (DictionaryEntry entry in _vertices)
			{
				Vertex v = (Vertex)entry.Value;
				switch (type)
				{
					case EigenType.Adjacency:
						v.AdjacencyEigenInformation.x[i] = 0;
						if ((max - min) > 0)
                            v.AdjacencyEigenInformation.y[i] = 30 + ((max - v.getAdjacencyEigenvalue(i)) / (max - min)) * (height - 60) - 2;
						else
                            v.AdjacencyEigenInformation.y[i] = 30 + (height - 60) * 0.5 - 2;
						break;
					case EigenType.Laplacian:
						v.LaplacianEigenInformation.x[i] = 0;
						if ((max - min) > 0)
                            v.LaplacianEigenInformation.y[i] = 30 + ((max - v.getLaplacianEigenvalue(i)) / (max - min)) * (height - 60) - 2;
						else
                            v.LaplacianEigenInformation.y[i] = 30 + (height - 60) * 0.5 - 2;
						break;
					case EigenType.NormalizedLaplacian:
						v.NormalizedLaplacianEigenInformation.x[i] = 0;
						if ((max - min) > 0)
                            v.NormalizedLaplacianEigenInformation.y[i] = 30 + ((max - v.getNormalizedLaplacianEigenvalue(i)) / (max - min)) * (height - 60) - 2;
						else
                            v.NormalizedLaplacianEigenInformation.y[i] = 30 + (height - 60) * 0.5 - 2;
						break;
				}
			}
		}						
	}

	private void setCCCoords()
	{
		int width = Graph.smallDisplayWidth;
		int height = Graph.smallDisplayHeight;
		// Fixed 0 and 1 here, so min − max is −1 and y = 28 + 220·cc. Example: cc 0.5 gives y =
		// 138.
		double max = 0;//CC min clustering coefficient, but unlike other coefficients, set to 0
		double min = 1;//CC max clustering coefficient, but unlike other coefficients set to 1
		foreach (DictionaryEntry entry in _vertices)
		{
			Vertex v = (Vertex)entry.Value;
			// NaN marks a vertex with fewer than two neighbours; it gets no coordinates.
			if (!double.IsNaN(v.ClusterCoeff))
			{
				if (MaxDegree == MinDegree)
				{
					v.xCC = 30 + 0.5 * (width - 60);
				}
				else
				{
					v.xCC = 30 + (1*(1 - ((double)(MaxDegree - v.Degree) / (double)(MaxDegree - MinDegree))) * (width - 60));
				}
				if (min == max)
				{
					v.yCC = 30 + 0.5 * (height - 60) - 2;
				}
				else
				{
					v.yCC = 30 + ((double)(min - v.ClusterCoeff) / (double)(min - max)) * (height - 60) - 2;
				}
			}
		}
	}

	private void setClusterCoefficient(Vertex v)
	{
		double cc = 0;
		int edges = 0;
		ArrayList neighbors = v.ConnectedTo;
		// A self-loop (as collapseNodes makes) is no neighbour pair: v is not its own neighbour,
		// and a neighbour's loop is no link.
		neighbors.Remove(v);
		foreach (Vertex v2 in neighbors)
		{
			foreach (Vertex v3 in v2.ConnectedTo)
			{
				// Each neighbour pair is counted from both sides, which matches the k(k − 1)
				// denominator. Example: 3 neighbours with 2 links give 4/6.
				if (v3 != v2 && neighbors.Contains(v3))
				{
					edges++;
				}
			}
		}

		cc = (double)edges / (double)(neighbors.Count * (neighbors.Count - 1));

		v.ClusterCoeff = cc; 
        // One neighbour gives 0/0, which is already NaN. No neighbours gives 0/0 as well, so the
        // infinity check rarely fires.
        if (double.IsInfinity(v.ClusterCoeff))
            v.ClusterCoeff = double.NaN;
	}

    /// Useful to see the eigenvalue spectral density for this connected component.
    public void getSpectralDensityValues(EigenType which, int eigenvalueIndex, out double xVal, out double yVal, out bool neededAbs)
    {
        neededAbs = false;
			
        double chemical;
        double delta;
        double x;
        double eigen;
        	
        if (which == EigenType.Adjacency)
            eigen = this.adjEigens[eigenvalueIndex];
        else if (which == EigenType.Laplacian)
            eigen = this.lapEigens[eigenvalueIndex];
        else
            eigen = this.normLapEigens[eigenvalueIndex];

        chemical = 0;
        int err = 0;
        delta = 0;
        x = 0;
        for (int j=0; j<this.NumVertices; j++)
        {
            if (which == EigenType.Adjacency)
            {
                x = eigen - this.adjEigens[j];
                // Each eigenvalue adds its delta weight divided by n, so chemical is an averaged
                // density at this eigenvalue. Adjacency uses a wider tolerance than the two
                // Laplacians.
                DiracDeltaFortranConverted.fermid(-2, x, .0000001, ref delta, ref err);
            }
            else if (which == EigenType.Laplacian)
            {
                x = eigen - this.lapEigens[j];
                DiracDeltaFortranConverted.fermid(-2, x, .000000001, ref delta, ref err);
            }
            else
            {
                x = eigen - this.normLapEigens[j];
                DiracDeltaFortranConverted.fermid(-2, x, .000000001, ref delta, ref err);
            }
            if (err > 0)
                throw new Exception("Error: err = " + err.ToString());

            if (Math.Abs(delta) > .0000000001)
                chemical += (1.0 / (double)this.NumVertices) * delta;
        }

        // When chemical is outside 0 to 1 the product goes negative. The absolute value keeps Sqrt
        // from giving NaN, and neededAbs reports it to the caller.
        if (this.NumVertices * chemical * (1 - chemical) < 0)
        {
            neededAbs = true;
        }

		// Use absolute value or error
        double root = Math.Sqrt(Math.Abs(this.NumVertices * chemical * (1 - chemical)));
        xVal = eigen / root;
        yVal = chemical * root;
	}
	
    /// <summary>
    /// The Laplacian embedding of this component: its vertices at (XLap, YLap), which stay 0 for
    /// a component too small to have spectra.
    /// </summary>
    public System.Drawing.Image drawLaplacianGraph(Vertex selected)
    {
        return this.Graph.drawView(this.Vertices.Values, this.Edges, displayType.LaplacianLLE, selected);
    }

} // End ConnectedComponent class
} // End SpectralNet namespace
