/*
 * Holds part of the page's code behind. It builds a small-world test graph by linking every node
 * to its nearest neighbours on a ring and then randomly rewiring edges. It also shortens number
 * strings and fills the two vertex list boxes from State.Graph. The rest handles the collapse
 * panel, where selected vertices are merged into one new node and the graph is laid out again. The
 * list boxes carry vertex IDs as item values, and handlers parse these back through
 * State.Graph.getVertex.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace SpectralNet
{
	public partial class DataAnalyzer : Page
	{
        /// <summary>
        /// Builds a ring of numberNodes vertices in which each vertex links to numNeighbors/2
        /// vertices on each side, then rewires each edge with probability pRewire. For example,
        /// with 10 nodes and k=4, node 3 links to 1, 2, 4 and 5. Node 0 links to 8, 9, 1 and 2,
        /// because the modulo wraps negative offsets around.
        /// </summary>
        protected ChemGraph generateSmallWorldGraph(int numberNodes, int numNeighbors, double pRewire)
        {
            int numberNodes_ = numberNodes;
            int numNeighbors_ = numNeighbors;
            double pRewire_ = pRewire;
            // An odd k cannot be split evenly between the two sides of the ring.
            if (numNeighbors_ % 2 != 0)
            {
                throw new Exception("Please choose an even k (number of neighbors to connect to).");
            }
            
            ChemGraph g = new ChemGraph(numberNodes_, Trace, (int) graphDisplay.Width.Value, (int) graphDisplay.Height.Value, Server.MapPath("graphs/"));
            for(int i=0 ; i<numberNodes_ ; i++)
            {
                g.addVertex(i, "SW " + i, false);
            }

            for(int i=0 ; i<numberNodes ; i++)
            {
                for(int j=(-1 * (numNeighbors_/2)) ; j < 0; j++)
                {
                    g.addEdge(i, (i + j + numberNodes_) % numberNodes_, "", 1.0);
                }

                for(int j=1 ; j <= (numNeighbors_/2) ; j++)
                {
                    g.addEdge(i, (i + j + numberNodes_) % numberNodes_, "", 1.0);
                }
            }
            // The modulo keeps the seed below 1000000, so the cast to int cannot overflow.
            long iseed = DateTime.Now.Ticks % 1000000;
            Random r = new Random((int) iseed);

            // Snapshot of the edges, so removing and adding edges inside the next loop does not
            // change the list being walked.
            ArrayList edges = new ArrayList(g.Edges.Count);
            foreach(Edge g_e in g.Edges)
            {
                edges.Add(g_e);
            }

            foreach(Edge e in edges)
            {
                double choice = r.NextDouble();
                if(choice <= pRewire)
                {
                    // The rewired edge keeps its first endpoint and gets a random new second
                    // endpoint, redrawn until it differs from the first so that no self-loop is
                    // made.
                    Vertex v = e.v1;
                    int n = r.Next(g.NumVertices);
                    while(n == v.ID)
                    {
                        n = r.Next(g.NumVertices);
                    }
                    Vertex v2 = g.getVertex(n);
                    g.removeEdge(e.v1, e.v2);
                    g.addEdge(v, v2, "", 1.0);
                }
            }

            return g;
        }

        public static string truncateDecimal(string str, int numAfterDecimalPoint)
        {
            // The decimal point is the culture's, as ToString wrote it. "3.14159" with 2 gives
            // index 4 and "3.14"; a number with no decimal point is kept whole. An exponent is
            // kept: "-9.04E-17" with 1 gives "-9.0E-17".
            int point = str.IndexOf(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            int index = point + numAfterDecimalPoint + 1;
            // With no exponent, the cut-off limit is the end of the string.
            int exponent = str.IndexOf("E");
            if(exponent < 0)
            {
                exponent = str.Length;
            }
            if(point >= 0 && index < exponent)
            {
                return str.Substring(0, index) + str.Substring(exponent);
            }
            else
            {
                return str;
            }
        }

        /// <summary>
        /// Rebuilds both vertex list boxes from State.Graph and sizes them to the longest label.
        /// The sizing uses 8 px per character for the list boxes and 18 px for the panel, with a
        /// floor of 21 characters. For example, a 30-character label gives 240 px and 540 px.
        /// </summary>
        public void updateVertexListBox()
        {
            verticesLB.Items.Clear();
            collapseLB.Items.Clear();
            int longString = 21;
            foreach(DictionaryEntry entry in State.Graph.Vertices)
            {
                Vertex v = (Vertex) entry.Value;
                verticesLB.Items.Add(new System.Web.UI.WebControls.ListItem(v.Label, v.ID.ToString()));
                collapseLB.Items.Add(new System.Web.UI.WebControls.ListItem(v.Label, v.ID.ToString()));
                if (((Vertex)entry.Value).Label.Length > longString)
                    longString = ((Vertex)entry.Value).Label.Length;
            }
            // Selecting item 0 needs at least one vertex in the graph.
            verticesLB.Items[0].Selected = true;
            collapseLB.Items[0].Selected = true;
            if (longString < 21)
                longString = 21;
            
            verticesLB.Width = Unit.Pixel(longString*8);
            collapseLB.Width = Unit.Pixel(longString*8);
            edgesLB.Width = Unit.Pixel(longString*8);
            pnlVertex.Width = Unit.Pixel(longString*18);
        }

        protected void Vertex_Select(object sender, EventArgs e)
        {
            // Either list box can raise this, since both hold the vertex ID as the item value.
            State.Graph.SelectedVertex = State.Graph.getVertex(Int32.Parse(((ListBox) sender).SelectedValue));
            changeVertexToCurrent();
        }

        /// <summary>
        /// Merges the vertices selected in collapseLB into one node named from newNodeName, then
        /// scatters every vertex randomly and lays the graph out again.
        /// </summary>
        protected void Collapse_Vertices(object sender, EventArgs e)
        {
            // The text box also shows error messages, so those messages are rejected here as node
            // names. Otherwise a second click would use the error text as the node's name.
            if (newNodeName.Text == ""
                || newNodeName.Text == "Please enter a new node name!"
                || newNodeName.Text == "Please choose at least two nodes!")
            {
                newNodeName.Text = "Please enter a new node name!";
                newNodeName.ForeColor = Color.Red;
                return;
            }
            ArrayList nodes = new ArrayList();
            foreach (System.Web.UI.WebControls.ListItem li in collapseLB.Items)
            {
                if (li.Selected)
                    nodes.Add(State.Graph.getVertex(Int32.Parse(li.Value)));
            }
            if (nodes.Count < 2)
            {
                newNodeName.Text = "Please choose at least two nodes!";
                newNodeName.ForeColor = Color.Red;
                return;
            }
            
            Vertex new_node = State.Graph.collapseNodes(newNodeName.Text, nodes);
            // The list boxes are refreshed right after the merge, so they drop the merged vertices
            // and include the new one.
            updateVertexListBox();
            State.Graph.SelectedVertex = new_node;
            long iseed = DateTime.Now.Ticks % 1000000;
            Random r = new Random((int) iseed);
            foreach (DictionaryEntry entry in State.Graph.Vertices)
            {
                Vertex v = (Vertex)entry.Value;
                // Every vertex restarts at random coordinates in [0,1) before layout.
                v.X = r.NextDouble();
                v.Y = r.NextDouble();
            }
            // When doFR is checked, frGraph runs before setupGraph; otherwise only setupGraph
            // runs.
            if (doFR.Checked)
            {
                ChemGraph.frGraph(State.Graph);
                ChemGraph.setupGraph(State.Graph);
                updateVertexListBox();
            }
            else
            {
                ChemGraph.setupGraph(State.Graph);
                updateVertexListBox();
            }
            // The new layout is what Reset Display returns to.
            State.Graph.setOriginalCoords();

            changeVertexToCurrent();
            pnlCollapse.Visible = false;
            analysisDisplay.Visible = true;
        }

        protected void Collapse_Panel(object sender, EventArgs e)
        {
            analysisDisplay.Visible = false;
            pnlCollapse.Visible = true;
        }

        protected void TextOutput_Panel(object sender, EventArgs e)
        {
            analysisDisplay.Visible = false;
            pnlTextOutput.Visible = true;
        }

        protected void Cancel_Collapse(object sender, EventArgs e)
        {
            analysisDisplay.Visible = true;
            pnlCollapse.Visible = false;
            newNodeName.Text = "";
            collapseLB.ClearSelection();
            // Restores the same default selection that updateVertexListBox makes.
            collapseLB.Items[0].Selected = true;
        }
	}
}
