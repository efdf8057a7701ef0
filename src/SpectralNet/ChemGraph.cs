using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using CenterSpace.NMath.Core;


namespace SpectralNet
{
public partial class ChemGraph 
{	
	/// <summary>
	/// Keys are vertex IDs, so each ID can be held by only one vertex and adding a duplicate ID
	/// throws.
	/// </summary>
	private Hashtable _vertices;
	private ArrayList _edges;
	private ArrayList _components;
	private ArrayList _files = null;
	
	public bool isBipartite = true;
	public bool isUnweighted = false;
	private displayType _display;
	

    public bool drawConnectedEdges = true;
	public bool drawOtherEdges = true;

    public UserOptions options = new UserOptions();
    public int mainDisplayWidth = 0;
    public int mainDisplayHeight = 0;
    public int smallDisplayWidth = 0;
    public int smallDisplayHeight = 0;
    public string mainDisplayLocation;
    public string pcaDisplayLocation; 
    public ProgressBar pb;
    public bool submittedViaCommandLine = false;

    /// <summary>
    /// Gives double.MaxValue when there are no edges. findPathLengths compares this with
    /// maxEdgeWeight to pick between breadth-first search and Floyd.
    /// </summary>
    public double minEdgeWeight
    {
        get
        {
            double minimum = double.MaxValue;
                  
            foreach (Edge edge in this.Edges)
            {
             if (edge.weight < minimum)
                minimum = edge.weight;
            }
            return minimum;
        }
    }

	/// <summary>
	/// Gives double.MinValue when there are no edges, so on an empty graph min and max differ and
	/// the Floyd branch runs.
	/// </summary>
	public double maxEdgeWeight
	{
		get 
		{
            double maximum = double.MinValue;
            foreach (Edge edge in this.Edges)
            {
                if (edge.weight > maximum)
                    maximum = edge.weight;
            }
            return maximum;
		}
	}

    // For PCA calculations
    private Vertex _selectedVertex = null;
    public bool pcaCalculated = false; 
    public DoubleMatrix pcaScores = null;

	public Vertex SelectedVertex 
	{
		get 
		{
			return _selectedVertex;
		}
		set 
		{
			_selectedVertex = value;
		}
	}
	
	public displayType DisplayType
	{
		get
		{
			return _display;
		}
		set
		{
			_display = value;
		}
	}

	public int NumVertices 
	{
		get
		{
			return _vertices.Count;
		}
	}

	public int NumEdges 
	{
		get 
		{
			return _edges.Count;
		}
	}

	public Hashtable Vertices 
	{
		get 	
		{
			return _vertices;
		}
	}
	
	public ArrayList Edges 
	{
		get 
		{
			return _edges;
		}
	}
	
	public ArrayList Components 
	{
		get 
		{
			return _components;
		}
	}
	
	public int NumComponents 
	{
		get 
		{
			return _components.Count;
		}
	}
	
	public Vertex getVertex(int ID) 
	{
		return (Vertex)_vertices[ID];
	}
	/// <summary>
	/// Linear scan that returns the first vertex with a matching label. Labels are not checked for
	/// uniqueness, and null means no match.
	/// </summary>
	public Vertex getVertex(string label)
	{
		
		foreach (DictionaryEntry item in _vertices)
		{
			Vertex v = (Vertex)item.Value;
			if (v.Label == label)
				return v;
		}
		return null;
	}

    public void addFile(string s) 
    {
        this._files.Add(s);
    }

    /// size is the initial size that the hashtable for this ChemGraph should have
    public ChemGraph(int size, int displayWidth, int displayHeight)
    {
        _vertices = new Hashtable(size);
        _edges = new ArrayList();
        _files = new ArrayList();
        mainDisplayWidth = displayWidth;
        mainDisplayHeight = displayHeight;
        // It makes looking nicer to have the small displays be smaller than
        // the main display, but it doesn't have to be this way
        smallDisplayHeight = 280;  
        smallDisplayWidth = 450;
        pcaCalculated = false;
        submittedViaCommandLine = false;
    }

