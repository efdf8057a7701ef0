using System;
using System.Collections;
using System.Diagnostics;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.IO;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using CenterSpace.NMath.Stats;

namespace SpectralNET
{
	/// <summary>
	/// A weighted graph keyed by vertex ID. It also holds the connected components and the
	/// temporary image files made for display.
	/// </summary>
	public class ChemGraph
	{
		private Hashtable _vertices;
		private System.Collections.ArrayList _edges;
		private System.Collections.ArrayList _components;
		private System.Collections.ArrayList _files;
		public bool isBipartite;
		public bool isUnweighted;

		private displayType _display;
		public bool drawConnectedEdges;
		public bool drawOtherEdges;
		private System.Web.TraceContext _traceContext;

		public UserOptions options;
		public int mainDisplayWidth, mainDisplayHeight, smallDisplayWidth, smallDisplayHeight;

		public string mainDisplayLocation, pcaDisplayLocation, graphDirectory;
		private Vertex _selectedVertex;
		public bool pcaCalculated;
		public DoubleMatrix pcaScores;

		public double minEdgeWeight
		{
			get
			{
				double minWeight = double.MaxValue;
				foreach (Edge ed in Edges)
				{
					if (ed.weight < minWeight)
						minWeight = ed.weight;
				}
				return minWeight;
			}
		}
		public double maxEdgeWeight
		{
			get
			{
				double maxWeight = double.MinValue;
				foreach (Edge ed in Edges)
				{
					if (ed.weight > maxWeight)
						maxWeight = ed.weight;
				}
				return maxWeight;
			}
		}
		public Vertex SelectedVertex
		{
			get { return _selectedVertex; }
			set { _selectedVertex = value; }
		}
		public displayType DisplayType
		{
			get { return _display; }
			set { _display = value; }
		}
		public int NumVertices
		{
			get { return _vertices.Count; }
		}
		public int NumEdges
		{
			get { return _edges.Count; }
		}
		public System.Collections.Hashtable Vertices
		{
			get { return _vertices; }
		}
		public System.Collections.ArrayList Edges
		{
			get { return _edges; }
		}
		public System.Collections.ArrayList Components
		{
			get { return _components; }
		}
		public int NumComponents
		{
			get { return _components.Count; }
		}

		public Vertex getVertex(int ID)
		{
			return (Vertex)(_vertices[ID]);
		}
		public Vertex getVertex(string label)
		{
			foreach (DictionaryEntry de in _vertices)
			{
				Vertex temp = (Vertex)de.Value;
				if (temp.Label == label)
					return temp;
			}
			return null;
		}

		public void addFile(string s)
		{
			_files.Add(s);
		}

		public ChemGraph(int size, System.Web.TraceContext tc, int displayWidth, int displayHeight, string graphDir)
		{
			_traceContext = tc;
			_vertices = new Hashtable(size);
			_edges = new ArrayList();
			_files = new ArrayList();
			isBipartite = true;
			drawConnectedEdges = true;
			drawOtherEdges = true;
			options = new UserOptions();
			mainDisplayWidth = displayWidth;
			mainDisplayHeight = displayHeight;
			smallDisplayHeight = 280;
			smallDisplayWidth = 450;
			graphDirectory = graphDir;
			pcaCalculated = false;
		}

		/// <summary>
		/// The finalizer deletes any image files still on record. Failures are ignored because a
		/// file may already be gone or still locked.
		/// </summary>
		~ChemGraph()
		{
			foreach (string filename in _files)
			{
				try
				{
					File.Delete(filename);
				}
				catch { }
			}

		}

		/// <summary>
		/// The list is copied first because deleting while iterating _files would break the
		/// enumeration. A file that fails to delete stays listed, so a later call can try again.
		/// </summary>
		public void deleteFiles()
		{
			//duplicate the array list to check it as I remove things
			ArrayList temp = new ArrayList();
			foreach (string filename in _files)
			{
				temp.Add(filename);
			}

			foreach (string filename in temp)
			{
				try
				{
					File.Delete(filename);
					_files.Remove(filename);
				}
				catch { }
			}
		}

