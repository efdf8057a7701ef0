using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace SpectralNet
{
	public partial class DataAnalyzer : System.Web.UI.Page
	{
		private void drawSpectralGraph(EigenType eigenType, ImageButton ib)
		{
			Vertex vertex = State.Graph.SelectedVertex;
			ConnectedComponent cc = vertex.ConnectedComponent;
			
			// Unit.Value is a double, and the cast drops any fraction. Bitmap size, axis placement
			// and point scaling all follow from these two numbers.
			int width = (int)ib.Width.Value;
			int height = (int)ib.Height.Value;
			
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
			bool recomputeRho;
			for(int j = 0; j < eig0s.Count; ++j)
			{
				// This fills dcEigens[j] and rhos[j] in place, so both arrays must already be
				// sized to the eigenvalue count.
				cc.getSpectralDensityValues(eigenType, j, out dcEigens[j], out rhos[j], out recomputeRho);
				// The warning text is drawn at a fixed spot, so repeated warnings for several
				// eigenvalues overprint one line instead of stacking.
				if(recomputeRho == true)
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
				double y = 28 + (((double)maxRho-(double)rhos[i]) / ((double)maxRho-(double)minRho))*(height-60);
				g.DrawEllipse(grayPen, (int)x, (int)y, 4, 4);
			}
			
			g.DrawString(minRho.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 7, height-50);
			g.DrawString(maxRho.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 7, 17);
			g.DrawString(minDcEigen.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 17, height-27);
			g.DrawString(maxDcEigen.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, width-52, height-27);
			
			Random rand = new Random();
			// A random number is appended so each request writes a new file and the browser
			// fetches the new image rather than a cached one.
			string picfilename = "specden" + eigenType.ToString() + rand.Next() + ".gif";
			pic.Save(Server.MapPath("graphs/" + picfilename), ImageFormat.Gif);
			// The saved path is recorded on the graph so the graph keeps track of each generated
			// file.
			State.Graph.addFile(Server.MapPath("graphs/" + picfilename));
			ib.ImageUrl = "graphs/" + picfilename;
		}
		
		/// <summary>
		/// Saves an image the model has drawn under graphs/, as the plots here are saved, and
		/// returns its URL for an ImageUrl.
		/// </summary>
		private string saveImage(System.Drawing.Image pic, string name)
		{
			Random rand = new Random();
			string picfilename = name + rand.Next() + ".gif";
			pic.Save(Server.MapPath("graphs/" + picfilename), ImageFormat.Gif);
			State.Graph.addFile(Server.MapPath("graphs/" + picfilename));
			return "graphs/" + picfilename;
		}
		
		private void drawClusterCoefficient()
		{
			Vertex vertex = State.Graph.SelectedVertex;
			
			// This parses the string form of the control's size to get an integer. It assumes the
			// stored size is a whole number.
			int width = int.Parse(graphClusterCoefficient.Width.Value.ToString());
			int height = int.Parse(graphClusterCoefficient.Height.Value.ToString());
			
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
			g.DrawLine(bigBlackPen, 30, height-30, 30, 30);
			g.DrawString("k", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, (width/2) - 3, height-27);
			g.DrawString("C(k)", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, 1, (height/2) - 5);
			g.DrawString("0", new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 17, height-40);
			g.DrawString("1", new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 17, 27);
			g.DrawString(vertex.ConnectedComponent.MinDegree.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 27, height-27);
			g.DrawString(vertex.ConnectedComponent.MaxDegree.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, width-42, height-27);
			
			// draw the vertices
			foreach(DictionaryEntry dic in vertex.ConnectedComponent.Vertices)
			{
				Vertex node = (Vertex)dic.Value;
				// Nodes with a NaN clustering coefficient have no meaningful point and are left
				// off the plot. This also keeps them out of reach of clicks near an undrawn spot.
				if(double.IsNaN(node.ClusterCoeff) == false)
				{
					g.DrawEllipse(grayPen, (int)(node.xCC), (int)(node.yCC), 4, 4);
				}
			}
			
			// draw the selected vertex
			double ccNaN = vertex.ClusterCoeff;
			// The selected vertex is drawn last in red so it is not covered by a gray circle drawn
			// at the same place.
			if(double.IsNaN(ccNaN) == false)
			{
				g.DrawEllipse(redPen, (int)(vertex.xCC), (int)(vertex.yCC), 4, 4);
			}
			
			Random rand = new Random();
			string picfilename = "cc" + rand.Next() + ".gif";
			
			pic.Save(Server.MapPath("graphs/" + picfilename), ImageFormat.Gif);
			State.Graph.addFile(Server.MapPath("graphs/" + picfilename));
			graphClusterCoefficient.ImageUrl = "graphs/" + picfilename;
		}
	
		protected void ClusterCoefficient_Clicked(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Vertex vertex = State.Graph.SelectedVertex;
			Trace.Write("ClusterCoefficient_Clicked", "Beginning...");
			
			// see if the clicked coordinates are even close to any nodes
			double distance;
			foreach(DictionaryEntry dic in vertex.ConnectedComponent.Vertices)
			{
				Vertex node = (Vertex)dic.Value;
				if(node == vertex)
					continue;
				// Every node is drawn as a 4x4 ellipse whose top-left corner is (xCC, yCC), so +2
				// gives its centre. A click counts as a hit within 2 pixels of that centre. The
				// selected vertex is excluded, and the first hit in the dictionary's enumeration
				// order wins.
				distance = Math.Sqrt((node.xCC+2 - e.X) * (node.xCC+2 - e.X) + (node.yCC+2 - e.Y) * (node.yCC+2 - e.Y));
				if(distance <= 2.0)
				{
					State.Graph.SelectedVertex = node;
					// The click handler uses the same stored xCC/yCC that drawClusterCoefficient
					// plots, so both must stay on one coordinate system.
					changeVertexToCurrent();		
					Trace.Write("ClusterCoefficient_Clicked", "Ending...");
					return;
				}
			}
			Trace.Write("ClusterCoefficient_Clicked", "Ending...");
		}

		private void drawEigenvalues(ImageButton ib, EigenType eigenType)
		{
			Trace.Write("drawEigenvalues", "Entering...");
			
			Vertex vertex = State.Graph.SelectedVertex;
			ConnectedComponent cc = vertex.ConnectedComponent;
			
			int width = (int)ib.Width.Value;
			int height = (int)ib.Height.Value;
			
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

			// save it out to a temporary file
			Random rand = new Random();
			string picfilename = "eigval" + eigenType.ToString() + rand.Next() + ".gif";
			pic.Save(Server.MapPath("graphs/" + picfilename), ImageFormat.Gif);
			State.Graph.addFile(Server.MapPath("graphs/" + picfilename));
			
			// point the image button at the new picture
			ib.ImageUrl = "graphs/" + picfilename;
			Trace.Write("drawEigenvalues", "Exiting...");
		}

		private void drawIVP(ImageButton ib, EigenType eigenType)
		{
			Vertex vertex = State.Graph.SelectedVertex;
			ConnectedComponent cc = vertex.ConnectedComponent;
			
			int width = (int)ib.Width.Value;
			int height = (int)ib.Height.Value;
			
			// create a new image
			Bitmap pic = new Bitmap(width, height);
			
			// get a Graphics object from it
			Graphics g = Graphics.FromImage(pic);
			
			// create an ArrayList of the IVP values and sort it
			ArrayList eigens = new ArrayList(cc.NumVertices);
			for(int i = 0; i < cc.NumVertices; ++i)
			{
				switch(eigenType)
				{
					case EigenType.Adjacency:
						eigens.Add(cc.adjIVP[i]);
						break;
					case EigenType.Laplacian:
						eigens.Add(cc.lapIVP[i]);
						break;
					case EigenType.NormalizedLaplacian:
						eigens.Add(cc.normLapIVP[i]);
						break;
				}
			}
			// The IVP list is sorted only to find its minimum and maximum. Points are plotted from
			// the unsorted per-index arrays below.
			eigens.Sort();
			
			double minEigen = (double)eigens[0];
			double maxEigen = (double)eigens[eigens.Count-1];
			
			double ccMinEigen = 0;
			double ccMaxEigen = 0;
			
			switch(eigenType)
			{
				case EigenType.Adjacency:
					// The first and last array entries are taken as the smallest and largest
					// eigenvalues, so these arrays are expected in ascending order.
					ccMinEigen = cc.adjEigens[0];
					ccMaxEigen = cc.adjEigens[cc.NumVertices-1];
					break;
				case EigenType.Laplacian:
					ccMinEigen = cc.lapEigens[0];
					ccMaxEigen = cc.lapEigens[cc.NumVertices-1];
					break;
				case EigenType.NormalizedLaplacian:
					ccMinEigen = cc.normLapEigens[0];
					ccMaxEigen = cc.normLapEigens[cc.NumVertices-1];
					break;
			}
			
			// fill it with white
			g.FillRectangle(whiteBrush, 0, 0, width, height);
			
			// draw a gray border around it
			g.DrawRectangle(grayPen, 0, 0, width-1, height-1);
			
			// draw the axes
			g.DrawLine(bigBlackPen, 30, height-30, width-20, height-30);
			g.DrawLine(bigBlackPen, 30, height-30, 30, 30);
			g.DrawString("Eigenvalue", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, (width/2) - 30, height-27);
			g.DrawString(ccMinEigen.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 20, height-27);
			g.DrawString(ccMaxEigen.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, width-49, height-27);
			g.DrawString(minEigen.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 7, height-50);
			g.DrawString(maxEigen.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 7, 17);
			
			// draw an IVP map of the component
			for(int i = 0; i < cc.NumVertices; ++i)
			{
				double x = 0;
				double y = 0;
				// When all eigenvalues are equal, every point is placed mid-axis instead of
				// dividing by a zero range. The same holds for y when all IVP values are equal.
				if(ccMinEigen == ccMaxEigen)
				{
					x = 30 + 0.5*(width-60);
				}
				else
				{
					switch(eigenType)
					{
						case EigenType.Adjacency:
							// x comes from the i-th eigenvalue and y from the i-th IVP value, so
							// both arrays must share the same index order.
							x = 32 + (1-(( ccMaxEigen-cc.adjEigens[i]) / (ccMaxEigen-ccMinEigen)))*(width-60);
							break;
						case EigenType.Laplacian:
							x = 32 + (1-(( ccMaxEigen-cc.lapEigens[i]) / (ccMaxEigen-ccMinEigen)))*(width-60);
							break;
						case EigenType.NormalizedLaplacian:
							x = 32 + (1-(( ccMaxEigen-cc.normLapEigens[i]) / (ccMaxEigen-ccMinEigen)))*(width-60);
							break;
					}
				}
				if(minEigen == maxEigen)
				{
					y = 30 + 0.5*(height-60) - 2;
				}
				else
				{
					switch(eigenType)
					{
						case EigenType.Adjacency:
							// Pixel y grows downward, so the largest IVP value is drawn at the
							// top. For example, with height=260, the largest value is drawn at
							// y=28 and the smallest at y=228.
							y = 28 + (( (double)maxEigen-(double)cc.adjIVP[i]) / ((double)maxEigen-(double)minEigen))*(height-60);
							break;
						case EigenType.Laplacian:
							y = 28 + (( (double)maxEigen-(double)cc.lapIVP[i]) / ((double)maxEigen-(double)minEigen))*(height-60);
							break;
						case EigenType.NormalizedLaplacian:
							y = 28 + (( (double)maxEigen-(double)cc.normLapIVP[i]) / ((double)maxEigen-(double)minEigen))*(height-60);
							break;
					}
				}
				g.DrawEllipse(grayPen, (int)x, (int)y, 4, 4);
			}			
			
			// save it out to a temporary file
			Random rand = new Random();
			string picfilename = "ivp" + eigenType.ToString() + rand.Next() + ".gif";
			pic.Save(Server.MapPath("graphs/" + picfilename), ImageFormat.Gif);
			State.Graph.addFile(Server.MapPath("graphs/" + picfilename));
			
			// point the image button at the new picture
			ib.ImageUrl = "graphs/" + picfilename;
		}

		private void drawEigenvectors(ImageButton ib, EigenType eigenType, int which)
		{
			Vertex vertex = State.Graph.SelectedVertex;
			ConnectedComponent cc = vertex.ConnectedComponent;
			
			int width = int.Parse(ib.Width.Value.ToString());
			int height = int.Parse(ib.Height.Value.ToString());
			
			// create a new image
			Bitmap pic = new Bitmap(width, height);
			
			// get a Graphics object from it
			Graphics g = Graphics.FromImage(pic);

			// get sorting information (true = sort by eigenvalue, false = sort by degree)
			bool sortEigen;
			// Any "sort" attribute value other than "degree", including a missing one, selects
			// ordering by eigenvector entry.
			if(ib.Attributes["sort"] == "degree")
				sortEigen = false;
			else
				sortEigen = true;
			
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
					eigen_largest = ((Vertex)eigenvector[eigenvector.Count-1]).getAdjacencyEigenvalue(which);
					eigen_smallest = ((Vertex)eigenvector[0]).getAdjacencyEigenvalue(which);
					break;
				case EigenType.Laplacian:
					eigen_largest = ((Vertex)eigenvector[eigenvector.Count-1]).getLaplacianEigenvalue(which);
					eigen_smallest = ((Vertex)eigenvector[0]).getLaplacianEigenvalue(which);
					break;
				case EigenType.NormalizedLaplacian:
					eigen_largest = ((Vertex)eigenvector[eigenvector.Count-1]).getNormalizedLaplacianEigenvalue(which);
					eigen_smallest = ((Vertex)eigenvector[0]).getNormalizedLaplacianEigenvalue(which);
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
					// maxVal is taken from the first sorted node and minVal from the last. For
					// example, with first degree 1 and last degree 5, a degree-1 node gives
					// (5-1)/(5-1)=1, so x=32, and a degree-5 node gives x=32+(width-60). The first
					// node lands at the left edge and the last at the right.
					double maxVal = ((Vertex)eigenvector[0]).Degree;
					double minVal = ((Vertex)eigenvector[eigenvector.Count-1]).Degree;
					switch(eigenType)
					{
						case EigenType.Adjacency:
							node.AdjacencyEigenInformation.x[which] = 32 + (1-(( (double)(minVal-node.Degree)) / (((double)(minVal-maxVal)))))*(width-60);
							break;
						case EigenType.Laplacian:
							node.LaplacianEigenInformation.x[which] = 32 + (1-(( (double)(minVal-node.Degree)) / (((double)(minVal-maxVal)))))*(width-60);
							break;
						case EigenType.NormalizedLaplacian:
							node.NormalizedLaplacianEigenInformation.x[which] = 32 + (1-(( (double)(minVal-node.Degree)) / (((double)(minVal-maxVal)))))*(width-60);
							break;
					}
				}
			}
			
			// draw all nodes' eigenvalues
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
			
			// save it out to a temporary file
			Random rand = new Random();
			// The eigenvector index is part of the name so that plots for different eigenvectors
			// of the same type do not share a file name.
			string picfilename = "eigvec" + eigenType.ToString() + which.ToString() + rand.Next() + ".gif";
			pic.Save(Server.MapPath("graphs/" + picfilename), ImageFormat.Gif);
			State.Graph.addFile(Server.MapPath("graphs/" + picfilename));
			
			// point the image button at the new picture
			ib.ImageUrl = "graphs/" + picfilename;
		}
	}
}