    /// Each collapsed node must have at least two nodes that have been collapsed into it.
    /// 
    /// Changes the graph so that a new Vertex is created with a sum of the weights of the old edges from each 
    /// of the old parent nodes to that Vertex.
    public Vertex collapseNodes(string name, ArrayList nodes)
    {

        // Just a quick test to make sure no one calls this without necessary prerequisites
        if (nodes.Count < 2)
            throw new System.Exception("ChemGraph.collapseNodes: Cannot collapse less than two nodes into a parent node.");

        // *****************************************************
        //   Verify all nodes are in the same ConnectedComponent
        // *****************************************************
        ConnectedComponent cc = ((Vertex)nodes[0]).ConnectedComponent;
        foreach (Vertex v in nodes)
        {
            if (!object.ReferenceEquals(v.ConnectedComponent, cc))
                throw new System.Exception("ChemGraph.collapseNodes: Cannot collapse nodes that aren't in the same connected component.");
        }

        // *****************************************************
        //   Make a new vertex for the Collapsed Node
        // *****************************************************
     
        // Find the max ID number currently assigned to a Vertex
        int maxNodeID = 0;
        // New ID is one more than the largest key, so it cannot clash. With only negative IDs
        // present the new ID is 1.
        foreach (int id in this._vertices.Keys)
        {
            if (id > maxNodeID)
                maxNodeID = id;
        }
        Vertex collapsedV = new Vertex(maxNodeID + 1, name, false);
        collapsedV.ConnectedComponent = ((Vertex)nodes[0]).ConnectedComponent;
        // Must be in the table before any edge is redirected, because the later branches test for
        // edges that already point at collapsedV.
        this._vertices.Add(collapsedV.ID, collapsedV);

        // *****************************************************
        //   Remove old nodes from the Graph
        // *****************************************************
        foreach (Vertex v in nodes)
        {
            this._vertices.Remove(v.ID);
        }


        // *****************************************************
        //   Redirect the edges of the old nodes into the new one
        // *****************************************************
        // Loop through all collapsed nodes, get their referenceable Edges, and have them reference the new 
        // Collapsed Node.  If they are two paths that lead to the same node, handle the issue.
        foreach (Vertex v in nodes)
        {
            v.IsChild = true;
            v.WasConnectedTo = new ArrayList();
            foreach (Edge e in v.InEdges)
            {
                if (object.ReferenceEquals(e.v1, v))
                    v.WasConnectedTo.Add(e.v2);
                else
                    v.WasConnectedTo.Add(e.v1);
            }

            // Edges that should be remove (b/c of redundancy)
            ArrayList edgesToRemove = new ArrayList();
            // Make a copy of the InEdges list so that we don't trip over it as we alter its members
            ArrayList curInEdges = new ArrayList(v.InEdges);
            // Three cases, all resolved against collapsedV. An edge inside the set becomes a
            // single self-loop. An edge already pointing at collapsedV adds to that loop. An
            // outside edge is redirected, or its weight merged when collapsedV already links that
            // neighbour.
            foreach (Edge enew in curInEdges)
            {
                bool edgeProcessed = false;

                // If the edge to remove only exists between collapsedOnes, then treat it specially (it's going to be removed from everywhere)
                if (nodes.Contains(enew.v1) && nodes.Contains(enew.v2))
                {
                    enew.v1.removeRefToEdge(enew);
                    enew.v2.removeRefToEdge(enew);

                    // Only the first inner edge becomes the loop; later ones add their weight to
                    // it. Example: inner edges of weight 2 and 3 give one loop of weight 5.
                    if (!collapsedV.ConnectedTo.Contains(collapsedV))
                    {
                        enew.v1 = collapsedV;
                        enew.v2 = collapsedV;
                        collapsedV.addRefToEdge(enew);
                    }
                    else
                    {
                        Edge same = collapsedV.getEdgeWithVertex(collapsedV);
                        same.weight += enew.weight;
                        edgesToRemove.Add(enew);
                    }
                    edgeProcessed = true;
                }

                // If edge connects one identified vertex with another identified vertex, change that edge to be a loop as appropriate
                // for information lost by removing the consolidated vertices.
                if ((nodes.Contains(enew.v1) && object.ReferenceEquals(enew.v2, collapsedV)) ||
                    (nodes.Contains(enew.v2) && object.ReferenceEquals(enew.v1, collapsedV)))
                {
                    if (!collapsedV.ConnectedTo.Contains(collapsedV))
                    {
                        // NOTE: if only v1 or only v2 of this particular node is in nodes, then after removeRefToEdge
                        // is called on it, that loose end of the edge is removed from the graph.
                        if (object.ReferenceEquals(enew.v1, collapsedV))
                        {
                            enew.v2.removeRefToEdge(enew);
                            enew.v2 = collapsedV;
                        }
                        else
                        {
                            enew.v1.removeRefToEdge(enew);
                            enew.v1 = collapsedV;
                        }
                    }
                    else
                    {
                        // Do some removal to start off
                        if (object.ReferenceEquals(enew.v1, collapsedV))
                            enew.v2.removeRefToEdge(enew);
                        else
                            enew.v1.removeRefToEdge(enew);

                        Edge same = collapsedV.getEdgeWithVertex(collapsedV);
                        same.weight += enew.weight;
                        edgesToRemove.Add(enew);
                    }
                    edgeProcessed = true;
                }


                // If edge connects a node (that is being collapsed) to another Vertex (that isn't), redirect it to the collapsed node.
                if ((nodes.Contains(enew.v1) && !nodes.Contains(enew.v2) && !object.ReferenceEquals(collapsedV, enew.v2))
                     || (nodes.Contains(enew.v2) && !nodes.Contains(enew.v1) && !object.ReferenceEquals(collapsedV, enew.v1)))
                {
                    Vertex notToRemove = null;
                    Vertex toRemove = null;
                    if (!nodes.Contains(enew.v1))
                    {
                        notToRemove = enew.v1;
                        toRemove = enew.v2;
                    }
                    else
                    {
                        notToRemove = enew.v2;
                        toRemove = enew.v1;
                    }

                    // First edge to this outside neighbour is moved over. Later ones are dropped
                    // and their weight added, so 1.5 and 2.5 to the same neighbour become one edge
                    // of 4.0.
                    if (!collapsedV.ConnectedTo.Contains(notToRemove))
                    {
                        // NOTE: if only v1 or only v2 of this particular node is in nodes, then after removeRefToEdge
                        // is called on it, that loose end of the edge is removed from the graph.
                        // Get the edge
                        toRemove.removeRefToEdge(enew);
                        collapsedV.addRefToEdge(enew);
                        // Point that edge at the right nodes
                        if (object.ReferenceEquals(enew.v1, toRemove))
                            enew.v1 = collapsedV;
                        else
                            enew.v2 = collapsedV;
                    }
                    else
                    {
                        // Do some removal to start off
                        toRemove.removeRefToEdge(enew);
                        notToRemove.removeRefToEdge(enew);
                        edgesToRemove.Add(enew);
                        // Add weight
                        Edge same = collapsedV.getEdgeWithVertex(notToRemove);
                        same.weight += enew.weight;
                    }
                    edgeProcessed = true;
                }

                // No possible cases should have been left unhandled (since all of them must involve at least one of the
                // vertices in nodes.
                if (!edgeProcessed)
                    throw new System.Exception("collapseNodes: Mishandled an edge case when collapsing nodes.");
            }
        
            // Remove edges that need to be removed from the ChemGraph -- NEED TO THIS TO AVOID CONCURRENCY PROBLEMS
            foreach (Edge edge in edgesToRemove)
            {
                this.removeEdge(edge.v1, edge.v2);
                collapsedV.removeRefToEdge(edge);
            }
        }


        // *****************************************************
        //   Fix components and component calculations
        // *****************************************************
        ConnectedComponent colCC = collapsedV.ConnectedComponent;
        // Keeps the component's vertex list in step with the graph table, before the matrix is
        // rebuilt at the new size.
        colCC.Vertices.Add(collapsedV.ID, collapsedV);
        foreach (Vertex nV in nodes)
        {
            colCC.Vertices.Remove(nV.ID);
        }

        //Because the sizes of the matrices are changing, we have to make a new matrix for the ConnectedComponent
        colCC.createAdjMatrix(collapsedV.ConnectedComponent.Vertices.Count);
        // As in UpdateComponents, only a component of more than three vertices gets spectra.
        if (colCC.NumVertices > 3)
            colCC.calculateVertexComponentInformation(this.pb);
        else
            foreach (DictionaryEntry entry in colCC.Vertices)
                ((Vertex)entry.Value).hasComponentInfo = false;

        return collapsedV;
    }