		/// <summary>
		/// This rebuilds the components with a breadth-first search. The marked flags are never
		/// cleared here, so a vertex marked by an earlier call is skipped and will not be placed in
		/// any new component.
		/// </summary>
		public void UpdateComponents()
		{
			DataAnalyzer dummyPage = new DataAnalyzer();
			dummyPage.Trace.Write("ChemGraph.UpdateComponents", "Beginning");
			//...use a simple BFS to figure out the components.
			_components = new ArrayList();

			//first BFS
			foreach (DictionaryEntry de in _vertices)
			{
				Vertex temp = (Vertex)(de.Value);
				if (!temp.marked)
				{

					ConnectedComponent comp = new ConnectedComponent(_traceContext);
					Queue q = new Queue();
					temp.marked = true;
					q.Enqueue(temp);
					while (q.Count > 0)
					{
						Vertex v1 = (Vertex)(q.Dequeue());
						comp.addVertex(v1);

						foreach (Vertex child in v1.ConnectedTo)
						{
							if (!child.marked)
							{
								child.marked = true;
								q.Enqueue(child);
							}
						}
					}
					comp.createAdjMatrix(comp.Vertices.Count);
					comp.Graph = this;
					_components.Add(comp);
				}
			}

			dummyPage.Trace.Write("ChemGraph.UpdateComponents", "BFS performed, found " + _components.Count + " connected components");

			// Spectral information is only computed for components with more than three vertices.
			// Smaller ones keep hasComponentInfo as it was.
			foreach (ConnectedComponent comp in _components)
			{
				if (comp.NumVertices > 3)
				{
					dummyPage.Trace.Write("UpdateComponents", "component large enough, calculating info");
					comp.calculateVertexComponentInformation();
				}
			}
			dummyPage.Trace.Write("ChemGraph.UpdateComponents", "Connected component calculation complete");
			dummyPage.Trace.Write("UpdateComponents", "Finished");
		}

