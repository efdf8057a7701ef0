/*
 * Builds ChemGraph objects and keeps the form's views, lists and labels in step with the selected
 * vertex. Graphs come from a tab-delimited adjacency matrix file or from two generators: one
 * repeatedly copies a clique hierarchy, the other builds a ring lattice and rewires it at random.
 * Each graph is sized to graphDisplay. A selection starts in a list box or in a click on a drawn
 * view or plot. The handler sets graph.SelectedVertex, then calls changeVertexToCurrent, which
 * syncs the list boxes and text and hands off to changeVertexDisplay and refreshGraphs for
 * drawing. Since changeVertexToCurrent itself changes list selections, callers detach
 * Vertex_Select from verticesLB and edgesLB around it and reattach it afterwards.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;

namespace SpectralNet
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Parse Graph files
		/// <summary>
		/// Reads a file and generates a corresponding ChemGraph. 
		/// The file must be an adjacency matrix, tab-delimited, with 
		/// whitespace trimmed and node labels as column & row headers.
		/// </summary>
		/// <param name="filename">The full path to the file.</param>
		/// <param name="toSquare">Should the input values be squared?</param>
		/// <param name="threshold">What is the minimum value of squared input that should be considered an edge?</param>
		/// <returns></returns>
		protected ChemGraph generateGraphFromAdjacencyMatrixFile(string filename, bool toSquare, double threshold)
		{
			ChemGraph graph;
			// The reader is closed in the finally block on every path, including a parse failure
			// that returns null.
			StreamReader sr = new StreamReader(filename);
			int count = 0;
			
			// figure out which direction the path goes.
			// assume last direction is the one we care about
			int charp;
			while( ( charp = filename.IndexOf( "\\", count ) ) != -1 )
			{
				count = charp + 1;
			}
			
			string[] s=null;
			char[] c = { '\t' };
			int numVertices;

			try
			{
				numVertices = 0;
				// The first nonblank line is the header row, and its labels fix both the vertex
				// count and the IDs: label i becomes vertex i. ReadLine returns null at end of
				// file, so a file holding only blank lines throws here and the catch returns null.
				string adjRow = sr.ReadLine().ToString();
				// account for blank times at the start of the file
				while(adjRow.Trim()=="")
				{
					adjRow = sr.ReadLine().ToString();
				}
				// Trim drops a leading tab, such as an empty corner cell. For example, "\tA\tB\tC"
				// becomes "A\tB\tC", giving 3 vertices.
				s = adjRow.Trim().Split(c);
			
				numVertices=s.Length;

				graph = new ChemGraph(numVertices, graphDisplay.Width,graphDisplay.Height);
				int i = 0;
				foreach(string node in s)
				{
					graph.addVertex(i,node,false);
					i++;
				}

				int adjRowNum = 0;
				while(sr.Peek()>=0)
				{
					adjRow = sr.ReadLine().ToString();
					if(adjRow.Trim()=="")
						continue;
					// Data rows are split without trimming, so s[0] is the row label and s[j] is
					// the cell for vertex j-1.
					s = adjRow.Split(c);
					// Only the part above the diagonal is read, so the matrix is treated as
					// symmetric. With 3 vertices, row 0 reads s[2] and s[3], giving pairs (0,1)
					// and (0,2); row 1 reads s[3], giving (1,2); row 2 reads nothing. Blank rows
					// are skipped without advancing adjRowNum.
					for(int j = adjRowNum+2; j < numVertices+1; j++)
					{
						int v1 = adjRowNum;
						int v2 = j-1;
						// A non-numeric cell, or a row with too few cells, throws, and the whole
						// method then returns null instead of a partial graph.
						double tempWeight = Double.Parse(s[j]);
						double weight;
						if(toSquare)
							weight = Math.Pow(tempWeight,2);
						else
							weight = tempWeight;

						// An edge is kept when weight is at least threshold and not zero. A zero
						// cell never makes an edge, even with threshold 0. With toSquare set, a
						// cell of -0.5 becomes 0.25 and passes a threshold of 0.2; unsquared it
						// fails.
						if(!(weight < threshold) && weight != 0)
							graph.addEdge(v1,v2,"",weight);
					}
					adjRowNum ++;
				}
				return graph;
			}
			catch
			{
				// Any exception from reading or parsing is swallowed here, so callers have to
				// check for a null graph.
				return null;
			}
			finally
			{
				sr.Close();
			}
		}
		#endregion
		
		#region Synthetic Graph Generation
		/// <summary>
		/// Generates randomized hierarchical graphs. See Barabasi (et al).
		/// </summary>
		/// <param name="cliqueSize">The size of the cliques to use at each level.</param>
		/// <param name="numberHierarchies">How many hierarchies do we use? Because the main node is tied into all hierarchies, this is essentially how many links the main node will have (plus 1).</param>
		/// <returns>A graph generated using the input parameters.</returns>
		protected ChemGraph generateHierarchicalGraph(int cliqueSize, int numberHierarchies)
		{
			int m = cliqueSize;
			int n = numberHierarchies;
			int count = 0;
		
			// Vertex 0 is the root. At every level, each vertex still flagged peripheral is joined
			// to initVertex.
			ChemGraph hier = new ChemGraph(m,graphDisplay.Width,graphDisplay.Height);
			Vertex initVertex = new Vertex(count,"HIER " + count.ToString(),false);
			hier.addVertex(initVertex);
			count++;
			
			// Our optimal Dj(G)
			for(int i = 0; i < m-1; i++)
			{
				hier.addVertex(count,"HIER " + count.ToString(),false);
				hier.getVertex(count).IsPeripheral = true;
				
				for(int j = 0; j < count; j++)
					hier.addEdge(count,j,"",1);
				
				count++;
			}
			
			// Each level keeps the current graph and adds m-1 copies of it, so the vertex count
			// multiplies by m. With m=3 and n=2 the sizes go 3, 9, 27.
			for(int k = 0; k < n; k++)
			{
				ChemGraph newHier = new ChemGraph( 
					hier.NumVertices*m, 
					graphDisplay.Width, 
					graphDisplay.Height );

				ArrayList prevLevelVertices = new ArrayList(hier.NumVertices);				
				// IDs run contiguously from 0 to count-1, so count doubles as the vertex count of
				// the previous level. Its edges are re-added by endpoint ID.
				for(int l = 0; l < count; l++)
				{
					prevLevelVertices.Add( hier.getVertex(l));
					newHier.addVertex(hier.getVertex(l));
					foreach(Edge e in hier.getVertex(l).InEdges)
						newHier.addEdge(e.v1,e.v2,"",1);
				}

				// add in hierarchical information
				// create connections so that fully connected
				for(int l = 0; l < m-1; l++)
				{
					// Maps each original vertex ID to the ID of its copy in this replica, so the
					// original's edges can be laid between the copies.
					Hashtable prevLevelHash = new Hashtable( prevLevelVertices.Count );
					foreach(Vertex v in prevLevelVertices)
					{
						Vertex newV = new Vertex( 
							count, 
							"HIER " + count.ToString(), 
							false);
						// A copy inherits the peripheral flag. This happens before the originals
						// are cleared below, so only the newest copies keep it.
						newV.IsPeripheral = v.IsPeripheral;
						newHier.addVertex(newV);
						prevLevelHash.Add(v.ID,count);
						count++;
					}
					foreach(Vertex v in prevLevelVertices)
					{
						foreach(Vertex u in v.ConnectedTo)
						{
							Vertex v1 = newHier.getVertex(
								Convert.ToInt32(prevLevelHash[v.ID]) );
							Vertex v2 = newHier.getVertex(
								Convert.ToInt32(prevLevelHash[u.ID]) );
							newHier.addEdge(v1,v2,"",1);
						}
					}
				}
				
				// renormalize!! we don't want to add any periphery to ring
				foreach(Vertex v in prevLevelVertices)
					v.IsPeripheral = false;

				// The previous level's flags were cleared just above, so only peripheral vertices
				// in the new copies gain an edge to the root. Example with m=3: at the first
				// level, copies of vertices 1 and 2 link to 0, while 1 and 2 themselves do not
				// link again.
				foreach(DictionaryEntry de in newHier.Vertices)
				{
					Vertex v = (Vertex)de.Value;
					if(v.IsPeripheral)
						newHier.addEdge(v,initVertex,"",1);
				}
				// The next level copies this whole graph, including the root edges just added.
				hier = newHier;
			}
			return hier;
		}

		/// <summary>
		/// Generates "small world" graphs, per the Watts/Strogatz generation methodology.
		/// </summary>
		/// <param name="numberNodes">How many nodes should the generated graph have?</param>
		/// <param name="numNeighbors">How many neighbors should our algorithm attempt to connect each node to?</param>
		/// <param name="pRewire">What is the probability that a given edge will be "rewired" as per the algorithmic step in the generation process?</param>
		/// <returns></returns>
		protected ChemGraph generateSmallWorldGraph(int numberNodes, int numNeighbors, double pRewire)
		{
			int n = numberNodes;
			int k = numNeighbors;
			double p = pRewire;
			
			// An even k lets the lattice take exactly k/2 neighbours on each side of a vertex.
			if(k%2 != 0)
				throw new Exception("Please choose an even k (number of neighbors to connect to).");
			
			ChemGraph gr = new ChemGraph(n,graphDisplay.Width,graphDisplay.Height);
			for(int i = 0; i < n; i++)
				gr.addVertex(i,"SW " + i.ToString(),false);
			
			// ring lattice
			for(int i = 0; i < n; i++)
			{
				// The modulo wraps around the ring. With n=10 and k=4, vertex 0 is joined to 8, 9,
				// 1 and 2. This needs k/2 no larger than n, so that i+j+n stays non-negative.
				for(int j = -1*(k/2); j < 0; j++)
					gr.addEdge(i,((i+j+n)%n),"",1.0);
				
				for(int j = 1; j <= k/2; j++)
					gr.addEdge(i,((i+j+n)%n),"",1.0);
			}
			
			// random edge rewiring
			long tickSeed = DateTime.Now.Ticks;
            // Cap this off so that it's in the range that the Random() constructor desires
            long tickSeedMod = tickSeed % 1000000L;
            // The tick count is reduced modulo 1,000,000 so it fits in the int seed.
            Random randGen = new Random( (int)tickSeedMod );
			// The edges are copied first so the loop does not enumerate gr.Edges while removeEdge
			// and addEdge change it. Edges added by rewiring are therefore never rolled again.
			ArrayList removableEdges = new ArrayList(gr.Edges.Count);
			foreach(Edge e in gr.Edges)
				removableEdges.Add(e);
			foreach(Edge e in removableEdges)
			{
				double roll = randGen.NextDouble();
				// Each lattice edge is rewired with probability p: its v1 end is kept and the
				// other end is moved to a random vertex. p=0 leaves the lattice unchanged, and p=1
				// rolls every edge.
				if(roll <= p)
				{
					Vertex v1 = e.v1;
					int v2int = randGen.Next(gr.NumVertices);
					// Redraws until the new end differs from v1, so no self-loop is made. This
					// needs at least two vertices.
					while(v2int == v1.ID)
						v2int = randGen.Next(gr.NumVertices);
					Vertex v2 = gr.getVertex(v2int);
                    gr.removeEdge(e.v1, e.v2);
					gr.addEdge(v1,v2,"",1);
				}
			}
			return gr;
		}
		#endregion

		/// <summary>
		/// Updates the vertex list boxes for new graphs.
		/// </summary>
		public void updateVertexListBox()
		{
			verticesLB.BeginUpdate();
			collapseLB.BeginUpdate();
			// A bound DataSource has to be cleared before Items can be cleared.
			verticesLB.DataSource = null;
			collapseLB.DataSource = null;
			verticesLB.Items.Clear();
			collapseLB.Items.Clear();
			
			// Two separate lists stop the two boxes from sharing one binding, which would make a
			// selection in one move the other. Each item's value is the vertex ID as a string, and
			// Vertex_Select parses it back.
			ArrayList l = new ArrayList();
			ArrayList m = new ArrayList();
			foreach(DictionaryEntry de in graph.Vertices)
			{
				Vertex v = (Vertex)de.Value;
				l.Add( new ListItem(v.Label,v.ID.ToString()) );
				m.Add( new ListItem(v.Label,v.ID.ToString()) );
			}
			verticesLB.DataSource = l;
			verticesLB.DisplayMember = "Item";
			verticesLB.ValueMember = "Value";
			// Selecting index 0 assumes the graph has at least one vertex.
			verticesLB.SelectedIndex = 0;
			
			collapseLB.DataSource = m;
			collapseLB.DisplayMember = "Item";
			collapseLB.ValueMember = "Value";
			collapseLB.SelectedIndex = 0;

			verticesLB.EndUpdate();
			collapseLB.EndUpdate();
		}

		protected void cbDrawEdges_Changed(object sender, EventArgs e)
		{
			// Copies both checkbox states into the graph's edge-drawing flags before redrawing.
			if(cbDrawConnectedEdges.Checked)
				graph.drawConnectedEdges = true;
			else
				graph.drawConnectedEdges = false;
			if(cbDrawOtherEdges.Checked)
				graph.drawOtherEdges = true;
			else
				graph.drawOtherEdges = false;
			refreshGraphs();
		}

		private void refreshGraphs()
		{
			// The Laplacian view draws only the selected vertex's connected component. The PCA
			// view is redrawn only after a PCA has been computed.
			graphDisplay.Image = graph.drawGraph();
			laplacianDisplay.Image = graph.SelectedVertex.ConnectedComponent.drawLaplacianGraph(graph.SelectedVertex);
			if(graph.pcaCalculated)
				pcaDisplay.Image = graph.drawPcaGraph();
		}

		protected void Vertex_Select(object sender, EventArgs e)
		{
			// Both lists hold the vertex ID as the item value; in edgesLB it is the neighbour's ID.
			// The handlers are detached because changeVertexToCurrent changes both lists.
			this.verticesLB.SelectedIndexChanged -= new EventHandler(Vertex_Select);
			this.edgesLB.SelectedIndexChanged -= new EventHandler(Vertex_Select);
			this.graph.SelectedVertex = this.graph.getVertex(Int32.Parse((string)((ListBox)sender).SelectedValue));
			this.changeVertexToCurrent();
			this.verticesLB.SelectedIndexChanged += new EventHandler(Vertex_Select);
			this.edgesLB.SelectedIndexChanged += new EventHandler(Vertex_Select);
		}

		protected void gDisplay_Change(object sender, EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;
			// The radio being unchecked raises the event too; only the checked one sets the view.
			if(!rb.Checked)
				return;
			// Exactly one of the three picture boxes stays visible.
			graphDisplay.Visible = (rb == rbDisplayMain);
			laplacianDisplay.Visible = (rb == rbDisplayLaplacian);
			pcaDisplay.Visible = (rb == rbDisplayPCA);
			// DisplayType also decides which coordinate set Image_Clicked zooms.
			if(rb == rbDisplayLaplacian)
				graph.DisplayType = displayType.LaplacianLLE;
			else if(rb == rbDisplayPCA)
				graph.DisplayType = displayType.PCA;
			else
				graph.DisplayType = displayType.Normal;
			// Only the embeddings have the third coordinate a VRML export needs; a PCA of two
			// variables has no third score.
			btnExportVRML.Enabled = (rb != rbDisplayMain) && (rb != rbDisplayPCA || graph.pcaScores.Cols > 2);
		}

		#region Clickable event handlers 
		
		// event code for showing node label information
		protected void EigenvalueGraph_Move(object sender, MouseEventArgs e)
		{
			// Each mouse move creates a new ToolTip on the sender with fixed text.
			ToolTip tp = new ToolTip();
			tp.SetToolTip((Control)sender, "hello, world!");
			tp.Active = true;
			tp.AutomaticDelay = 0;
			tp.AutoPopDelay = 10;
			tp.InitialDelay = 0;
		}

		protected void Image_Clicked(Object sender, MouseEventArgs e)
		{
			// only handle left mouse click. Otherwise, we don't care.
			if(e.Button != MouseButtons.Left)
				return;

			// The handlers stay detached for the whole body and are reattached in the finally
			// block, even when an unknown sender throws.
			this.verticesLB.SelectedIndexChanged -= new EventHandler(Vertex_Select);
			this.edgesLB.SelectedIndexChanged -= new EventHandler(Vertex_Select);
			try
			{
				// The search goes neighbours first, then the rest of the component, then the whole
				// graph, and the first vertex within 4 pixels wins. So a neighbour takes
				// precedence over an overlapping non-neighbour.
				Vertex tempSelVertex = graph.SelectedVertex;
				if(rbSelectNode.Checked)
				{
					// first check the connected nodes
					foreach(Vertex v2 in tempSelVertex.ConnectedTo)
					{
						double dist = 0;
						// Each picture box has its own coordinate pair: X/Y for the main view,
						// XLap/YLap for the Laplacian view, XPca/YPca for the PCA view.
						if(sender == graphDisplay)
							dist = Math.Sqrt( (v2.X - e.X)*(v2.X - e.X)+(v2.Y - e.Y)*(v2.Y - e.Y) );
						else if(sender == laplacianDisplay)
							dist = Math.Sqrt( (v2.XLap - e.X)*(v2.XLap - e.X)+(v2.YLap - e.Y)*(v2.YLap - e.Y) );
						else if(sender == pcaDisplay)
							dist = Math.Sqrt( (v2.XPca - e.X)*(v2.XPca - e.X)+(v2.YPca - e.Y)*(v2.YPca - e.Y) );
						else
							throw new Exception("Image_Clicked: I don't know what picturebox was clicked.");

						// Example: a click at (100,100) and a vertex at (103,102) give a distance
						// of sqrt(13), about 3.6, so the vertex is selected.
						if(dist <= 4)
						{
							this.graph.SelectedVertex = v2;
							this.changeVertexToCurrent();
							return;
						}
					}
					// now check the rest of the cluster
					foreach(DictionaryEntry de in tempSelVertex.ConnectedComponent.Vertices)
					{
						Vertex v2 = (Vertex)de.Value;
						// ignore ourselves
						if(v2 != tempSelVertex)
						{
							double dist = 0;
							if(sender == graphDisplay)
								dist = Math.Sqrt( (v2.X - e.X)*(v2.X - e.X)+(v2.Y - e.Y)*(v2.Y - e.Y) );
							else if(sender == laplacianDisplay)
								dist = Math.Sqrt( (v2.XLap - e.X)*(v2.XLap - e.X)+(v2.YLap - e.Y)*(v2.YLap - e.Y) );
							else if(sender == pcaDisplay)
								dist = Math.Sqrt( (v2.XPca - e.X)*(v2.XPca - e.X)+(v2.YPca - e.Y)*(v2.YPca - e.Y) );
							else
								throw new Exception("Image_Clicked: I don't know what imagebutton was clicked.");

							if(dist <= 4)
							{
								this.graph.SelectedVertex = v2;
								this.changeVertexToCurrent();
								return;
							}
						}
					}
					// now check all other clusters
					foreach(DictionaryEntry de in graph.Vertices)
					{
						// This pass goes over the whole graph, including component vertices
						// already tested above.
						Vertex v2 = (Vertex)de.Value;
						// ignore ourselves
						if(v2 != tempSelVertex)
						{
							double dist = 0;
							if(sender == graphDisplay)
								dist = Math.Sqrt( (v2.X - e.X)*(v2.X - e.X)+(v2.Y - e.Y)*(v2.Y - e.Y) );
							else if(sender == laplacianDisplay)
								dist = Math.Sqrt( (v2.XLap - e.X)*(v2.XLap - e.X)+(v2.YLap - e.Y)*(v2.YLap - e.Y) );
							else if(sender == pcaDisplay)
								dist = Math.Sqrt( (v2.XPca - e.X)*(v2.XPca - e.X)+(v2.YPca - e.Y)*(v2.YPca - e.Y) );
							else
								throw new Exception("Image_Clicked: I don't know what imagebutton was clicked.");

							if(dist <= 4)
							{
								this.graph.SelectedVertex = v2;
								this.changeVertexToCurrent();
								return;
							}
						}
					}
				}
				else
				{
					// just zoom it	
					if( graph.DisplayType == displayType.Normal )
					{
						// Each point maps to W/2 + zoom*(x - clickX), which moves the clicked
						// point to the display centre. With zoom 2, W=400 and a click at x=150, a
						// vertex at 160 moves to 220.
						foreach(DictionaryEntry de in graph.Vertices)
						{
							// The zoom factor is read from ddlZoomFactor for each vertex.
							double zoom = double.Parse(ddlZoomFactor.Value.ToString());
							Vertex v = (Vertex)de.Value;
							v.X *= zoom;
							v.X += (graph.mainDisplayWidth*0.5 - e.X*zoom);
							v.Y *= zoom;
							v.Y += (graph.mainDisplayHeight*0.5 - e.Y*zoom);
						}
						graphDisplay.Image = graph.drawGraph();
					}
					else if(graph.DisplayType == displayType.LaplacianLLE)
					{
						// Only the selected component's Laplacian coordinates are scaled, about
						// the main display's centre, because that component is all the view draws.
						foreach(DictionaryEntry de in tempSelVertex.ConnectedComponent.Vertices)
						{
							double zoom = double.Parse(ddlZoomFactor.Value.ToString());
							Vertex v = (Vertex)de.Value;
							v.XLap *= zoom;
							v.XLap += (graph.mainDisplayWidth*0.5 - e.X*zoom);
							v.YLap *= zoom;
							v.YLap += (graph.mainDisplayHeight*0.5 - e.Y*zoom);
						}
						laplacianDisplay.Image = tempSelVertex.ConnectedComponent.drawLaplacianGraph(tempSelVertex);	
					}
					else
					{
						// This branch covers every DisplayType other than Normal and LaplacianLLE,
						// and scales the PCA coordinates of the selected component only.
						foreach(DictionaryEntry de in tempSelVertex.ConnectedComponent.Vertices)
						{
							double zoom = double.Parse(ddlZoomFactor.Value.ToString());
							Vertex v = (Vertex)de.Value;
							v.XPca *= zoom;
							v.XPca += (graph.mainDisplayWidth*0.5 - e.X*zoom);
							v.YPca *= zoom;
							v.YPca += (graph.mainDisplayHeight*0.5 - e.Y*zoom);
						}
						pcaDisplay.Image = graph.drawPcaGraph();
					}
				}
			} 
			finally
			{
				// The edge list's selection is cleared on every path before the handlers come
				// back.
				this.edgesLB.ClearSelected();
				verticesLB.SelectedIndexChanged += new EventHandler(Vertex_Select);
				edgesLB.SelectedIndexChanged += new EventHandler(Vertex_Select);
			}
			return;
		}

		protected void eigenGraph_Clicked(Object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left)
				return;

			// Each of the twelve eigenvector plots maps to one spectrum type and an eigenvector
			// index from 0 to 3.
			EigenType type = EigenType.Adjacency;
			int ind = 0;
			Vertex selectedVertex = graph.SelectedVertex;

			// determine which picturebox was clicked
			if((PictureBox)sender == adjacencyEigenvectorZero)
			{
				type = EigenType.Adjacency;
				ind = 0;
			}
			else if((PictureBox)sender == adjacencyEigenvectorOne)
			{
				type = EigenType.Adjacency;
				ind = 1;
			}
			else if((PictureBox)sender == adjacencyEigenvectorTwo)
			{
				type = EigenType.Adjacency;
				ind = 2;
			}
			else if((PictureBox)sender == adjacencyEigenvectorThree)
			{
				type = EigenType.Adjacency;
				ind = 3;
			}
			else if((PictureBox)sender == laplacianEigenvectorZero)
			{
				type = EigenType.Laplacian;
				ind = 0;
			}
			else if((PictureBox)sender == laplacianEigenvectorOne)
			{
				type = EigenType.Laplacian;
				ind = 1;
			}
			else if((PictureBox)sender == laplacianEigenvectorTwo)
			{
				type = EigenType.Laplacian;
				ind = 2;
			}
			else if((PictureBox)sender == laplacianEigenvectorThree)
			{
				type = EigenType.Laplacian;
				ind = 3;
			}
			else if((PictureBox)sender == normLaplacianEigenvectorZero)
			{
				type = EigenType.NormalizedLaplacian;
				ind = 0;
			}
			else if((PictureBox)sender == normLaplacianEigenvectorOne)
			{
				type = EigenType.NormalizedLaplacian;
				ind = 1;
			}
			else if((PictureBox)sender == normLaplacianEigenvectorTwo)
			{
				type = EigenType.NormalizedLaplacian;
				ind = 2;
			}
			else if((PictureBox)sender == normLaplacianEigenvectorThree)
			{
				type = EigenType.NormalizedLaplacian;
				ind = 3;
			}
			else
				throw new Exception("Bizarre imagebutton was clicked.");

			// Only the selected vertex's component is searched. A plotted point sits at its stored
			// x+1, y+4, and the hit test uses the same offset.
			foreach(DictionaryEntry de in selectedVertex.ConnectedComponent.Vertices)
			{
				double dist = 0.0;
				Vertex v = (Vertex)de.Value;
				// ignore ourselves
				if(v != selectedVertex)
				{
					switch(type)
					{
						case EigenType.Adjacency:
							dist = Math.Sqrt( (v.AdjacencyEigenInformation.x[ind]+1 - e.X)*(v.AdjacencyEigenInformation.x[ind]+1 - e.X) + (v.AdjacencyEigenInformation.y[ind]+4 - e.Y)*(v.AdjacencyEigenInformation.y[ind]+4 - e.Y) );
							break;
						case EigenType.Laplacian:
							dist = Math.Sqrt( (v.LaplacianEigenInformation.x[ind]+1 - e.X)*(v.LaplacianEigenInformation.x[ind]+1 - e.X) + (v.LaplacianEigenInformation.y[ind]+4 - e.Y)*(v.LaplacianEigenInformation.y[ind]+4 - e.Y) );
							break;
						case EigenType.NormalizedLaplacian:
							dist = Math.Sqrt( (v.NormalizedLaplacianEigenInformation.x[ind]+1 - e.X)*(v.NormalizedLaplacianEigenInformation.x[ind]+1 - e.X) + (v.NormalizedLaplacianEigenInformation.y[ind]+4 - e.Y)*(v.NormalizedLaplacianEigenInformation.y[ind]+4 - e.Y) );
							break;
					}
					// Uses a 4 pixel radius. Vertex_Select is detached only around
					// changeVertexToCurrent, because nothing else here changes the lists.
					if(dist <= 4)
					{
						this.graph.SelectedVertex = v;
						verticesLB.SelectedIndexChanged -= new EventHandler(Vertex_Select);
						edgesLB.SelectedIndexChanged -= new EventHandler(Vertex_Select);
						this.changeVertexToCurrent();
						verticesLB.SelectedIndexChanged += new EventHandler(Vertex_Select);
						edgesLB.SelectedIndexChanged += new EventHandler(Vertex_Select);
						return;
					}
				}
			}
		}

		protected void ClusterCoefficient_Clicked(Object sender, MouseEventArgs e)
		{
			// This handler runs for any mouse button. Points are offset by (+2,+2) and hit within
			// a 3 pixel radius.
			Vertex tempSelVertex = graph.SelectedVertex;
			// now find out if we're near a cluster vertex or not
			foreach(DictionaryEntry de in tempSelVertex.ConnectedComponent.Vertices)
			{
				Vertex v = (Vertex)de.Value;
				// ignore ourselves
				if(v != tempSelVertex)
				{
					double dist = Math.Sqrt( (v.xCC+2 - e.X)*(v.xCC+2 - e.X)+(v.yCC+2 - e.Y)*(v.yCC+2 - e.Y) );
					if(dist <= 3)
					{
						this.graph.SelectedVertex = v;
						this.verticesLB.SelectedIndexChanged -= new EventHandler(Vertex_Select);
						edgesLB.SelectedIndexChanged -= new EventHandler(Vertex_Select);
						this.changeVertexToCurrent();
						verticesLB.SelectedIndexChanged += new EventHandler(Vertex_Select);
						edgesLB.SelectedIndexChanged += new EventHandler(Vertex_Select);
						return;
					}
				}
			}
		}

		protected void PathLength_Clicked(Object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left)
				return;
			// Works like the clustering plot, using the average-distance coordinates, but only for
			// the left button.
			Vertex tempSelVertex = graph.SelectedVertex;
			// now find out if we're near a cluster vertex or not
			foreach(DictionaryEntry de in tempSelVertex.ConnectedComponent.Vertices)
			{
				Vertex v = (Vertex)de.Value;
				// ignore ourselves
				if(v != tempSelVertex)
				{
					double dist = Math.Sqrt( (v.xAverageDistance+2 - e.X)*(v.xAverageDistance+2 - e.X)+(v.yAverageDistance+2 - e.Y)*(v.yAverageDistance+2 - e.Y) );
					if(dist <= 3)
					{
						this.graph.SelectedVertex = v;
						this.verticesLB.SelectedIndexChanged -= new EventHandler(Vertex_Select);
						edgesLB.SelectedIndexChanged -= new EventHandler(Vertex_Select);
						this.changeVertexToCurrent();
						verticesLB.SelectedIndexChanged += new EventHandler(Vertex_Select);
						edgesLB.SelectedIndexChanged += new EventHandler(Vertex_Select);
						return;
					}
				}
			}
		}
		#endregion

		#region Utility (legacy?) methods
		private void showSeriousError(string message)
		{
			// Shows the message in a modal box and returns once it is dismissed.
			System.Windows.Forms.MessageBox.Show(message);
		}
		#endregion

		/// <summary>
		/// Callibrates the displayed nodes in their containing graphics box. Also, currently, clears selection from appropriate boxes.
		/// </summary>
		void changeVertexToCurrent()
		{
			// The row is found by label rather than ID, so when labels repeat, the first matching
			// row is selected.
			int rowInd = -1;
			foreach(ListItem li in verticesLB.Items)
			{
				if(li.Item == graph.SelectedVertex.Label)
				{
					rowInd = verticesLB.Items.IndexOf(li);
					break;
				}
			}
			// If no row matches, verticesLB keeps its current selection.
			if(rowInd != -1)
				verticesLB.SelectedIndex = rowInd;
			
			// The binding is removed before Items can be cleared.
			edgesLB.DataSource = null;
			edgesLB.Items.Clear();
			edgesLB.BeginUpdate();
			{
				ArrayList m = new ArrayList();
				// When every edge has the same weight (max equals min), labels show names only.
				// Otherwise the weight is appended, for example "B [0.5]".
				if(graph.maxEdgeWeight == graph.minEdgeWeight)
				{
					foreach(Vertex v in graph.SelectedVertex.ConnectedTo)
					{
						m.Add( new ListItem(v.Label,v.ID.ToString()) );
					}
				}
				else
				{
					foreach(Vertex v in graph.SelectedVertex.ConnectedTo)
					{
						m.Add( new ListItem(v.Label + " [" + graph.SelectedVertex.getEdgeWithVertex(v).weight + "]",v.ID.ToString()) );
					}
				}

				// A vertex with no neighbours leaves edgesLB empty and unbound.
				if(m.Count > 0)
				{
					edgesLB.DataSource = m;
					edgesLB.DisplayMember = "Item";
					edgesLB.ValueMember = "Value";
				}
				edgesLB.EndUpdate();
				
				// Only components with spectra have data to export.
				btnTextOutput.Enabled = graph.SelectedVertex.hasComponentInfo;
				// There are three cases: a component with spectra; a multi-node component without
				// spectra; and a single node, which uses the singular "node". The Laplacian choice
				// is hidden in the last two, and the view falls back to main if it was checked.
				if(graph.SelectedVertex.hasComponentInfo)
				{
					connInfo.Text =	"Connected component has " + graph.SelectedVertex.ConnectedComponent.NumVertices.ToString() + 
						" nodes, with an average diameter of " + truncateDecimal(graph.SelectedVertex.ConnectedComponent.AverageDiameter.ToString(),7) + ".";
					rbDisplayLaplacian.Visible = true;
				}
				else if(graph.SelectedVertex.ConnectedComponent.NumVertices > 1)
				{
					rbDisplayLaplacian.Visible = false;
					if(rbDisplayLaplacian.Checked)
						rbDisplayMain.Checked = true;
					connInfo.Text = "Connected component has " + graph.SelectedVertex.ConnectedComponent.NumVertices.ToString() + " nodes.";
				}
				else
				{
					rbDisplayLaplacian.Visible = false;
					if(rbDisplayLaplacian.Checked)
						rbDisplayMain.Checked = true;
					connInfo.Text = "Connected component has " + graph.SelectedVertex.ConnectedComponent.NumVertices.ToString() + " node.";
				}
				// Drawing happens last, after the text and radio states are settled.
				changeVertexDisplay( graph.SelectedVertex.ID );
			}
		}

		/// <summary>
		/// Draws the views, plots and labels of the display panel for the vertex with the given ID.
		/// </summary>
		void changeVertexDisplay(int id)
		{
			// graph.Vertices is keyed by vertex ID.
			Vertex current = (Vertex)graph.Vertices[id];

			// The views are redrawn first, whether or not component data exists.
			refreshGraphs();

			vDegree.Text = "Degree: " + current.Degree;

			// The plots and eigen labels exist only for components whose spectra were computed.
			if(current.hasComponentInfo)
			{
				// The component panels are shown only when spectra exist; otherwise
				// pnlShowComponent takes their place.
				pnlShowComponent.Visible = false;
				pnlVertexComponentInfo.Visible = true;
				pnlComponent.Visible = true;

				graphDegreeDistribution.Image = drawDegreeDistribution();
				graphClusterCoefficient.Image = drawClusterCoefficient();
				graphPathLength.Image = drawAveragePathLength();

				drawSpectralGraph(adjSpec, EigenType.Adjacency);
				drawSpectralGraph(lapSpec, EigenType.Laplacian);
				drawSpectralGraph(normLapSpec, EigenType.NormalizedLaplacian);

				drawEigenvalues(adjacencyEigenvalues, EigenType.Adjacency);
				drawEigenvalues(laplacianEigenvalues, EigenType.Laplacian);
				drawEigenvalues(normLaplacianEigenvalues, EigenType.NormalizedLaplacian);

				drawEigenvectors(adjacencyEigenvectorZero, EigenType.Adjacency, 0);
				drawEigenvectors(adjacencyEigenvectorOne, EigenType.Adjacency, 1);
				drawEigenvectors(adjacencyEigenvectorTwo, EigenType.Adjacency, 2);
				drawEigenvectors(adjacencyEigenvectorThree, EigenType.Adjacency, 3);
				drawEigenvectors(laplacianEigenvectorZero, EigenType.Laplacian, 0);
				drawEigenvectors(laplacianEigenvectorOne, EigenType.Laplacian, 1);
				drawEigenvectors(laplacianEigenvectorTwo, EigenType.Laplacian, 2);
				drawEigenvectors(laplacianEigenvectorThree, EigenType.Laplacian, 3);
				drawEigenvectors(normLaplacianEigenvectorZero, EigenType.NormalizedLaplacian, 0);
				drawEigenvectors(normLaplacianEigenvectorOne, EigenType.NormalizedLaplacian, 1);
				drawEigenvectors(normLaplacianEigenvectorTwo, EigenType.NormalizedLaplacian, 2);
				drawEigenvectors(normLaplacianEigenvectorThree, EigenType.NormalizedLaplacian, 3);

				drawIVP(adjIVP, EigenType.Adjacency);
				drawIVP(lapIVP, EigenType.Laplacian);
				drawIVP(normLapIVP, EigenType.NormalizedLaplacian);

				vCC.Text = "C(k): " + current.ClusterCoeff;
				vDist.Text = "Dist(min,max,avg) = (" + truncateDecimal(current.MinDist.ToString(),7) + "," + truncateDecimal(current.MaxDist.ToString(),7) + "," + truncateDecimal(current.AvgDist.ToString(),7) + ")";
				// These labels show the selected vertex's entries in eigenvectors 0 to 3 of each
				// spectrum, cut to 10 decimals.
				vAdjE0.Text = truncateDecimal(current.getAdjacencyEigenvectorEntry(0).ToString(),10);
				vAdjE1.Text = truncateDecimal(current.getAdjacencyEigenvectorEntry(1).ToString(),10);
				vAdjE2.Text = truncateDecimal(current.getAdjacencyEigenvectorEntry(2).ToString(),10);
				vAdjE3.Text = truncateDecimal(current.getAdjacencyEigenvectorEntry(3).ToString(),10);
				vLapE0.Text = truncateDecimal(current.getLaplacianEigenvectorEntry(0).ToString(),10);
				vLapE1.Text = truncateDecimal(current.getLaplacianEigenvectorEntry(1).ToString(),10);
				vLapE2.Text = truncateDecimal(current.getLaplacianEigenvectorEntry(2).ToString(),10);
				vLapE3.Text = truncateDecimal(current.getLaplacianEigenvectorEntry(3).ToString(),10);
				vNormLapE0.Text = truncateDecimal(current.getNormalizedLaplacianEigenvectorEntry(0).ToString(),10);
				vNormLapE1.Text = truncateDecimal(current.getNormalizedLaplacianEigenvectorEntry(1).ToString(),10);
				vNormLapE2.Text = truncateDecimal(current.getNormalizedLaplacianEigenvectorEntry(2).ToString(),10);
				vNormLapE3.Text = truncateDecimal(current.getNormalizedLaplacianEigenvectorEntry(3).ToString(),10);
			}
			else
			{
				pnlShowComponent.Visible = true;
				pnlVertexComponentInfo.Visible = false;
				pnlComponent.Visible = false;
			}
			vName.Text = current.Label;
		}

		#region Math Utility Methods
		public static string truncateDecimal(string str, int numAfterDecimalPoint)
		{
			// The point is the culture's, as ToString wrote it. Example: "3.14159265" with 7 keeps
			// "3.1415926"; a number with no point is kept whole. An exponent is kept:
			// "-9.04411604060478E-17" with 10 gives "-9.0441160406E-17".
			int point = str.IndexOf(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
			// ind is the index just past the last kept digit.
			int ind = point + numAfterDecimalPoint + 1;
			// Without an exponent, exp is the string length, so the appended tail is empty.
			int exp = str.IndexOf("E");
			if(exp < 0)
				exp = str.Length;
			// The string comes back unchanged when it has no separator or already has few enough
			// digits. For example, "2.5" with 7 gives ind 9, which is past exp 3.
			if(point >= 0 && ind < exp)
				return str.Substring(0,ind) + str.Substring(exp);
			return str;
		}
		#endregion
	}
}