    /// <summary>
    /// Recursive depth-first search that collects the unmarked vertices reachable from v, not v
    /// itself. Deep chains use one stack frame per vertex.
    /// </summary>
    private void dfs(Vertex v, ArrayList vertices)
    {
        foreach (Vertex ver in v.ConnectedTo)
        {
            if (ver.marked == false)
            {
                vertices.Add(ver);
                ver.marked = true;
                dfs(ver, vertices);
            }
        }
    }

    public Vertex addVertex(int id, string str, bool isChemical)
    {
        Vertex v = new Vertex(id, str, isChemical);
        _vertices.Add(id, v);
        return v;
    }
    public void addVertex(Vertex v1)
    {
        _vertices.Add(v1.ID, v1);
    }
	/// <summary>
	/// Silently ignores a second edge between the same pair, in either direction. The scan is
	/// linear in edge count, so building n edges costs O(n²).
	/// </summary>
	public void addEdge(Vertex v1, Vertex v2, string str, double weight) 
	{
		foreach (Edge e in _edges) 
		{
			if ((e.v1 == v1 && e.v2 == v2) || (e.v1 == v2 && e.v2 == v1)) 
			{
				return;
			}
		}
		
		_edges.Add(new Edge(v1, v2, str, weight));
	}
	
	public void addEdge(int id1, int id2, string str, double weight)
	{
		Vertex v1 = (Vertex)_vertices[id1];
		Vertex v2 = (Vertex)_vertices[id2];
		
		// A missing ID gives null from the Hashtable instead of throwing, so it is caught here
		// together with a null edge type.
		if (v1 != null && v2 != null && str != null) {
			foreach (Edge e in _edges) 
			{
				if ((e.v1 == v1 && e.v2 == v2) || (e.v1 == v2 && e.v2 == v1)) 
				{
					return;
				}
			}
			
			_edges.Add(new Edge(v1, v2, str, weight));
		}
		else
		{
			throw new System.ArgumentException("Either one of the IDs you passed isn't paired with a vertex, or the edge type was null.");
		}
	}
    /// <summary>
    /// Only the last matching edge is removed. Both endpoints also drop their reference to it.
    /// </summary>
    public void removeEdge(Vertex v1, Vertex v2)
    {
        Edge eToRemove = null;
        foreach (Edge e in this._edges)
        {
            if ((e.v1 == v1 && e.v2 == v2) || (e.v2 == v1 && e.v1 == v2))
            {
                eToRemove = e;
            }
        }

        if (eToRemove != null)
        {
            this._edges.Remove(eToRemove);
            eToRemove.v1.removeRefToEdge(eToRemove);
            eToRemove.v2.removeRefToEdge(eToRemove);
        }
    }

