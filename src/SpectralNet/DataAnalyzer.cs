/*
 * Shows spectral analysis of a graph held in session state and lets the user move the selected
 * vertex around it. Clicking a dot on an eigenvector plot runs eigenGraph_Clicked, which finds the
 * vertex plotted under the click and stores it as the graph's SelectedVertex.
 * changeVertexToCurrent then updates the list boxes and panels for that vertex and calls
 * changeVertexDisplay, which clears old image files, saves fresh images and fills the vertex and
 * component labels. Sort_Changed redraws one eigenvector plot after writing its "sort" attribute.
 * Page_Load runs setup only on the first request: it removes day-old files and sets default text,
 * panels and sort attributes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;
using System.IO;
using System.Drawing.Imaging;

namespace SpectralNet
{
	public partial class DataAnalyzer : System.Web.UI.Page
	{
        /// <summary>
        /// Wraps the one session entry, key "g", that every handler on this page reads and writes,
        /// so the current graph survives postbacks for each user session.
        /// </summary>
        public class State
        {
            public static ChemGraph Graph
            {
                // The cast gives null when the session has no "g" entry yet, so any caller that
                // reads a member of the graph needs a graph stored first.
                get { return ((ChemGraph)(HttpContext.Current.Session["g"])); }
                set { HttpContext.Current.Session["g"] = value; }
            }
        }

        // sorting
        
        public class sortByEigenvector : IComparer
        {
            /// <summary>
            /// Index of the eigenvector whose entries are compared; this page asks for indices 0 to
            /// 3.
            /// </summary>
            private int _which;
            private EigenType _type;
            /// <summary>
            /// Keeps the matrix type and eigenvector index so that the parameterless Compare method
            /// of IComparer can read them.
            /// </summary>
            public sortByEigenvector(EigenType type, int which) 
            {
                _which = which;
                _type = type;
            }

            /// <summary>
            /// Orders vertices by ascending entry in the chosen eigenvector. For example, entries
            /// -0.2 and 0.5 give -1, so x sorts before y, and equal entries give 0. Both arguments
            /// are cast to Vertex, so any other object type throws InvalidCastException.
            /// </summary>
            int IComparer.Compare(Object x, Object y)
            {
                // Both values start at 0, so an EigenType outside the three cases below makes
                // every pair compare equal.
                double xD = 0, yD = 0;
                switch (_type)
                {
                    case EigenType.Adjacency:
                        xD = ((Vertex)x).getAdjacencyEigenvectorEntry(_which);
                        yD = ((Vertex)y).getAdjacencyEigenvectorEntry(_which);
                        break;
                    case EigenType.Laplacian:
                        xD = ((Vertex)x).getLaplacianEigenvectorEntry(_which);
                        yD = ((Vertex)y).getLaplacianEigenvectorEntry(_which);
                        break;
                    case EigenType.NormalizedLaplacian:
                        xD = ((Vertex)x).getNormalizedLaplacianEigenvectorEntry(_which);
                        yD = ((Vertex)y).getNormalizedLaplacianEigenvectorEntry(_which);
                        break;
                }
                if (xD < yD) return (-1);
                
                else if (xD == yD) return (0);
                
                else return (1);
            }
        }
        /// <summary>
        /// Orders vertices by ascending Degree. The degrees are read into doubles before the
        /// comparison, and equal degrees give 0.
        /// </summary>
        public class sortByDegree : IComparer
        {
            int IComparer.Compare(Object x, Object y)
            {
                double xD = ((Vertex)x).Degree;
                double yD = ((Vertex)y).Degree;
              
                if (xD < yD)
                  return (-1);
                else if(xD == yD)
                  return (0);
                else
                  return (1);
            }
        }

        /// <summary>
        /// Pens and brushes are created again with each page instance. Widths are 1 pixel, except
        /// the big black and orange pens at 2.
        /// </summary>
        private Pen whitePen = new Pen(Color.White, 1);
        private Pen grayPen = new Pen(Color.Gray, 1);
        private Pen blackPen = new Pen(Color.Black, 1);
        private Pen bigBlackPen = new Pen(Color.Black, 2);
        private Pen dgPen = new Pen(Color.DarkGray, 1);
        private Pen pinkPen = new Pen(Color.Pink, 1);
        private Pen orangePen = new Pen(Color.Orange, 2);
        private Pen redPen = new Pen(Color.Red, 1);

        private Brush whiteBrush = new SolidBrush(Color.White);
        private Brush grayBrush = new SolidBrush(Color.Gray);
        /// <summary>
        /// redBrush and blueBrush use explicit RGB values instead of the named Color constants.
        /// </summary>
        private Brush redBrush = new SolidBrush(Color.FromArgb(255, 51, 0));
        private Brush greenBrush = new SolidBrush(Color.Green);
        private Brush blackBrush = new SolidBrush(Color.Black);
        private Brush orangeBrush = new SolidBrush(Color.Orange);
        private Brush pinkBrush = new SolidBrush(Color.Pink);
		private Brush darkGreenBrush = new SolidBrush(Color.DarkGreen);
		private Brush blueBrush = new SolidBrush(Color.FromArgb(0,51,153));
       
        /// <summary>
        /// Each radio group pairs a button named with a "Vec" suffix with one eigenvector image.
        /// When that button is checked, the image's "sort" attribute becomes "value"; otherwise it
        /// becomes "degree". Only that image is then redrawn. For example, group "lapE2" with
        /// lapE2Vec unchecked sets laplacianEigenvectorTwo to "degree" and redraws Laplacian
        /// eigenvector 2. A group name outside the twelve cases changes nothing.
        /// </summary>
        protected void Sort_Changed(object sender, EventArgs e)
        {
            // A sender that is not a RadioButton makes this cast throw before any case runs.
            switch (((System.Web.UI.WebControls.RadioButton)sender).GroupName)
            {
                #region Cases
                case "adjE0":
                    if (adjE0Vec.Checked)
                    {
                        // The attribute is written before drawEigenvectors is called, so that call
                        // sees the new value.
                        adjacencyEigenvectorZero.Attributes["sort"] = "value";
                    }
                    else
                    {
                        adjacencyEigenvectorZero.Attributes["sort"] = "degree";
                    }
                    drawEigenvectors(adjacencyEigenvectorZero, EigenType.Adjacency, 0);
                    break;
                case "adjE1":
                    if (adjE1Vec.Checked)
                    {
                        adjacencyEigenvectorOne.Attributes["sort"] = "value";
                    }
                    else
                    {
                        adjacencyEigenvectorOne.Attributes["sort"] = "degree";
                    }
                    drawEigenvectors(adjacencyEigenvectorOne, EigenType.Adjacency, 1);
                    break;
                case "adjE2":
                    if (adjE2Vec.Checked)
                    {
                        adjacencyEigenvectorTwo.Attributes["sort"] = "value";
                    }
                    else
                    {
                        adjacencyEigenvectorTwo.Attributes["sort"] = "degree";
                    }
                    drawEigenvectors(adjacencyEigenvectorTwo, EigenType.Adjacency, 2);
                    break;
                case "adjE3":
                    if (adjE3Vec.Checked)
                    {
                        adjacencyEigenvectorThree.Attributes["sort"] = "value";
                    }
                    else
                    {
                        adjacencyEigenvectorThree.Attributes["sort"] = "degree";
                    }
                    drawEigenvectors(adjacencyEigenvectorThree, EigenType.Adjacency, 3);
                    break;
                case "lapE0":
                    if (lapE0Vec.Checked)
                    {
                        laplacianEigenvectorZero.Attributes["sort"] = "value";
                    }
                    else
                    {
                        laplacianEigenvectorZero.Attributes["sort"] = "degree";
                    }
                    drawEigenvectors(laplacianEigenvectorZero, EigenType.Laplacian, 0);
                    break;
                case "lapE1":
                    if (lapE1Vec.Checked)
                    {
                        laplacianEigenvectorOne.Attributes["sort"] = "value";
                    }
                    else
                    {
                        laplacianEigenvectorOne.Attributes["sort"] = "degree";
                    }
                    drawEigenvectors(laplacianEigenvectorOne, EigenType.Laplacian, 1);
                    break;
                case "lapE2":
                    if (lapE2Vec.Checked)
                    {
                        laplacianEigenvectorTwo.Attributes["sort"] = "value";
                    }
                    else
                    {
                        laplacianEigenvectorTwo.Attributes["sort"] = "degree";
                    }
                    drawEigenvectors(laplacianEigenvectorTwo, EigenType.Laplacian, 2);
                    break;
                case "lapE3":
                    if (lapE3Vec.Checked)
                    {
                        laplacianEigenvectorThree.Attributes["sort"] = "value";
                    }
                    else
                    {
                        laplacianEigenvectorThree.Attributes["sort"] = "degree";
                    }
                    drawEigenvectors(laplacianEigenvectorThree, EigenType.Laplacian, 3);
                    break;
                case "normLapE0":
                    if (normLapE0Vec.Checked)
                    {
                        normLaplacianEigenvectorZero.Attributes["sort"] = "value";
                    }
                    else
                    {
                        normLaplacianEigenvectorZero.Attributes["sort"] = "degree";
                    }
                    drawEigenvectors(normLaplacianEigenvectorZero, EigenType.NormalizedLaplacian, 0);
                    break;
                case "normLapE1":
                    if (normLapE1Vec.Checked)
                    {
                        normLaplacianEigenvectorOne.Attributes["sort"] = "value";
                    }
                    else
                    {
                        normLaplacianEigenvectorOne.Attributes["sort"] = "degree";
                    }
                    drawEigenvectors(normLaplacianEigenvectorOne, EigenType.NormalizedLaplacian, 1);
                    break;
                case "normLapE2":
                    if (normLapE2Vec.Checked)
                    {
                        normLaplacianEigenvectorTwo.Attributes["sort"] = "value";
                    }
                    else
                    {
                        normLaplacianEigenvectorTwo.Attributes["sort"] = "degree";
                    }
                    drawEigenvectors(normLaplacianEigenvectorTwo, EigenType.NormalizedLaplacian, 2);
                    break;
                case "normLapE3":
                    if (normLapE3Vec.Checked)
                    {
                        normLaplacianEigenvectorThree.Attributes["sort"] = "value";
                    }
                    else
                    {
                        normLaplacianEigenvectorThree.Attributes["sort"] = "degree";
                    }
                    drawEigenvectors(normLaplacianEigenvectorThree, EigenType.NormalizedLaplacian, 3);
                    break;
                    #endregion
            }
        }

        /// <summary>
		/// Makes the calls to the proper methods to draw the eigenvalues and eigenvectors of the current vertex
		/// </summary>
		private void drawEigenInformation()
		{
            
            // Draws in three phases: three eigenvalue plots, then twelve eigenvector plots
            // (indices 0 to 3 for each of the three matrix types), then three IVP plots. The trace
            // messages mark when each phase ends.
            Trace.Write("drawEigenInformation", "Beginning");
            // eigenvalues
			drawEigenvalues(adjacencyEigenvalues, EigenType.Adjacency);
			drawEigenvalues(laplacianEigenvalues, EigenType.Laplacian);
			drawEigenvalues(normLaplacianEigenvalues, EigenType.NormalizedLaplacian);
            Trace.Write("drawEigenInformation", "Eigenvalue graphs drawn");

			// eigenvectors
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
            Trace.Write("drawEigenInformation", "Eigenvector graphs drawn");

            // One IVP plot per matrix type, after all the eigenvector plots.
            drawIVP(adjIVP, EigenType.Adjacency);
            drawIVP(lapIVP, EigenType.Laplacian);
            drawIVP(normLapIVP, EigenType.NormalizedLaplacian);
            Trace.Write("drawEigenInformation", "IVP graphs drawn");
            Trace.Write("drawEigenInformation", "Finished");
		}
		
		/// <summary>
		/// Occurs when an eigenvector graph has been clicked.
		/// </summary>
		/// <param name="sender">The graph that's been clicked</param>
		/// <param name="e"></param>
		protected void eigenGraph_Clicked(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// These defaults are always replaced by one of the branches below, because a sender
			// that matches no image throws.
			EigenType whichGraph = EigenType.Adjacency;
			int which = 0;
			// This is the vertex selected before the click. It is skipped in the hit test, so a
			// click on its own dot never reselects it and triggers no redraw.
			Vertex current = State.Graph.SelectedVertex;
			
			// Figuring out which graph was clicked on...
			// This could have been largely avoided with notions of function pointers and multiple methods being hung on the event (again, function pointers).
			// It was fastest to go with my current method, though.
			if ((ImageButton)sender == adjacencyEigenvectorZero)
			{
				whichGraph = EigenType.Adjacency;
				which = 0;
			}
			else if ((ImageButton)sender == adjacencyEigenvectorOne)
			{
				whichGraph = EigenType.Adjacency;
				which = 1;
			}
			else if ((ImageButton)sender == adjacencyEigenvectorTwo)
			{
				whichGraph = EigenType.Adjacency;
				which = 2;
			}
			else if ((ImageButton)sender == adjacencyEigenvectorThree)
			{
				whichGraph = EigenType.Adjacency;
				which = 3;
			}
			else if ((ImageButton)sender == laplacianEigenvectorZero)
			{
				whichGraph = EigenType.Laplacian;
				which = 0;
			}
			else if ((ImageButton)sender == laplacianEigenvectorOne)
			{
				whichGraph = EigenType.Laplacian;
				which = 1;
			}
			else if ((ImageButton)sender == laplacianEigenvectorTwo)
			{
				whichGraph = EigenType.Laplacian;
				which = 2;
			}
			else if ((ImageButton)sender == laplacianEigenvectorThree)
			{
				whichGraph = EigenType.Laplacian;
				which = 3;
			}
			else if ((ImageButton)sender == normLaplacianEigenvectorZero)
			{
				whichGraph = EigenType.NormalizedLaplacian;
				which = 0;
			}
			else if ((ImageButton)sender == normLaplacianEigenvectorOne)
			{
				whichGraph = EigenType.NormalizedLaplacian;
				which = 1;
			}
			else if ((ImageButton)sender == normLaplacianEigenvectorTwo)
			{
				whichGraph = EigenType.NormalizedLaplacian;
				which = 2;
			}
			else if ((ImageButton)sender == normLaplacianEigenvectorThree)
			{
				whichGraph = EigenType.NormalizedLaplacian;
				which = 3;
			}
            else
            {
                // Only the twelve eigenvector images are expected to raise this event.
                throw new Exception("Bizarre imagebutton was clicked.");
            }
			
			// temp holds the pixel distance from the click to the dot of the vertex being tested.
			double temp;
			
			// Only vertices in the selected vertex's connected component are tested. Each
			// DictionaryEntry value is a Vertex.
			foreach(DictionaryEntry de in current.ConnectedComponent.Vertices)
			{
				// The same x and y arrays, indexed by which, are read for all three matrix types.
				Vertex temporary = (Vertex)de.Value;
				if (temporary != current)
				{
					temp = 0;
					switch (whichGraph)
					{
						case EigenType.Adjacency:
							// The stored plot position is shifted by +1 in x and +4 in y before
							// the Euclidean distance to the click is taken. For example, a stored
							// point (100, 50) and a click at (103, 56) give dx = 101 - 103 = -2
							// and dy = 54 - 56 = -2, so the distance is sqrt(8), about 2.83, which
							// counts as a hit.
							temp = Math.Sqrt((temporary.AdjacencyEigenInformation.x[which] + 1 - e.X) * (temporary.AdjacencyEigenInformation.x[which] + 1 - e.X) + (temporary.AdjacencyEigenInformation.y[which] + 4 - e.Y) * (temporary.AdjacencyEigenInformation.y[which] + 4 - e.Y));
							break;
						case EigenType.Laplacian:
						{
							// Same offset distance as the adjacency case, using the Laplacian plot
							// positions.
							temp = Math.Sqrt((temporary.LaplacianEigenInformation.x[which] + 1 - e.X) * (temporary.LaplacianEigenInformation.x[which] + 1 - e.X) + (temporary.LaplacianEigenInformation.y[which] + 4 - e.Y) * (temporary.LaplacianEigenInformation.y[which] + 4 - e.Y));
							break;
						}
						case EigenType.NormalizedLaplacian:
						{
							// Same offset distance, using the normalized Laplacian plot positions.
							temp = Math.Sqrt((temporary.NormalizedLaplacianEigenInformation.x[which] + 1 - e.X) * (temporary.NormalizedLaplacianEigenInformation.x[which] + 1 - e.X) + (temporary.NormalizedLaplacianEigenInformation.y[which] + 4 - e.Y) * (temporary.NormalizedLaplacianEigenInformation.y[which] + 4 - e.Y));
							break;
						}
                    }
                    // The first vertex in enumeration order within 4 pixels wins, even if a later
                    // vertex is closer. If no vertex is that close, the selection and all displays
                    // stay unchanged.
                    if (temp <= 4)
                    {
                        // The new selection is stored in session before changeVertexToCurrent
                        // runs, because that method reads it from State.Graph.
                        State.Graph.SelectedVertex = temporary;
                        changeVertexToCurrent();
                        // Returning stops the scan as soon as one vertex is selected.
                        return;
                    }
                }
            }
        }
        
        /// <summary>
        /// Syncs the whole page to State.Graph.SelectedVertex, so it must run after that property
        /// is set. It updates the vertex and edge lists, switches panels by whether component info
        /// exists, and then redraws through changeVertexDisplay.
        /// </summary>
        private void changeVertexToCurrent()
        {
            Trace.Write("changeVertexToCurrent", "Vertex Changed to: " + State.Graph.SelectedVertex.Label + " (" + State.Graph.SelectedVertex.ID + ")");
            // changes the listboxes to reflect the new information
            foreach (System.Web.UI.WebControls.ListItem li in verticesLB.Items)
            {
                // Each list item value must parse as an integer vertex ID; a non-numeric value
                // throws FormatException. Exactly the item matching the selected ID ends up
                // selected.
                if (int.Parse(li.Value) == State.Graph.SelectedVertex.ID) 
                {
                    li.Selected = true;
                }
                else
                {
                    li.Selected = false;
                }
            }
            
            // The edge list is cleared and rebuilt so that no neighbours of the previous vertex
            // remain.
            edgesLB.Items.Clear();
            // When the largest and smallest edge weights are equal, weights carry no information
            // and are left out. Otherwise a neighbour appears as, for example, "B [2.5]", with the
            // weight read from the connecting edge.
            if (State.Graph.maxEdgeWeight == State.Graph.minEdgeWeight)
            {
                foreach (Vertex ix in State.Graph.SelectedVertex.ConnectedTo)
                    edgesLB.Items.Add(new System.Web.UI.WebControls.ListItem(ix.Label, ix.ID.ToString()));
            }
            else
            {
                foreach (Vertex ix in State.Graph.SelectedVertex.ConnectedTo)
                    edgesLB.Items.Add(new System.Web.UI.WebControls.ListItem(ix.Label + " [" + State.Graph.SelectedVertex.getEdgeWithVertex(ix).weight + "]", ix.ID.ToString()));
            }
            
            // turning on/off eigeninformation display, depending on size of connected component and the selected vertex's eigeninfo and pca stats.
            if (State.Graph.SelectedVertex.hasComponentInfo)
            {
                // With component info present, text output and the Laplacian radio panel become
                // available, and the panel choice is left as it is.
                btnTextOutput.Enabled = true;
                pnlLaplacianRadio.Visible = true;
                // The average diameter is shown through truncateDecimal with a limit of 7.
                connInfo.Text = "Connected component has " + State.Graph.SelectedVertex.ConnectedComponent.NumVertices
                            + " nodes, with an average diameter of " + 
                            truncateDecimal(State.Graph.SelectedVertex.ConnectedComponent.AverageDiameter.ToString(), 7) +
                            ".";
            }
            else
            {
                // Without component info, both branches force DisplayType back to Normal and show
                // only the normal panel. The only difference between them is "nodes" or "node" in
                // the message.
                if (State.Graph.SelectedVertex.ConnectedComponent.NumVertices > 1)
                {
                    btnTextOutput.Enabled = false;
                    State.Graph.DisplayType = displayType.Normal;
                    pnlLaplacianRadio.Visible = false;
                    normalPanel.Visible = true;
                    laplacianPanel.Visible = false;
                    pcaPanel.Visible = false;
                    connInfo.Text = "Connected component has " + State.Graph.SelectedVertex.ConnectedComponent.NumVertices + " nodes.";
                }
                else
                {
                    btnTextOutput.Enabled = false;
                    State.Graph.DisplayType = displayType.Normal;
                    pnlLaplacianRadio.Visible = false;
                    normalPanel.Visible = true;
                    laplacianPanel.Visible = false;
                    pcaPanel.Visible = false;
                    connInfo.Text = "Connected component has " + State.Graph.SelectedVertex.ConnectedComponent.NumVertices + " node.";
                }
            }

            // Drawing all the graphs/images
            changeVertexDisplay(State.Graph.SelectedVertex.ID);
        }

        /// <summary>
        /// Looks up the vertex by id in State.Graph.Vertices, rebuilds the main graph image,
        /// rebuilds the PCA image only if pcaCalculated is set, and fills the per-vertex labels.
        /// Every component-level plot and the eigenvalue lists are drawn only when the vertex has
        /// component info.
        /// </summary>
        private void changeVertexDisplay(int id)
        {
            Trace.Write("changeVertexDisplay", "Beginning");
            // The caller passes the selected vertex's own ID, so this lookup returns that vertex.
            Vertex current = (Vertex)State.Graph.Vertices[id];
            
            // deleteFiles is called before any saveImage call in this method.
            State.Graph.deleteFiles();
            // Draw the main graph
            graphDisplay.ImageUrl = saveImage(State.Graph.drawGraph(), "graph");
            // If it's been calculated, draw the PCA graph
            if (State.Graph.pcaCalculated) pcaDisplay.ImageUrl = saveImage(State.Graph.drawPcaGraph(), "pca");
            // The degree label below is set whether or not component info exists.
            Trace.Write("changeVertexDisplay", "Graph drawn");
 
            // Changing labels
            vDegree.Text = "Degree: " + current.Degree;

            // If this vertex's data for all the eigenvalue/distribution calculations has been calculated, do it,
            // otherwise tell the user they need to select a larger connected component.
            if (current.hasComponentInfo)
            {
                // The prompt panel is hidden and both info panels are shown, which is the reverse
                // of the else branch.
                pnlShowComponent.Visible = false;
                pnlVertexComponentInfo.Visible = true;
                pnlComponent.Visible = true;
                
                // the degree distribution is note calculated on the fly here, but like the rest of
                // the information, it is is created when the graph is read in (this is to save time)
                drawDegreeDistribution();
                Trace.Write("changeVertexDisplay", "Degree distribution drawn");

                // cluster coefficient, which was also calclated when the file was read in
                drawClusterCoefficient();
                Trace.Write("changeVertexDisplay", "Cluster coefficient drawn");

                // drawing average path average
                drawAveragePathLength();
                Trace.Write("changeVertexDisplay", "Average path length drawn");

                // drawing the scatterplot of eigenvalue against (ivp, np, spec dens)
                drawSpectralDensity();
                Trace.Write("changeVertexDisplay", "Spectral density drawn");               

                // all the eigen graphs and stuff
                drawEigenInformation();
                Trace.Write("changeVertexDisplay", "Eigeninformation drawn");

                // drawing the custom graph
                laplacianDisplay.ImageUrl = saveImage(current.ConnectedComponent.drawLaplacianGraph(current), "lap");
                // The Laplacian image is drawn by the connected component, with the current vertex
                // passed in.
                Trace.Write("changeVertexDisplay", "Laplacian embedded graph drawn");

                // changing label strings to reflect the new vertex's information
                vCC.Text = "C(k): " + current.ClusterCoeff;
                // Minimum, maximum and average distances are each shown through truncateDecimal
                // with a limit of 7.
                vDist.Text = "Dist(min,max,avg) = (" + truncateDecimal(current.MinDist.ToString(), 7) + "," + truncateDecimal(current.MaxDist.ToString(), 7) + "," + truncateDecimal(current.AvgDist.ToString(), 7) + ")";
                // The entries for eigenvector indices 0 to 3 of each matrix type are shown through
                // truncateDecimal with a limit of 10.
                vAdjE0.Text = truncateDecimal(current.getAdjacencyEigenvectorEntry(0).ToString(), 10);
                vAdjE1.Text = truncateDecimal(current.getAdjacencyEigenvectorEntry(1).ToString(), 10);
                vAdjE2.Text = truncateDecimal(current.getAdjacencyEigenvectorEntry(2).ToString(), 10);
                vAdjE3.Text = truncateDecimal(current.getAdjacencyEigenvectorEntry(3).ToString(), 10);
                vLapE0.Text = truncateDecimal(current.getLaplacianEigenvectorEntry(0).ToString(), 10);
                vLapE1.Text = truncateDecimal(current.getLaplacianEigenvectorEntry(1).ToString(), 10);
                vLapE2.Text = truncateDecimal(current.getLaplacianEigenvectorEntry(2).ToString(), 10);
                vLapE3.Text = truncateDecimal(current.getLaplacianEigenvectorEntry(3).ToString(), 10);
                vNormLapE0.Text = truncateDecimal(current.getNormalizedLaplacianEigenvectorEntry(0).ToString(), 10);
                vNormLapE1.Text = truncateDecimal(current.getNormalizedLaplacianEigenvectorEntry(1).ToString(), 10);
                vNormLapE2.Text = truncateDecimal(current.getNormalizedLaplacianEigenvectorEntry(2).ToString(), 10);
                vNormLapE3.Text = truncateDecimal(current.getNormalizedLaplacianEigenvectorEntry(3).ToString(), 10);
    
                // displaying all eigenvalues
                StringBuilder adjE = new StringBuilder();
                // One builder per matrix type, filled together in a single loop.
                StringBuilder lapE = new StringBuilder();
                StringBuilder normlapE = new StringBuilder();
                // The loop runs from 0 to NumVertices - 1, so each eigenvalue array needs at least
                // NumVertices entries. For example, a 3-vertex component produces the lines λ0, λ1
                // and λ2, each ending in <br>.
                for (int i = 0; i < current.ConnectedComponent.NumVertices; i++)
                {
                    adjE.Append("λ" + i + ": " + current.ConnectedComponent.adjEigens[i] + "<br>");
                    lapE.Append("λ" + i + ": " + current.ConnectedComponent.lapEigens[i] + "<br>");
                    normlapE.Append("λ" + i + ": " + current.ConnectedComponent.normLapEigens[i] + "<br>");
                }
                // The text holds <br> markup, so each eigenvalue renders on its own line.
                lblAdjEigens.Text = adjE.ToString();
                lblLapEigens.Text = lapE.ToString();
                lblNormLapEigens.Text = normlapE.ToString();
            }
            else
            {
                // Without component info, only the prompt panel is shown.
                pnlShowComponent.Visible = true;
                pnlVertexComponentInfo.Visible = false;
                pnlComponent.Visible = false;
            }
            // The vertex name is set in both branches.
            vName.Text = current.Label;
            Trace.Write("changeVertexDisplay", "Finished");
        }

        /// <summary>
        /// All setup runs only on the first request. Postbacks skip it and rely on state kept from
        /// earlier requests.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            Trace.Write("Page_Load", "Beginning");
            if (!IsPostBack)
            {
                // delete any files from the graphs/ directory that are more than a day old
                // this occurs when the first user of the day hits the site
                try
                {
                    // Any file created more than 24 hours before now is deleted. For example, at
                    // noon a file created at 11:00 the previous day is removed, while one created
                    // at 13:00 that day is kept.
                    string[] x1 = Directory.GetFiles(Server.MapPath("graphs/"));
                    foreach (string xx1 in x1)
                    {
                        if (File.GetCreationTime(xx1) < DateTime.Now.AddDays(-1))
                        {
                            File.Delete(xx1);
                        }
                    }
                    // same as above, but with the export/ directory
                    string[] x2 = Directory.GetFiles(Server.MapPath("export/"));
                    // This uses the same age test as the graphs/ loop. Both loops share one try
                    // block, so an exception in the graphs/ loop also skips this export/ cleanup.
                    foreach (string xx1 in x2)
                    {
                        if (File.GetCreationTime(xx1) < DateTime.Now.AddDays(-1))
                        {
                            File.Delete(xx1);
                        }
                    }
                }
                catch
                {
                    // Left blank, since if no files are deleted we don't really care anyway
                }
                Trace.Write("Page_Load", "Deleted files");
                
                // small amount of default (placeholder) text
                lblNormLapIVP.Text = "Inverse Participation Ratio (λ vs. log(ivp(λ)))";
                lblLapIVP.Text = "Inverse Participation Ratio (λ vs. log(ivp(λ)))";
                lblAdjIVP.Text = "Inverse Participation Ratio (λ vs. log(ivp(λ)))";
                outAdjSpec.Text = "Spectral Density (will be two columns, one for λ/Sqrt(Np(1-p)), one for p*Sqrt(Np(1-p))";
                outLapSpec.Text = "Spectral Density (will be two columns, one for λ/Sqrt(Np(1-p)), one for p*Sqrt(Np(1-p))";
                outNormLapSpec.Text = "Spectral Density (will be two columns, one for λ/Sqrt(Np(1-p)), one for p*Sqrt(Np(1-p))";
                
                // The first view shows only the import form. The analysis view and its extra
                // panels stay hidden until a graph is loaded.
                importFile.Visible = true;
                analysisDisplay.Visible = false;
                pnlCollapse.Visible = false;
                pnlTextOutput.Visible = false;
                pnlExportLinks.Visible = false;
                pnlGraphCompare.Visible = false;
                pageTitle.InnerText = "SpectralNET";
                
                // initialize default behavior for two-level expanding/collapsing panels
                Unclick_outNode(sender, e);
                // These handlers are called directly with the page's own sender and event
                // arguments rather than from a control event.
                Unclick_outAdjEigenvalueInfo(sender, e);
                Unclick_outLapEigenvalueInfo(sender, e);
                Unclick_outNormLapEigenvalueInfo(sender, e);

                // Adds 99 items, 1 to 99, each with the same text and value.
                for (int i = 1; i < 100; i++)
                {
                    numSimilarities.Items.Add(new System.Web.UI.WebControls.ListItem(i.ToString(), i.ToString()));
                }

                // The normal panel starts as the only visible display panel, which matches the
                // panel state that changeVertexToCurrent forces when component info is missing.
                normalPanel.Visible = true;
                laplacianPanel.Visible = false;
                pcaPanel.Visible = false;
                // All twelve eigenvector images start with sort set to "value", the same value
                // that Sort_Changed writes when a "Vec" button is checked. WebControl attributes
                // are kept in view state, so later postbacks keep whatever Sort_Changed last
                // wrote.
                adjacencyEigenvectorZero.Attributes.Add("sort", "value");
                adjacencyEigenvectorOne.Attributes.Add("sort", "value");
                adjacencyEigenvectorTwo.Attributes.Add("sort", "value");
                adjacencyEigenvectorThree.Attributes.Add("sort", "value");
                laplacianEigenvectorZero.Attributes.Add("sort", "value");
                laplacianEigenvectorOne.Attributes.Add("sort", "value");
                laplacianEigenvectorTwo.Attributes.Add("sort", "value");
                laplacianEigenvectorThree.Attributes.Add("sort", "value");
                normLaplacianEigenvectorZero.Attributes.Add("sort", "value");
                normLaplacianEigenvectorOne.Attributes.Add("sort", "value");
                normLaplacianEigenvectorTwo.Attributes.Add("sort", "value");
                normLaplacianEigenvectorThree.Attributes.Add("sort", "value");
            }
            // This trace line runs on postbacks too, after the skipped setup.
            Trace.Write("Page_Load", "Finished");
        }
        #region Web Form Designer generated code
		/// <summary>
		/// Attaches Page_Load to the Load event before base.OnInit runs, so it fires on every
		/// request.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			this.Load += new System.EventHandler(this.Page_Load);
			base.OnInit(e);
		}
        #endregion
        private void InitializeComponent()
        {
        }
    }
}
