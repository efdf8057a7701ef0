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
using CenterSpace.NMath.Stats;

namespace SpectralNet
{
	/// <summary>
	/// A weighted graph keyed by vertex ID. It also holds the connected components and the
	/// temporary image files made for display.
	/// </summary>
	public partial class ChemGraph
	{
		private System.Web.TraceContext _traceContext;

		public string graphDirectory;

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
		/// This rebuilds the components with a breadth-first search. The marked flags of an earlier
		/// call are cleared first, so every vertex is placed in a new component.
		/// </summary>
		public void UpdateComponents()
		{
			_traceContext?.Write("ChemGraph.UpdateComponents", "Beginning");
			//...use a simple BFS to figure out the components.
			_components = new ArrayList();
			foreach (DictionaryEntry de in _vertices)
				((Vertex)(de.Value)).marked = false;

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

			_traceContext?.Write("ChemGraph.UpdateComponents", "BFS performed, found " + _components.Count + " connected components");

			// Spectral information is only computed for components with more than three vertices.
			// Smaller ones keep hasComponentInfo as it was.
			foreach (ConnectedComponent comp in _components)
			{
				if (comp.NumVertices > 3)
				{
					_traceContext?.Write("UpdateComponents", "component large enough, calculating info");
					comp.calculateVertexComponentInformation(this.pb);
				}
			}
			_traceContext?.Write("ChemGraph.UpdateComponents", "Connected component calculation complete");
			_traceContext?.Write("UpdateComponents", "Finished");
		}

		#region Threshold and Weight the Parsed Chemical Graphs
		/// <summary>
		/// Takes a ChemGraph and generates a "thresholded" version using Milo-style <i>k</i>-thresholding.
		/// </summary>
		/// <param name="original">The original ChemGraph.</param>
		/// <param name="numSimilarities">The minimum number of shared neighbours a pair of chemical vertices needs before it gets an edge.</param>
		/// <returns>The thresholded graph.</returns>
		public static ChemGraph chemChemGraph(ChemGraph original, int numSimilarities)
		{
			ChemGraph g;
			// Generate the set of chemical nodes
			ArrayList chemNodes = new ArrayList();
			foreach(DictionaryEntry de in original.Vertices)
			{
				Vertex v = (Vertex)de.Value;
				if(v.isChemical)
					chemNodes.Add(v);
			}	
			// Add the connections as stated by the paper
			g = new ChemGraph(chemNodes.Count, original.mainDisplayWidth, original.mainDisplayHeight);
			g.isBipartite = false;
			foreach(Vertex v in chemNodes)
				g.addVertex(v.ID,v.Label,v.isChemical);
			foreach(DictionaryEntry de1 in original.Vertices)
			{
				Vertex v1 = (Vertex)de1.Value;
				if(v1.isChemical)
				{
					foreach(DictionaryEntry de2 in original.Vertices)
					{
						Vertex v2 = (Vertex)de2.Value;
						int numSimilarCellulars = 0;
						double summedWeights = 0;
						// Pairs that are already directly connected are skipped. The pair is
						// visited in both orders, so addEdge is called twice for each qualifying
						// pair.
						if(v1 != v2 && v2.isChemical && !v1.ConnectedTo.Contains(v2))
						{
							foreach(Vertex v3 in v2.ConnectedTo)
							{
								// if these Osprey vertices are connected to the same cellular vertex, add an edge between them
								if(v1.ConnectedTo.Contains(v3))
								{
									numSimilarCellulars++;
									// get the weighted relationship between v1 and v3
									double w13 = v1.getEdgeWithVertex(v3).weight;
									// get the weighted relationship between v2 and v3
									double w23 = v2.getEdgeWithVertex(v3).weight;
									// multiply them together, per the paper
									summedWeights += (w13*w23);
								}
							}
							// add a weighted edge between the nodes if they have the same number of similarities
							if(numSimilarCellulars >= numSimilarities)
								g.addEdge(v1.ID,v2.ID,"",summedWeights);
						}
					}
				}
			}
			return g;
		}

		public static void setupGraph(ChemGraph g)
		{
			double ws = 1;
			double hs = 1;
			int width = g.mainDisplayWidth;
			int height = g.mainDisplayHeight;

			double xmin = double.MaxValue;
			double xmax = double.MinValue;
			double ymin = double.MaxValue;
			double ymax = double.MinValue;
			foreach(DictionaryEntry de in g.Vertices)
			{
				Vertex v = (Vertex)de.Value;
				if(v.X < xmin)
					xmin = v.X;
				if(v.X > xmax)
					xmax = v.X;
				if(v.Y < ymin)
					ymin = v.Y;
				if(v.Y > ymax)
					ymax = v.Y;
			}
			foreach(DictionaryEntry de in g.Vertices)
			{
				Vertex v = (Vertex)de.Value;
				// This centres the bounding box on the origin before scaling.
				v.X -= (xmax+xmin)/2.0;
				v.Y -= (ymax+ymin)/2.0;
			}
			// After centring, xmax minus the centre is half the x-span, so the layout fills the
			// display less a 20-pixel margin. If all vertices share one X value, this divides by
			// zero.
			ws = (width*0.5-20)/(xmax-(xmax+xmin)/2.0);
			hs = (height*0.5-20)/(ymax-(ymax+ymin)/2.0);
			foreach(DictionaryEntry de in g.Vertices)
			{
				Vertex v = (Vertex)de.Value;
				v.X = v.X*ws + (width*0.5-5);
				v.Y = v.Y*hs + (height*0.5-5);
			}
		}