    /// <summary>
    /// Unlike the vertex overload, this one removes the edge only from the graph list, so the
    /// endpoints still hold a reference to it.
    /// </summary>
    public void removeEdge(int id1, int id2)
    {
        Edge eToRemove = null;
        Vertex v1 = (Vertex)this._vertices[id1];
        Vertex v2 = (Vertex)this._vertices[id2];
        foreach (Edge e in this._edges)
        {
            if ((e.v1 == v1 && e.v2 == v2) || (e.v2 == v1 && e.v1 == v2))
            {
                eToRemove = e;
            }
        }

        if (eToRemove != null)
        {
            this._edges.Remove(eToRemove);
        }
    }

    // PCA stuff. *********************************************

    // Transform pca coords to graph coordinates

    public void calculatePcaGraphCoords()
    {
        double graphScaleX = 1;
        double graphScaleY = 1;

        // First two principal-component scores become raw X and Y before centring and scaling.
        int dwidth = this.mainDisplayWidth;
        int dheight = this.mainDisplayHeight;

        foreach (DictionaryEntry entry in this.Vertices)
        {
            Vertex curV = (Vertex)entry.Value;
            curV.XPca = curV.getPcaValue(0);
            curV.YPca = curV.getPcaValue(1);
        }

        // Find minimum and maximum in each dimension
        double min1 = double.MaxValue;
        double max1 = double.MinValue;
        double min2 = double.MaxValue;
        double max2 = double.MinValue;

        foreach (DictionaryEntry entry in this.Vertices)
        {
            Vertex curV = (Vertex)entry.Value;
            if (curV.XPca < min1)
                min1 = curV.XPca;
            if (curV.XPca > max1)
                max1 = curV.XPca;

            if (curV.YPca < min2)
                min2 = curV.YPca;
            if (curV.YPca > max2)
                max2 = curV.YPca;
        }

        // Get all their values to fall within 0 - (dwidth - buffer), and 0 - (dheight - buffer)
        foreach (DictionaryEntry entry in this.Vertices)
        {
            Vertex curV = (Vertex)entry.Value;

            // Set center of data to 0,0
            curV.XPca -= (max1 + min1) / 2;
            curV.YPca -= (max2 + min2) / 2;

            // Scale the data to fit onto display
            graphScaleX = ((dwidth * 0.5) - 20) / (max1 - (max1 + min1) / 2);
            graphScaleY = ((dheight * 0.5) - 20) / (max2 - (max2 + min2) / 2);
        }

        // Can't put a loop for scaling and setting center to 0,0 in one b/c max1 and max2 will be reset after the scaling.

        foreach (DictionaryEntry entry in this.Vertices)
        {
            Vertex curV = (Vertex)entry.Value;
            // Shifts the centred data to the display middle less 5 px. In that example X = 6 maps
            // to 4·95 + 395 = 775.
            curV.XPca = curV.XPca * graphScaleX + (dwidth * 0.5 - 5);
            curV.YPca = curV.YPca * graphScaleY + (dheight * 0.5 - 5);
        }
    }




