using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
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

        int dwidth = this.Graph.mainDisplayWidth;
        int dheight = this.Graph.mainDisplayHeight;

        foreach (DictionaryEntry entry in this.Vertices)
        {
            Vertex curV = (Vertex) entry.Value;
            // Uses Laplacian values at indices 1 and 2, skipping index 0. Scaling below matches
            // the PCA view, including the divide by zero when all values are equal.
            curV.XLap = curV.getLaplacianEigenvectorEntry(1);
            curV.YLap = curV.getLaplacianEigenvectorEntry(2);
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
        // A collapse recalculates the component, so the range of the earlier run is dropped.
        _minAvgPathLength = double.MaxValue;
        _maxAvgPathLength = double.MinValue;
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
				v.xAverageDistance = 30 + (1 - ((MaxDegree - v.Degree) / (MaxDegree - MinDegree))) * (width - 60);
			}
			if (MaxAveragePathLength == MinAveragePathLength)
			{
				v.yAverageDistance = 30 + 0.5 * (height - 60) - 2;
			}
			else
			{
				// Higher average distance is drawn nearer the top. Example: height 280 and AvgDist
				// equal to the max give y = 28.
				v.yAverageDistance = 30 + ((MaxAveragePathLength - v.AvgDist) / (MaxAveragePathLength - MinAveragePathLength)) * (height - 60) - 2;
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
						if (v.getAdjacencyEigenvectorEntry(i) < min)
							min = v.getAdjacencyEigenvectorEntry(i);
						if (v.getAdjacencyEigenvectorEntry(i) > max)
							max = v.getAdjacencyEigenvectorEntry(i);
						break;
					case EigenType.Laplacian:
						if (v.getLaplacianEigenvectorEntry(i) < min)
							min = v.getLaplacianEigenvectorEntry(i);
						if (v.getLaplacianEigenvectorEntry(i) > max)
							max = v.getLaplacianEigenvectorEntry(i);
						break;
					case EigenType.NormalizedLaplacian:
						if (v.getNormalizedLaplacianEigenvectorEntry(i) < min)
							min = v.getNormalizedLaplacianEigenvectorEntry(i);
						if (v.getNormalizedLaplacianEigenvectorEntry(i) > max)
							max = v.getNormalizedLaplacianEigenvectorEntry(i);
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
                            v.AdjacencyEigenInformation.y[i] = 30 + ((max - v.getAdjacencyEigenvectorEntry(i)) / (max - min)) * (height - 60) - 2;
						else
                            v.AdjacencyEigenInformation.y[i] = 30 + (height - 60) * 0.5 - 2;
						break;
					case EigenType.Laplacian:
						v.LaplacianEigenInformation.x[i] = 0;
						if ((max - min) > 0)
                            v.LaplacianEigenInformation.y[i] = 30 + ((max - v.getLaplacianEigenvectorEntry(i)) / (max - min)) * (height - 60) - 2;
						else
                            v.LaplacianEigenInformation.y[i] = 30 + (height - 60) * 0.5 - 2;
						break;
					case EigenType.NormalizedLaplacian:
						v.NormalizedLaplacianEigenInformation.x[i] = 0;
						if ((max - min) > 0)
                            v.NormalizedLaplacianEigenInformation.y[i] = 30 + ((max - v.getNormalizedLaplacianEigenvectorEntry(i)) / (max - min)) * (height - 60) - 2;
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
		// Fixed 0 and 1 here, so max − min is 1 and y = 28 + 220·(1 − cc). Example: cc 0.5 gives
		// y = 138.
		double min = 0;//CC min clustering coefficient, but unlike other coefficients, set to 0
		double max = 1;//CC max clustering coefficient, but unlike other coefficients set to 1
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
					v.xCC = 30 + (1*(1 - ((MaxDegree - v.Degree) / (MaxDegree - MinDegree))) * (width - 60));
				}
				if (max == min)
				{
					v.yCC = 30 + 0.5 * (height - 60) - 2;
				}
				else
				{
					v.yCC = 30 + ((max - v.ClusterCoeff) / (max - min)) * (height - 60) - 2;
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
			
        double density;
        double delta;
        double x;
        double eigen;
        	
        if (which == EigenType.Adjacency)
            eigen = this.adjEigens[eigenvalueIndex];
        else if (which == EigenType.Laplacian)
            eigen = this.lapEigens[eigenvalueIndex];
        else
            eigen = this.normLapEigens[eigenvalueIndex];

        density = 0;
        int err = 0;
        delta = 0;
        x = 0;
        for (int j=0; j<this.NumVertices; j++)
        {
            if (which == EigenType.Adjacency)
            {
                x = eigen - this.adjEigens[j];
                // Each eigenvalue adds its delta weight divided by n, so density is the average
                // of the deltas at this eigenvalue. Adjacency uses a wider tolerance than the two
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
                density += (1.0 / this.NumVertices) * delta;
        }

        // When density is outside 0 to 1 the product goes negative. The absolute value keeps Sqrt
        // from giving NaN, and neededAbs reports it to the caller.
        if (this.NumVertices * density * (1 - density) < 0)
        {
            neededAbs = true;
        }

		// Use absolute value or error
        double root = Math.Sqrt(Math.Abs(this.NumVertices * density * (1 - density)));
        xVal = eigen / root;
        yVal = density * root;
	}
	
    /// <summary>
    /// The Laplacian embedding of this component: its vertices at (XLap, YLap), which stay 0 for
    /// a component too small to have spectra.
    /// </summary>
    public System.Drawing.Image drawLaplacianGraph(Vertex selected)
    {
        return this.Graph.drawView(this.Vertices.Values, this.Edges, displayType.LaplacianLLE, selected);
    }

	// Pens and brushes of the plots below, as the window and the page declare them.
	private Pen grayPen = new Pen(Color.Gray, 1);
	private Pen bigBlackPen = new Pen(Color.Black, 2);
	private Brush whiteBrush = new SolidBrush(Color.White);
	private Brush blackBrush = new SolidBrush(Color.Black);
	private Brush redBrush = new SolidBrush(Color.FromArgb(255, 51, 0));

	/// <summary>
	/// The spectral density plot of this component's eigenvalues of the given type, for the
	/// window and the page alike.
	/// </summary>
	public Bitmap drawSpectralGraph(EigenType eigenType, int width, int height)
	{
		ConnectedComponent cc = this;
		
		// create a new image
		Bitmap pic = new Bitmap(width, height);
		
		// get a Graphics object from it
		Graphics g = Graphics.FromImage(pic);
		
		// fill it with white
		g.FillRectangle(whiteBrush, 0, 0, width, height);
		
		// draw a gray border around it
		g.DrawRectangle(grayPen, 0, 0, width-1, height-1);
		
		// draw the axes
		g.DrawLine(bigBlackPen, 30, height-30, width-20, height-30);
		// All plots share this frame: the axes meet at (30, height-30), and points are scaled
		// into a span of width-60 by height-60 starting near 30.
		g.DrawLine(bigBlackPen, 30, height-30, 30, 30);
		g.DrawString("λ/√(Np(1-p))", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, (width/2) - 3, height-27);
		g.DrawString("ρ√", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, 7, (height/2) - 23);
		
		// populate a list of all eigenvalues of this component
		ArrayList eig0s = new ArrayList(cc.NumVertices);
		for(int i = 0; i < cc.NumVertices; ++i)
		{
			switch(eigenType)
			{
				case EigenType.Adjacency:
					eig0s.Add(cc.adjEigens[i]);
					break;
				case EigenType.Laplacian:
					eig0s.Add(cc.lapEigens[i]);
					break;
				case EigenType.NormalizedLaplacian:
					eig0s.Add(cc.normLapEigens[i]);
					break;
			}
		}
		
		double[] dcEigens = new double[eig0s.Count];
		double[] rhos = new double[eig0s.Count];
		
		// determine minimum and maximum magnitudes for each axis
		double minDcEigen = double.MaxValue;
		double maxDcEigen = double.MinValue;
		double minRho = double.MaxValue;
		double maxRho = double.MinValue;
		bool neededAbs;
		for(int j = 0; j < eig0s.Count; ++j)
		{
			// This fills dcEigens[j] and rhos[j] in place, so both arrays must already be
			// sized to the eigenvalue count.
			cc.getSpectralDensityValues(eigenType, j, out dcEigens[j], out rhos[j], out neededAbs);
			// The warning text is drawn at a fixed spot, so repeated warnings for several
			// eigenvalues overprint one line instead of stacking.
			if(neededAbs == true)
			{
				g.DrawString("Warning: absolute value of radicand required", new Font(FontFamily.GenericSansSerif, 7, FontStyle.Regular), blackBrush, 35, 35);
			}
			
			if(dcEigens[j] < minDcEigen)
				minDcEigen = dcEigens[j];
			if(dcEigens[j] > maxDcEigen)
				maxDcEigen = dcEigens[j];
			if(rhos[j] < minRho)
				minRho = rhos[j];
			if(rhos[j] > maxRho)
				maxRho = rhos[j];
		}
		
		// draw the vertices
		for(int i = 0; i < eig0s.Count; ++i)
		{
			// x runs from 32 at the smallest value to 32+(width-60) at the largest. For
			// example, with width=260, the range is 32 to 232. y is flipped so that the
			// largest rho is at the top (28) and the smallest at 28+(height-60).
			double x = 32 + (1-(( maxDcEigen-dcEigens[i]) / (maxDcEigen-minDcEigen)))*(width-60);
			double y = 28 + ((maxRho-rhos[i]) / (maxRho-minRho))*(height-60);
			g.DrawEllipse(grayPen, (int)x, (int)y, 4, 4);
		}
		
		g.DrawString(minRho.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 7, height-50);
		g.DrawString(maxRho.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 7, 17);
		g.DrawString(minDcEigen.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 17, height-27);
		g.DrawString(maxDcEigen.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, width-52, height-27);
		return pic;
	}

	/// <summary>
	/// This component's eigenvalues of the given type, smallest to largest from left to right.
	/// </summary>
	public Bitmap drawEigenvalues(EigenType eigenType, int width, int height)
	{
		ConnectedComponent cc = this;
		
		// create a new image
		Bitmap pic = new Bitmap(width, height);
		
		// get a Graphics object from it
		Graphics g = Graphics.FromImage(pic);
		
		// create an ArrayList of the eigenvalues and sort it
		ArrayList eigens = new ArrayList(cc.NumVertices);
		for(int i = 0; i < cc.NumVertices; ++i)
		{
			switch(eigenType)
			{
				case EigenType.Adjacency:
					eigens.Add(cc.adjEigens[i]);
					break;
				case EigenType.Laplacian:
					eigens.Add(cc.lapEigens[i]);
					break;
				case EigenType.NormalizedLaplacian:
					eigens.Add(cc.normLapEigens[i]);
					break;
			}
		}
		// Sorting puts the extremes at the two ends, and index order becomes the x order of
		// the plot.
		eigens.Sort();

		// Index 0 and Count-1 assume at least one eigenvalue in the component.
		double minEigen = (double)eigens[0];
		double maxEigen = (double)eigens[eigens.Count-1];

		// fill it with white
		g.FillRectangle(whiteBrush, 0, 0, width, height);
		
		// draw a gray border around it
		g.DrawRectangle(grayPen, 0, 0, width-1, height-1);
		
		// draw the axes
		g.DrawLine(bigBlackPen, 30, height-30, width-20, height-30);
		g.DrawLine(bigBlackPen, 30, height-30, 30, 30);
		g.DrawString("Eigenvalue", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, (width/2) - 30, height-27);
		g.DrawString("λ", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, 5, (height/2) - 5);

		// draw some info
		g.DrawString(((int)minEigen).ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 26 - ((int)minEigen).ToString().Length * 8, height-38);
		g.DrawString(((int)maxEigen).ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 26 - ((int)maxEigen).ToString().Length * 8, 27);
		g.DrawString("1", new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 27, height-27);
		g.DrawString(eigens.Count.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, width-42, height-27);
		
		// draw the sorted eigenvalues
		for(int i = 0; i < eigens.Count; ++i)
		{
			// This uses the same spacing as the eigenvector plot: x = 32 + (i/n)*(width-60).
			// The -2 on y centres the 4-pixel circle on the value.
			double x = 32 + (1-(( (double)(eigens.Count-i)) / (((double)eigens.Count))))*(width-60);
			double y = 30 + ((maxEigen-(double)eigens[i]) / (maxEigen-minEigen))*(height-60) - 2;
			g.DrawEllipse(grayPen, (int)x, (int)y, 4, 4);
		}
		return pic;
	}

	/// <summary>
	/// Eigenvector <paramref name="which"/> of the given type: one point per vertex, ordered by
	/// its entry (sortEigen) or by degree, with the selected vertex in red. Each vertex's x is
	/// stored in its eigen information, where a click on the plot finds it.
	/// </summary>
	public Bitmap drawEigenvectors(EigenType eigenType, int which, Vertex vertex, bool sortEigen, int width, int height)
	{
		ConnectedComponent cc = this;
		
		// create a new image
		Bitmap pic = new Bitmap(width, height);
		
		// get a Graphics object from it
		Graphics g = Graphics.FromImage(pic);

		// create an ArrayList of all nodes, and sort it by which eigenvector
		ArrayList eigenvector = new ArrayList(cc.NumVertices);
		foreach(DictionaryEntry dic in cc.Vertices)
		{
			Vertex node = (Vertex)dic.Value;
			eigenvector.Add(node);
		}
		
		// This first sort only finds the smallest and largest entries for the axis labels. The
		// list is sorted again below in the order the user picked, so the labels stay correct
		// when the plot is ordered by degree.
		System.Collections.IComparer eigenComparer = new sortByEigenvector(eigenType, which);
		eigenvector.Sort(eigenComparer);

		double eigen_largest = 0.0;
		double eigen_smallest = 0.0;
		
		switch(eigenType)
		{
			case EigenType.Adjacency:
				eigen_largest = ((Vertex)eigenvector[eigenvector.Count-1]).getAdjacencyEigenvectorEntry(which);
				eigen_smallest = ((Vertex)eigenvector[0]).getAdjacencyEigenvectorEntry(which);
				break;
			case EigenType.Laplacian:
				eigen_largest = ((Vertex)eigenvector[eigenvector.Count-1]).getLaplacianEigenvectorEntry(which);
				eigen_smallest = ((Vertex)eigenvector[0]).getLaplacianEigenvectorEntry(which);
				break;
			case EigenType.NormalizedLaplacian:
				eigen_largest = ((Vertex)eigenvector[eigenvector.Count-1]).getNormalizedLaplacianEigenvectorEntry(which);
				eigen_smallest = ((Vertex)eigenvector[0]).getNormalizedLaplacianEigenvectorEntry(which);
				break;
		}
		
		// sort it either by degree or eigenvalue, depending on this Vertex's state
		if(sortEigen == true)
		{
			eigenComparer = new sortByEigenvector(eigenType, which);
		}
		else
		{
			eigenComparer = new sortByDegree();
		}
		// From here on, list position decides each node's x coordinate, so this sort must come
		// before the layout loop.
		eigenvector.Sort(eigenComparer);
		
		// fill it with white
		g.FillRectangle(whiteBrush, 0, 0, width, height);
		
		// draw a gray border around it
		g.DrawRectangle(grayPen, 0, 0, width-1, height-1);
		
		// draw the axes
		g.DrawLine(bigBlackPen, 30, height-30, width-20, height-30);
		g.DrawLine(bigBlackPen, 30, height-30, 30, 30);
		g.DrawString("λ", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, 3, (height/2) - 5);
		switch(eigenType)
		{
			case EigenType.Adjacency:
				g.DrawString(eigen_smallest.ToString().Substring(0, Math.Min(eigen_smallest.ToString().Length, 4)), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 3, height-38);
				g.DrawString(eigen_largest.ToString().Substring(0, Math.Min(eigen_largest.ToString().Length, 4)), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 3, 27);
				break;
			case EigenType.Laplacian:
				g.DrawString(eigen_smallest.ToString().Substring(0, Math.Min(eigen_smallest.ToString().Length, 4)), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 3, height-38);
				g.DrawString(eigen_largest.ToString().Substring(0, Math.Min(eigen_largest.ToString().Length, 4)), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 3, 27);
				break;
			case EigenType.NormalizedLaplacian:
				g.DrawString(eigen_smallest.ToString().Substring(0, Math.Min(eigen_smallest.ToString().Length, 4)), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 3, height-38);
				g.DrawString(eigen_largest.ToString().Substring(0, Math.Min(eigen_largest.ToString().Length, 4)), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 3, 27);
				break;
		}
		if(sortEigen == true)
		{
			g.DrawString("Node (sorted by λ)", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, (width/2) - 30, height-27);
		}
		else
		{
			g.DrawString("Node (sorted by degree)", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, (width/2) - 30, height-27);
			g.DrawString(((Vertex)eigenvector[0]).ConnectedTo.Count.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 27, height-27);
			g.DrawString(((Vertex)eigenvector[eigenvector.Count-1]).ConnectedTo.Count.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, width-42, height-27);
		}
		
		// Each node's x position is written back into its eigen information for this
		// eigenvector index. The drawing loop below reads x from there. y is not set in this
		// method and is read as already stored on the node.
		for(int i = 0; i < eigenvector.Count; ++i)
		{
			Vertex node = (Vertex)eigenvector[i];
			
			// draw the vectors
			if(sortEigen == true)
			{
				switch(eigenType)
				{
					case EigenType.Adjacency:
						// With n nodes, x = 32 + (i/n)*(width-60). For example, with n=4 and
						// width=260, i=0 gives 32 and i=3 gives 182. The last node never
						// reaches the right end of the axis.
						node.AdjacencyEigenInformation.x[which] = 32 + (1-(( (double)(eigenvector.Count-i)) / (((double)eigenvector.Count))))*(width-60);
						break;
					case EigenType.Laplacian:
						node.LaplacianEigenInformation.x[which] = 32 + (1-(( (double)(eigenvector.Count-i)) / (((double)eigenvector.Count))))*(width-60);
						break;
					case EigenType.NormalizedLaplacian:
						node.NormalizedLaplacianEigenInformation.x[which] = 32 + (1-(( (double)(eigenvector.Count-i)) / (((double)eigenvector.Count))))*(width-60);
						break;
				}
			}
			else
			{
				// minVal is taken from the first sorted node and maxVal from the last, as the
				// nodes are sorted by ascending degree. For example, with first degree 1 and last
				// degree 5, a degree-1 node gives (5-1)/(5-1)=1, so x=32, and a degree-5 node gives
				// x=32+(width-60). The first node lands at the left edge and the last at the right.
				double minVal = ((Vertex)eigenvector[0]).Degree;
				double maxVal = ((Vertex)eigenvector[eigenvector.Count-1]).Degree;
				// When all degrees are equal the map would be 0/0, and the nodes are centred instead.
				double x = maxVal == minVal ? 30 + 0.5*(width-60) : 32 + (1-((maxVal-node.Degree) / (maxVal-minVal)))*(width-60);
				switch(eigenType)
				{
					case EigenType.Adjacency:
						node.AdjacencyEigenInformation.x[which] = x;
						break;
					case EigenType.Laplacian:
						node.LaplacianEigenInformation.x[which] = x;
						break;
					case EigenType.NormalizedLaplacian:
						node.NormalizedLaplacianEigenInformation.x[which] = x;
						break;
				}
			}
		}
		
		// draw all nodes' eigenvector entries
		for(int i = 0; i < eigenvector.Count; ++i)
		{
			Vertex node = (Vertex)eigenvector[i];
			// The selected vertex is skipped here so it is drawn only once, in red, on top of
			// the others.
			if(node == vertex)
				continue;
			switch(eigenType)
			{
				case EigenType.Adjacency:
					g.DrawEllipse(grayPen, (int)node.AdjacencyEigenInformation.x[which], (int)node.AdjacencyEigenInformation.y[which], 4, 4);
					break;
				case EigenType.Laplacian:
					g.DrawEllipse(grayPen, (int)node.LaplacianEigenInformation.x[which], (int)node.LaplacianEigenInformation.y[which], 4, 4);
					break;
				case EigenType.NormalizedLaplacian:
					g.DrawEllipse(grayPen, (int)node.NormalizedLaplacianEigenInformation.x[which], (int)node.NormalizedLaplacianEigenInformation.y[which], 4, 4);
					break;
			}
		}
		
		// draw the currently selected vertex
		switch(eigenType)
		{
			case EigenType.Adjacency:
				// The filled 6x6 circle is shifted by -1 so it sits centred over the 4x4
				// outline used for every other node.
				g.FillEllipse(redBrush, (int)vertex.AdjacencyEigenInformation.x[which]-1, (int)vertex.AdjacencyEigenInformation.y[which]-1, 6, 6);
				break;
			case EigenType.Laplacian:
				g.FillEllipse(redBrush, (int)vertex.LaplacianEigenInformation.x[which]-1, (int)vertex.LaplacianEigenInformation.y[which]-1, 6, 6);
				break;
			case EigenType.NormalizedLaplacian:
				g.FillEllipse(redBrush, (int)vertex.NormalizedLaplacianEigenInformation.x[which]-1, (int)vertex.NormalizedLaplacianEigenInformation.y[which]-1, 6, 6);
				break;
		}
		return pic;
	}

} // End ConnectedComponent class
} // End SpectralNet namespace