		/// <summary>
		/// Merges two or more vertices of one component into a new parent vertex. Edges inside the
		/// group fold into one self-loop, and edges leaving the group are moved onto the parent.
		/// Duplicate parallel edges are merged by adding their weights together.
		/// </summary>
		public Vertex collapseNodes(string name, ArrayList nodes)
		{
			if (nodes.Count < 2) throw new System.Exception("ChemGraph.collapseNodes: Cannot collapse less than two nodes into a parent node.");

			ConnectedComponent testComponent = ((Vertex)(nodes[0])).ConnectedComponent;
			foreach (Vertex vertToCheck in nodes)
			{
				if (vertToCheck.ConnectedComponent != testComponent) throw new System.Exception("ChemGraph.collapseNodes: Cannot collapse nodes that aren't in the same connected component.");
			}

			// The new parent gets an ID one higher than the largest existing key, so it cannot
			// collide. If all keys are negative, the ID is 1.
			int maxID = 0;

			foreach (int id in _vertices.Keys)
			{
				if (id > maxID) maxID = id;
			}

			Vertex centralNode = new Vertex(maxID + 1, name, false);  // The node around which all other nodes will be collapsed

			centralNode.ConnectedComponent = ((Vertex)(nodes[0])).ConnectedComponent;

			_vertices.Add(centralNode.ID, centralNode);

			// Now, loop through all nodes, pulling them out and rewiring edges

			foreach (Vertex vert in nodes)
			{
				_vertices.Remove(vert.ID);
			}

			foreach (Vertex vert in nodes)
			{
				vert.IsChild = true;
				vert.WasConnectedTo = new ArrayList();

				// The original neighbours are recorded before the edges are changed, so the former
				// structure of the child can still be read afterwards.
				foreach (Edge ed in vert.InEdges)
				{
					if (ed.v1 == vert)
					{
						vert.WasConnectedTo.Add(ed.v2); // Keep track of who the node was originally connected to
					}
					else
					{
						vert.WasConnectedTo.Add(ed.v1); // Keep track of who the node was originally connected to
					}
				}

				ArrayList edgesToRemove = new ArrayList();

				// This iterates over a copy because removeRefToEdge and addRefToEdge change
				// vert.InEdges during the loop.
				ArrayList edges = new ArrayList(vert.InEdges);
				foreach (Edge ed in edges)
				{
					bool flag = false; //only used to confirm we accomplished what we wanted to.

					// Both ends are in the group, so the edge turns into the parent's self-loop.
					// If the loop already exists, its weight is added instead: weights 2 and 3
					// become one loop of weight 5.
					if (nodes.Contains(ed.v1) && nodes.Contains(ed.v2))
					{
						// remove it from the Vertices and make it so the BFS algorithm will not stop at a central node
						ed.v1.removeRefToEdge(ed);
						ed.v2.removeRefToEdge(ed);

						if (!centralNode.ConnectedTo.Contains(centralNode)) //if central node is NOT already pointing to itself
						{
							//remove this edge, and make a new self-loop that contains the original weight of the edge
							ed.v1 = centralNode;
							ed.v2 = centralNode;
							centralNode.addRefToEdge(ed);
						}
						else // it is already pointing to itself, add in the weight to the central node's existing self-loop
						{ //...and mark this edge for later deletion
							centralNode.getEdgeWithVertex(centralNode).weight += ed.weight;
							edgesToRemove.Add(ed);
						}
						flag = true; //confirmation of what we wanted to accomplish, just a sanity check, in case I make a dumb mistake up the road.
					}
					// This is an edge already moved from a child to the parent. It also becomes
					// the self-loop, or adds its weight to the existing one.
					if (nodes.Contains(ed.v1) && ed.v2 == centralNode || nodes.Contains(ed.v2) && ed.v1 == centralNode)  //if v1 is to be collapsed and v2 == centralNode, or visaversa.
					{
						if (!centralNode.ConnectedTo.Contains(centralNode))
						{
							//remove it from the Vertices and make it so the BFS algorithm will not stop at a central node
							if (ed.v1 == centralNode)
							{
								ed.v2.removeRefToEdge(ed);
								ed.v2 = centralNode;
							}
							else //(ed.v2 == centralNode)
							{
								ed.v1.removeRefToEdge(ed);
								ed.v1 = centralNode;
							}
						}
						else
						{
							if (ed.v1 == centralNode)
								ed.v2.removeRefToEdge(ed);
							else
								ed.v1.removeRefToEdge(ed);
							centralNode.getEdgeWithVertex(centralNode).weight += ed.weight;
							edgesToRemove.Add(ed);
						}

						flag = true; //confirmation of what we wanted to accomplish, just a sanity check, in case I make a dumb mistake up the road
					}
					// One end lies outside the group. The edge moves to the parent, unless the
					// parent already links to that outside vertex. In that case the weight is
					// added to the existing edge and this edge is dropped.
					if (nodes.Contains(ed.v1) && !nodes.Contains(ed.v2) && centralNode != ed.v2 ||
					  nodes.Contains(ed.v2) && !nodes.Contains(ed.v1) && centralNode != ed.v1)
					{
						Vertex temp = null;
						Vertex temp2 = null;

						if (!nodes.Contains(ed.v1))
						{
							temp = ed.v1;
							temp2 = ed.v2;
						}
						else
						{
							temp = ed.v2;
							temp2 = ed.v1;
						}

						if (!centralNode.ConnectedTo.Contains(temp))
						{
							//remove it from the Vertices and make it so the BFS algorithm will not stop at a central node
							temp2.removeRefToEdge(ed);
							centralNode.addRefToEdge(ed);
							if (ed.v1 == temp2)
								ed.v1 = centralNode;
							else
								ed.v2 = centralNode;
						}
						else
						{
							temp2.removeRefToEdge(ed);
							temp.removeRefToEdge(ed);
							edgesToRemove.Add(ed);
							centralNode.getEdgeWithVertex(temp).weight += ed.weight;
						}
						flag = true; //confirmation of what we wanted to accomplish, just a sanity check, in case I make a dumb mistake up the road
					}
					// Every edge must match one of the three cases above. An edge that matches
					// none aborts the collapse.
					if (!flag)
						throw new System.Exception("collapseNodes: Mishandled an edge case when collapsing nodes.");
				}

				// Dropped edges are removed from the graph's edge list only after the loop, so the
				// copied list being iterated is never changed.
				foreach (Edge ed in edgesToRemove)
				{
					this.removeEdge(ed.v1, ed.v2);
					centralNode.removeRefToEdge(ed);
				}
			}

			// The component swaps the children for the parent and rebuilds its matrices. The
			// parent gets a fresh layout and spectral data, even when the component has three
			// vertices or fewer.
			ConnectedComponent cc = centralNode.ConnectedComponent;
			cc.Vertices.Add(centralNode.ID, centralNode);
			foreach (Vertex vert in nodes)
			{
				cc.Vertices.Remove(vert.ID);
			}
			cc.createAdjMatrix(centralNode.ConnectedComponent.Vertices.Count);
			cc.calculateVertexComponentInformation();

			return centralNode;
		}

		private void dfs(Vertex v, System.Collections.ArrayList vertices)
		{
			foreach (Vertex conn in v.ConnectedTo)
			{
				if (!conn.marked)
				{
					vertices.Add(conn);
					conn.marked = true;
					this.dfs(conn, vertices);
				}
			}
		}

