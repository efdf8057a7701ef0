using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;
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
			
			ib.ImageUrl = saveImage(cc.drawSpectralGraph(eigenType, width, height), "specden" + eigenType.ToString());
		}
		
		/// <summary>
		/// Saves a plot under graphs/, whether the model or this page drew it, and returns its URL
		/// for an ImageUrl.
		/// </summary>
		private string saveImage(System.Drawing.Image pic, string name)
		{
			RandomNumberGenerator rand = RandomNumberGenerator.Create();
			// A random number is appended so each request writes a new file and the browser
			// fetches the new image rather than a cached one.
			string picfilename = name + NextExportId(rand) + ".gif";
			pic.Save(Server.MapPath("graphs/" + picfilename), ImageFormat.Gif);
			// The saved path is recorded on the graph so the graph keeps track of each generated
			// file.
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
			// The selected vertex is drawn last in red so it is not covered by a gray circle drawn
			// at the same place.
			if(double.IsNaN(vertex.ClusterCoeff) == false)
			{
				g.DrawEllipse(redPen, (int)(vertex.xCC), (int)(vertex.yCC), 4, 4);
			}
			
			graphClusterCoefficient.ImageUrl = saveImage(pic, "cc");
			g.Dispose();
			pic.Dispose();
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
			ib.ImageUrl = saveImage(cc.drawEigenvalues(eigenType, width, height), "eigval" + eigenType.ToString());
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
			ArrayList ivps = new ArrayList(cc.NumVertices);
			for(int i = 0; i < cc.NumVertices; ++i)
			{
				switch(eigenType)
				{
					case EigenType.Adjacency:
						ivps.Add(cc.adjIVP[i]);
						break;
					case EigenType.Laplacian:
						ivps.Add(cc.lapIVP[i]);
						break;
					case EigenType.NormalizedLaplacian:
						ivps.Add(cc.normLapIVP[i]);
						break;
				}
			}
			// The IVP list is sorted only to find its minimum and maximum. Points are plotted from
			// the unsorted per-index arrays below.
			ivps.Sort();
			
			double minIVP = (double)ivps[0];
			double maxIVP = (double)ivps[ivps.Count-1];
			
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
			g.DrawString(minIVP.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 7, height-50);
			g.DrawString(maxIVP.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, 7, 17);
			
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
				if(minIVP == maxIVP)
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
							y = 28 + (( maxIVP-cc.adjIVP[i]) / (maxIVP-minIVP))*(height-60);
							break;
						case EigenType.Laplacian:
							y = 28 + (( maxIVP-cc.lapIVP[i]) / (maxIVP-minIVP))*(height-60);
							break;
						case EigenType.NormalizedLaplacian:
							y = 28 + (( maxIVP-cc.normLapIVP[i]) / (maxIVP-minIVP))*(height-60);
							break;
					}
				}
				g.DrawEllipse(grayPen, (int)x, (int)y, 4, 4);
			}			
			
			// save it out to a temporary file and point the image button at the new picture
			ib.ImageUrl = saveImage(pic, "ivp" + eigenType.ToString());
			g.Dispose();
			pic.Dispose();
		}

		private void drawEigenvectors(ImageButton ib, EigenType eigenType, int which)
		{
			Vertex vertex = State.Graph.SelectedVertex;
			ConnectedComponent cc = vertex.ConnectedComponent;
			
			int width = int.Parse(ib.Width.Value.ToString());
			int height = int.Parse(ib.Height.Value.ToString());
			
			// get sorting information (true = sort by eigenvalue, false = sort by degree)
			bool sortEigen;
			// Any "sort" attribute value other than "degree", including a missing one, selects
			// ordering by eigenvector entry.
			if(ib.Attributes["sort"] == "degree")
				sortEigen = false;
			else
				sortEigen = true;
			
			// The eigenvector index is part of the name so that plots for different eigenvectors
			// of the same type do not share a file name.
			ib.ImageUrl = saveImage(cc.drawEigenvectors(eigenType, which, vertex, sortEigen, width, height), "eigvec" + eigenType.ToString() + which.ToString());
		}
	}
}