    /// <summary>
    /// The main view: every vertex at (X, Y).
    /// </summary>
    public Image drawGraph()
    {
        return drawView(this.Vertices.Values, this.Edges, displayType.Normal, this.SelectedVertex);
    }

    /// <summary>
    /// The PCA view: every vertex at (XPca, YPca).
    /// </summary>
    public Image drawPcaGraph()
    {
        return drawView(this.Vertices.Values, this.Edges, displayType.PCA, this.SelectedVertex);
    }

    /// <summary>
    /// Draws the vertices and edges on a mainDisplayWidth x mainDisplayHeight bitmap at the
    /// coordinates of the given view. An edge at the selected vertex shows if drawConnectedEdges,
    /// any other if drawOtherEdges, grey from 0.8 (lightest) to 0.2 (heaviest) as in the VRML
    /// export. Markers are centred on the coordinates, where Image_Clicked looks for them; the
    /// selected vertex is red and drawn last, the others dark blue.
    /// </summary>
    public Bitmap drawView(ICollection vertices, ArrayList edges, displayType type, Vertex selected)
    {
        Bitmap bmp = new Bitmap(mainDisplayWidth, mainDisplayHeight);
        Graphics g = Graphics.FromImage(bmp);
        g.FillRectangle(Brushes.White, 0, 0, mainDisplayWidth, mainDisplayHeight);
        g.DrawRectangle(Pens.Gray, 0, 0, mainDisplayWidth - 1, mainDisplayHeight - 1);

        double min = minEdgeWeight;
        double max = maxEdgeWeight;
        foreach (Edge edge in edges)
        {
            bool connected = (edge.v1 == selected || edge.v2 == selected);
            if ((connected && !drawConnectedEdges) || (!connected && !drawOtherEdges))
                continue;
            double col = (min == max) ? 0.4 : 0.8 - ((edge.weight - min) / (max - min)) * 0.6;
            Pen pen = new Pen(Color.FromArgb((int)(col * 255), (int)(col * 255), (int)(col * 255)), 1);
            g.DrawLine(pen, viewPoint(edge.v1, type), viewPoint(edge.v2, type));
            pen.Dispose();
        }

        Brush blueBrush = new SolidBrush(Color.FromArgb(0, 51, 153));
        foreach (Vertex v in vertices)
        {
            PointF p = viewPoint(v, type);
            g.FillEllipse(blueBrush, p.X - 3, p.Y - 3, 6, 6);
        }
        PointF s = viewPoint(selected, type);
        g.FillEllipse(new SolidBrush(Color.FromArgb(255, 51, 0)), s.X - 4, s.Y - 4, 8, 8);
        g.Dispose();
        return bmp;
    }

    private static PointF viewPoint(Vertex v, displayType type)
    {
        if (type == displayType.PCA)
            return new PointF((float)v.XPca, (float)v.YPca);
        if (type == displayType.LaplacianLLE)
            return new PointF((float)v.XLap, (float)v.YLap);
        return new PointF((float)v.X, (float)v.Y);
    }

} // End ChemGraph class
} // End SpectralNet namespace