		public Vertex addVertex(int id, string str, bool isChemical)
		{
			Vertex temp = new Vertex(id, str, isChemical);
			_vertices.Add(id, temp);
			return temp;
		}
		public void addVertex(Vertex v1)
		{
			_vertices.Add(v1.ID, v1);
		}
		/// <summary>
		/// Adds an edge between two vertices, unless an edge between them already exists.
		/// </summary>
		/// <param name="v1">first connection</param>
		/// <param name="v2">second connection</param>
		/// <param name="str">what does this connection mean</param>
		public void addEdge(Vertex v1, Vertex v2, string str, double weight)
		{


			foreach (Edge ed in _edges)
			{
				if (ed.v1 == v1 && ed.v2 == v2 || ed.v1 == v2 && ed.v2 == v1)
				{
					return;
				}
			}
			_edges.Add(new Edge(v1, v2, str, weight));
		}

		public void addEdge(int id1, int id2, string str, double weight)
		{
			Vertex v1 = (Vertex)(_vertices[id1]), v2 = (Vertex)(_vertices[id2]);
			if (v1 != null && v2 != null && str != null)
			{
				foreach (Edge ed in _edges)
				{
					if (ed.v1 == v1 && ed.v2 == v2 || ed.v1 == v2 && ed.v2 == v1)
					{
						//edge already exists between these two vertices.
						return;
					}
				}
				_edges.Add(new Edge(v1, v2, str, weight));
				return;
			}
			else
			{
				throw new System.ArgumentException("Either one of the IDs you passed isn't paired with a vertex, or the edge type was null.");
			}
		}
		public void removeEdge(Vertex v1, Vertex v2)
		{
			Edge found = null;
			foreach (Edge ed in _edges)
			{
				if (ed.v1 == v1 && ed.v2 == v2 || ed.v2 == v1 && ed.v1 == v2)
				{
					found = ed;
				}
			}
			if (found != null)
			{
				_edges.Remove(found);
				found.v1.removeRefToEdge(found);
				found.v2.removeRefToEdge(found);
			}
		}
		/// <summary>
		/// Unlike the overload that takes vertices, this one leaves the edge listed in both
		/// vertices' InEdges.
		/// </summary>
		public void removeEdge(int id1, int id2)
		{

			Edge found = null;
			Vertex v1 = (Vertex)(_vertices[id1]), v2 = (Vertex)(_vertices[id2]);

			foreach (Edge ed in _edges)
			{
				if (ed.v1 == v1 && ed.v2 == v2 || ed.v2 == v1 && ed.v1 == v2)
				{
					found = ed;
				}
			}
			if (found != null)
				_edges.Remove(found);
		}

		#region Calculation Methods
		/// <summary>
		/// Each vertex gets PCA components 0 and 1 as coordinates. The points are centred on the
		/// midpoint of their range and scaled to fill the display with a 20-pixel margin. With a
		/// width of 800 and X ranging from -2 to 4, the centre is 1, the scale is 380 / 3, and the
		/// X values run from 15 to 775.
		/// </summary>
		public void calculatePcaGraphCoords()
		{
			double scaleFactorX = 1.0;
			double scaleFactorY = 1.0;

			int width = mainDisplayWidth;
			int height = mainDisplayHeight;


			foreach (DictionaryEntry dictionaryEntry in Vertices)
			{
				Vertex current = (Vertex)dictionaryEntry.Value;
				current.XPca = current.getPcaValue(0);
				current.YPca = current.getPcaValue(1);
			}

			double minX = double.MaxValue;
			double maxX = double.MinValue;
			double minY = double.MaxValue;
			double maxY = double.MinValue;

			foreach (DictionaryEntry dictVert in Vertices)
			{
				Vertex current = (Vertex)dictVert.Value;
				if (current.XPca < minX)
					minX = current.XPca;
				if (current.XPca > maxX)
					maxX = current.XPca;

				if (current.YPca < minY)
					minY = current.YPca;
				if (current.YPca > maxY)
					maxY = current.YPca;
			}

			foreach (DictionaryEntry dictVert in Vertices)
			{
				Vertex current = (Vertex)dictVert.Value;
				current.XPca -= (maxX + minX) / 2.0;
				current.YPca -= (maxY + minY) / 2.0;
			}

			// If every vertex has the same X (or Y), the divisor is 0 and the scale becomes
			// infinite.
			scaleFactorX = (width * 0.5 - 20) / (maxX - (maxX + minX) / 2);
			scaleFactorY = (height * 0.5 - 20) / (maxY - (maxY + minY) / 2);

			foreach (DictionaryEntry dictVert in Vertices)
			{
				Vertex current = (Vertex)dictVert.Value;
				current.XPca = current.XPca * scaleFactorX + ((width * 0.5) - 5);
				current.YPca = current.YPca * scaleFactorY + ((height * 0.5) - 5);
			}
		}
		#endregion
	}
}