		/// <summary>
		/// Stores the current layout and Laplacian positions as the originals that Reset Display
		/// returns to.
		/// </summary>
		public void setOriginalCoords()
		{
			foreach(DictionaryEntry de in Vertices)
			{
				Vertex v = (Vertex)de.Value;
				v.XLapOrig = v.XLap;
				v.YLapOrig = v.YLap;
				v.XOrig = v.X;
				v.YOrig = v.Y;
			}
		}
		#endregion

		#region My Force-Directed Layout algorithm
		/// <summary>
		/// The Force-Directed Layout algorithm, Fruchterman-Reingold style. Positions the nodes so it looks nice.
		/// </summary>
		/// <param name="g"></param>
		public static void frGraph(ChemGraph g)
		{
			// size of the space
			int area = (g.mainDisplayWidth-40)*(g.mainDisplayHeight-40);
			// width of a spring, derived from F-R algorithm
			double k = Math.Sqrt((double)(area/g.Vertices.Count));
			
			// "temperature" model for the spring system
			double temperature = 80;
			// The temperature caps how far a vertex can move in one pass. It falls from 80 until
			// it is 2 or below, which ends the loop.
			while(temperature>2)
			{
				foreach(DictionaryEntry de in g.Vertices)
				{
					Vertex v = (Vertex)de.Value;
					double deltax = 0, deltay = 0, delta = 0;
					v.dispX = 0;
					v.dispY = 0;
					// calculate repelling forces.
					foreach(DictionaryEntry de2 in g.Vertices)
					{
						Vertex u = (Vertex)de2.Value;
						if(v!=u)
						{
							deltax = v.X - u.X;
							deltay = v.Y - u.Y;
							delta = Math.Sqrt(deltax*deltax+deltay*deltay);
							// fr is positive, so adding it along v - u pushes v away from u. Two
							// vertices at the same point give delta = 0 and NaN displacements.
							v.dispX = v.dispX + (deltax/delta)*fr(delta,k);
							v.dispY = v.dispY + (deltay/delta)*fr(delta,k);
						}
					}
				}
				// calculate attractive forces (only along edges)
				foreach(Edge e in g.Edges)
				{
					// actually ignore recursive edge definitions
					if(e.v1 != e.v2)
					{
						double deltax = 0, deltay = 0, delta = 0;
						deltax = e.v1.X - e.v2.X;
						deltay = e.v1.Y - e.v2.Y;
						delta = Math.Sqrt(deltax*deltax+deltay*deltay);
						// The pull is applied to both endpoints in equal and opposite amounts,
						// growing with the square of the distance.
						e.v1.dispX = e.v1.dispX - ((deltax/delta)*fa(delta,k));
						e.v1.dispY = e.v1.dispY - ((deltay/delta)*fa(delta,k));
						e.v2.dispX = e.v2.dispX + ((deltax/delta)*fa(delta,k));
						e.v2.dispY = e.v2.dispY + ((deltay/delta)*fa(delta,k));
					}
				}
				// change locations of vertices based on displacement forces
				foreach(DictionaryEntry de in g.Vertices)
				{
					Vertex v = (Vertex)de.Value;
					double delta = Math.Sqrt(v.dispX*v.dispX+v.dispY*v.dispY);
					v.X = v.X + (v.dispX/delta)*(Math.Min(delta,temperature));
					v.Y = v.Y + (v.dispY/delta)*(Math.Min(delta,temperature));
					// Positions are clamped to a box centred on the origin, and setupGraph later
					// maps that box onto the display.
					v.X = Math.Min((double)(g.mainDisplayWidth-40)*0.5,Math.Max(-1*(g.mainDisplayWidth-40)*0.5,v.X));
					v.Y = Math.Min((double)(g.mainDisplayHeight-40)*0.5,Math.Max(-1*(g.mainDisplayHeight-40)*0.5,v.Y));
				}
				// lower temperature model
				if(temperature >= 20)
				{
					temperature = 0.8*temperature;
				}
				else if(temperature < 25 && temperature >= 5)
				{
					temperature = 0.87*temperature;
				}
				else if(temperature < 5)
				{
					temperature = 0.95*temperature;
				}
			}	// end while(temperature>2)
		}

		private static double fa(double x, double k)
		{
			return x*x/k;
		}

		private static double fr(double x, double k)
		{
			return (k*k/x);
		}
		#endregion
	}
}
