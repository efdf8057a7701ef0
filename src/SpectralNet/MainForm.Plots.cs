/*
 * Handles the collapse-nodes panel, exports the selected vertex's connected component as a VRML
 * scene, and draws the per-component diagnostic plots. The collapse panel and the main panel are
 * swapped by toggling visibility, and the collapse handler re-lays out the whole graph after
 * merging. Export and every plot start from graph.SelectedVertex and its ConnectedComponent, so a
 * vertex must be selected first. The plots only map to pixels: coordinates such as xCC or
 * xAverageDistance, and the eigenvalue and IVP arrays, are read as already computed on the
 * vertices and components. Sort_Changed stores each eigenvector plot's sort mode in the PictureBox
 * Tag, and drawEigenvectors reads it back.
 */
namespace SpectralNet
{
	using System;
	using System.Drawing;
	using System.Collections;

	using System.IO;
	using System.Windows.Forms;

	public partial class MainForm : System.Windows.Forms.Form
	{
		#region METHODS

		// COLLAPSE PANEL // 

		private void btnCancelCollapse_Click(object sender, System.EventArgs e)
		{
			// Leaves the graph untouched and keeps whatever is typed in tbCollapseLabel for the
			// next time the panel opens.
			pnlCollapseNodes.Visible = false;
			pnlMain.Visible = true;
		}

		private void btnReturnToStart_Click(object sender, System.EventArgs e)
		{
			// resetUI runs only on Yes; any other answer leaves the current screen as it is.
			if (MessageBox.Show("Are you sure you want to return to the first screen?", "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
				resetUI();
		}

		/// <summary>
		/// The empty label is checked before the selection, and either failure returns before any
		/// graph or handler change, so the panel stays open and nothing needs undoing.
		/// </summary>
		private void btnCollapse_Click(object sender, System.EventArgs e)
		{
			if (tbCollapseLabel.Text == "")
			{
				MessageBox.Show("Please enter a label for the parent node.", "Error");
				return;
			}

			ArrayList ParentsArray = new ArrayList();

			foreach (ListItem v in collapseLB.SelectedItems)
			{
				// Each ListItem.Value is parsed as the decimal vertex id; Int32.Parse throws
				// FormatException on text that is not an integer.
				ParentsArray.Add(graph.getVertex(Int32.Parse(v.Value)));
			}

			if (ParentsArray.Count < 2)
			{
				MessageBox.Show("Please choose at least two nodes.", "Error");
				return;
			}

			// remove events //
			verticesLB.SelectedIndexChanged -= new System.EventHandler(this.Vertex_Select);
			// Vertex_Select is detached from both list boxes so that rebuilding the lists and
			// changing the selected vertex below do not run the handler partway through the
			// update.
			edgesLB.SelectedIndexChanged -= new System.EventHandler(this.Vertex_Select);

			Vertex v3;
			try
			{
				// If collapseNodes throws, the message is shown, both handlers are reattached and
				// the method returns with the panel still open and the label kept.
				v3 = graph.collapseNodes(tbCollapseLabel.Text, ParentsArray);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);

				// put events back //
				verticesLB.SelectedIndexChanged += new System.EventHandler(this.Vertex_Select);
				edgesLB.SelectedIndexChanged += new System.EventHandler(this.Vertex_Select);

				return;
			}
			// The list is refreshed once here so the new merged vertex exists in it before it
			// becomes the selected vertex.
			updateVertexListBox();
			graph.SelectedVertex = v3;

			// assign new xy coords //
			long ticks = DateTime.Now.Ticks % 1000000;

			// Ticks modulo 1,000,000 is below int.MaxValue, so the cast cannot overflow; for
			// example, ticks ending in 81234567 give the seed 234567.
			Random random = new Random((int)ticks);

			foreach (System.Collections.DictionaryEntry de in graph.Vertices)
			{
				Vertex v = (Vertex)de.Value;

				// Every vertex of the graph, not only those of the merged component, gets a fresh
				// random position in [0, 1) on both axes.
				v.X = random.NextDouble();
				v.Y = random.NextDouble();
			}

			if (doFR.Checked)
			{
				// Only when doFR is checked does frGraph refine the random start; otherwise the
				// random positions go straight to setupGraph.
				ChemGraph.frGraph(graph);
			}

			ChemGraph.setupGraph(graph);
			// The new layout is what Reset Display returns to.
			graph.setOriginalCoords();
			// Refreshed a second time because the layout above has changed every vertex after the
			// first refresh.
			updateVertexListBox();

			changeVertexToCurrent();

			// put events back //
			verticesLB.SelectedIndexChanged += new System.EventHandler(this.Vertex_Select);
			// Reattached only after all list and selection updates are done, mirroring the detach
			// before collapseNodes.
			edgesLB.SelectedIndexChanged += new System.EventHandler(this.Vertex_Select);

			// Clearing the label means the next collapse starts with an empty field and must be
			// named again.
			tbCollapseLabel.Text = "";
			pnlCollapseNodes.Visible = false;
			pnlMain.Visible = true;
		}

		// END COLLAPSE //

		private void btnCollapsePanel_Click(object sender, System.EventArgs e)
		{
			// Opens the collapse panel in place of the main panel; btnCancelCollapse_Click and a
			// successful collapse reverse this.
			pnlMain.Visible = false;
			pnlCollapseNodes.Visible = true;
		}

		// EXPORT VRML METHOD //

		private void btnExportVRML_Click(object sender, System.EventArgs e)
		{
			// Picks 3D coordinates from the current embedding, centres and scales each axis, then
			// writes the header, the vertices and the chosen edges to the file.
			StreamWriter wrlFile = null;

			saveFileVRML.Filter = "VRML Files(*.wrl)|*.wrl";
			saveFileVRML.FilterIndex = 2;
			saveFileVRML.RestoreDirectory = true;

			Stream myStream;
			// If the dialog is cancelled or OpenFile returns null, wrlFile stays null, the error
			// message is shown and the form is never disabled.
			if (saveFileVRML.ShowDialog() == DialogResult.OK)
			{
				if ((myStream = saveFileVRML.OpenFile()) != null)
				{
					wrlFile = new StreamWriter(myStream);
				}
			}

			if (wrlFile == null)
			{
				MessageBox.Show("Error creating VRML file.");
				return;
			}

			// Disable the active form while the export runs. The finally block closes the file and
			// enables the form again, also when an exception escapes.
			this.Enabled = false;
			try
			{
				// The export covers only the component of the selected vertex; other components
				// are not written.
				ConnectedComponent cc = graph.SelectedVertex.ConnectedComponent;

				// setup xyz coords from embedding //
				if (graph.DisplayType == displayType.LaplacianLLE)
				{
					foreach (System.Collections.DictionaryEntry de in cc.Vertices)
					{
						Vertex v = (Vertex)de.Value;

						v.XVRML = v.getLaplacianEigenvectorEntry(1);
						v.YVRML = v.getLaplacianEigenvectorEntry(2);
						v.ZVRML = v.getLaplacianEigenvectorEntry(3);
					}
				}
				else if (graph.DisplayType == displayType.PCA)
				{
					foreach (System.Collections.DictionaryEntry de in cc.Vertices)
					{
						Vertex v = (Vertex)de.Value;

						v.XVRML = v.getPcaValue(0);
						v.YVRML = v.getPcaValue(1);
						v.ZVRML = v.getPcaValue(2);
					}
				}
				else
				{
					throw new Exception("Unknown display type: cannot export as VRML.");
				}

				// normalize //
				double minx = double.MaxValue, maxx = double.MinValue, miny = double.MaxValue, maxy = double.MinValue, minz = double.MaxValue, maxz = double.MinValue;

				foreach (System.Collections.DictionaryEntry de in cc.Vertices)
				{
					Vertex v = (Vertex)de.Value;

					if (v.XVRML < minx)
						minx = v.XVRML;
					if (v.XVRML > maxx)
						maxx = v.XVRML;
					if (v.YVRML < miny)
						miny = v.YVRML;
					if (v.YVRML > maxy)
						maxy = v.YVRML;
					if (v.ZVRML < minz)
						minz = v.ZVRML;
					if (v.ZVRML > maxz)
						maxz = v.ZVRML;
				}

				foreach (System.Collections.DictionaryEntry de in cc.Vertices)
				{
					Vertex v = (Vertex)de.Value;

					// Subtracting the midpoint of each axis's range centres the component, so each
					// axis then runs from minus half its range to plus half its range.
					v.XVRML = v.XVRML - (maxx + minx) / 2.0;
					v.YVRML = v.YVRML - (maxy + miny) / 2.0;
					v.ZVRML = v.ZVRML - (maxz + minz) / 2.0;
				}

				// maxx minus the midpoint is half the range, so the factor maps each axis onto
				// [-4, 4]; for x in [2, 10] the midpoint is 6 and the factor 1, so 2 becomes -4
				// and 10 becomes 4. Axes are scaled independently, so proportions between them are
				// not kept.
				double scaleFactorx = 4.0 / (maxx - (maxx + minx) / 2.0);
				double scaleFactory = 4.0 / (maxy - (maxy + miny) / 2.0);
				double scaleFactorz = 4.0 / (maxz - (maxz + minz) / 2.0);

				foreach (System.Collections.DictionaryEntry de in cc.Vertices)
				{
					Vertex v = (Vertex)de.Value;

					v.XVRML = v.XVRML * scaleFactorx;
					v.YVRML = v.YVRML * scaleFactory;
					v.ZVRML = v.ZVRML * scaleFactorz;
				}

				// //////////////////// //

				writeVRMLHeaderToStreamWriter(wrlFile);

				foreach (System.Collections.DictionaryEntry de in cc.Vertices)
				{
					Vertex v = (Vertex)de.Value;

					if (v == graph.SelectedVertex)
					{
						// The selected vertex is written in red and every other vertex in dark
						// blue.
						writeVertexToVRML(wrlFile, v, Color.Red);
					}
					else
					{
						writeVertexToVRML(wrlFile, v, Color.DarkBlue);
					}
				}

				foreach (Edge edge in cc.Edges)
				{
					// The two tests are complementary, so each edge is weighed once: edges
					// touching the selected vertex follow cbDrawConnectedEdges, all others follow
					// cbDrawOtherEdges. The weight range passed is the graph's, not the
					// component's.
					if (edge.v1 == graph.SelectedVertex || edge.v2 == graph.SelectedVertex)
					{
						if (cbDrawConnectedEdges.Checked)
						{
							writeEdgeToVRML(wrlFile, edge, graph.minEdgeWeight, graph.maxEdgeWeight);
						}
					}
					if (edge.v1 != graph.SelectedVertex && edge.v2 != graph.SelectedVertex)
					{
						if (cbDrawOtherEdges.Checked)
						{
							writeEdgeToVRML(wrlFile, edge, graph.minEdgeWeight, graph.maxEdgeWeight);
						}
					}
				}

				wrlFile.Close();

				MessageBox.Show("VRML export complete.");
			}
			finally
			{
				wrlFile.Close();
				// Re-enabled here so the form comes back after both a finished export and a thrown
				// exception.
				this.Enabled = true;
			}
		}

		// DRAW DIAGRAM BOX METHODS //

		private Bitmap drawClusterCoefficient()
		{
			// Builds and returns a new bitmap sized to graphClusterCoefficient without assigning
			// it; the caller shows it. Points use each vertex's xCC and yCC as pixel positions,
			// and the axes are labelled 0 to 1 and MinDegree to MaxDegree.
			Vertex v = graph.SelectedVertex;

			int Width = graphClusterCoefficient.Width;
			int Height = graphClusterCoefficient.Height;

			Bitmap bmp = new Bitmap(Width, Height);
			Graphics g = Graphics.FromImage(bmp);

			g.FillRectangle(whiteBrush, 0, 0, Width, Height);
			g.DrawRectangle(grayPen, 0, 0, Width - 1, Height - 1);

			// The plot area is inset 30 px on the left, bottom and top and 20 px on the right;
			// both axes start at (30, Height - 30).
			g.DrawLine(bigBlackPen, 30, Height - 30, Width - 20, Height - 30);
			g.DrawLine(bigBlackPen, 30, Height - 30, 30, 30);
			g.DrawString("k", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, new PointF(Width / 2 - 3, Height - 27));
			g.DrawString("C(k)", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, new PointF(1, Height / 2 - 5));
			g.DrawString("0", new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(17, Height - 40));
			g.DrawString("1", new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(17, 27));
			g.DrawString(v.ConnectedComponent.MinDegree.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(27, Height - 27));
			g.DrawString(v.ConnectedComponent.MaxDegree.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(Width - 42, Height - 27));

			foreach (System.Collections.DictionaryEntry de in v.ConnectedComponent.Vertices)
			{
				Vertex thisVertex = (Vertex)de.Value;

				// Vertices whose clustering coefficient is NaN get no point.
				if (!double.IsNaN(thisVertex.ClusterCoeff))
				{
					g.DrawEllipse(grayPen, (int)thisVertex.xCC, (int)thisVertex.yCC, 4, 4);
				}
			}

			// The selected vertex is drawn last, in red, so it sits on top of its gray point.
			if (!double.IsNaN(v.ClusterCoeff))
			{
				g.DrawEllipse(redPen, (int)v.xCC, (int)v.yCC, 4, 4);
			}

			return bmp;
		}


		/// <summary>
		/// Plots each eigenvalue of the chosen matrix against the IVP value at the same index,
		/// pairing eigens[i] with IVP[i] for i from 0 to NumVertices - 1.
		/// </summary>
		private void drawIVP(PictureBox ib, EigenType eigenType)
		{
			Vertex v = graph.SelectedVertex;
			ConnectedComponent c = v.ConnectedComponent;

			// I(k) and v(k0) //

			int Width = ib.Width;
			int Height = ib.Height;

			Bitmap bmp = new Bitmap(Width, Height);
			Graphics g = Graphics.FromImage(bmp);

			// The values are copied into a list and sorted only to find the minimum and maximum;
			// the component's own arrays keep their order.
			ArrayList al = new ArrayList(c.NumVertices);

			for (int i = 0; i < c.NumVertices; i++)
			{
				switch (eigenType)
				{
					case EigenType.Adjacency:
						al.Add(c.adjIVP[i]);
						break;
					case EigenType.Laplacian:
						al.Add(c.lapIVP[i]);
						break;
					case EigenType.NormalizedLaplacian:
						al.Add(c.normLapIVP[i]);
						break;
				}
			}

			al.Sort();

			// After Sort the extremes are the first and last entries; the eigenvalue range is
			// likewise taken as the first and last entries of the chosen eigenvalue array.
			double minIVP = (double)al[0];
			double maxIVP = (double)al[al.Count - 1];
			double minEigen = 0, maxEigen = 0;

			switch (eigenType)
			{
				case EigenType.Adjacency:
					minEigen = c.adjEigens[0];
					maxEigen = c.adjEigens[c.NumVertices - 1];
					break;
				case EigenType.Laplacian:
					minEigen = c.lapEigens[0];
					maxEigen = c.lapEigens[c.NumVertices - 1];
					break;
				case EigenType.NormalizedLaplacian:
					minEigen = c.normLapEigens[0];
					maxEigen = c.normLapEigens[c.NumVertices - 1];
					break;
			}

			g.FillRectangle(whiteBrush, 0, 0, Width, Height);
			g.DrawRectangle(grayPen, 0, 0, Width - 1, Height - 1);

			g.DrawLine(bigBlackPen, 30, Height - 30, Width - 20, Height - 30);
			g.DrawLine(bigBlackPen, 30, Height - 30, 30, 30);
			g.DrawString("Eigenvalue", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, new PointF(Width / 2 - 30, Height - 27));

			g.DrawString(minEigen.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(20, Height - 27));
			g.DrawString(maxEigen.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(Width - 49, Height - 27));

			g.DrawString(minIVP.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(7, Height - 50));
			g.DrawString(maxIVP.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(7, 17));

			for (int i = 0; i < c.NumVertices; i++)
			{
				double x = 0;
				double y = 0;

				// When all eigenvalues are equal the points are centred horizontally, avoiding a
				// division by zero.
				if (minEigen == maxEigen)
				{
					x = 30 + 0.5 * (Width - 60);
				}
				else
				{
					switch (eigenType)
					{
						case EigenType.Adjacency:
							// 1 - (max - e) / (max - min) equals (e - min) / (max - min); with
							// Width 260, min 0, max 4 and e = 1 this gives x = 32 + 0.25 * 200 =
							// 82.
							x = 32 + (1.0 - (maxEigen - c.adjEigens[i]) / (maxEigen - minEigen)) * (Width - 60);
							break;
						case EigenType.Laplacian:
							x = 32 + (1.0 - (maxEigen - c.lapEigens[i]) / (maxEigen - minEigen)) * (Width - 60);
							break;
						case EigenType.NormalizedLaplacian:
							x = 32 + (1.0 - (maxEigen - c.normLapEigens[i]) / (maxEigen - minEigen)) * (Width - 60);
							break;
					}
				}

				if (minIVP == maxIVP)
				{
					y = 30 + 0.5 * (Height - 60) - 2;
				}
				else
				{
					switch (eigenType)
					{
						case EigenType.Adjacency:
							// The y axis is inverted: the largest IVP lands at y = 28 near the top
							// and the smallest at 28 + (Height - 60).
							y = 28 + ((maxIVP - c.adjIVP[i]) / (maxIVP - minIVP)) * (Height - 60);
							break;
						case EigenType.Laplacian:
							y = 28 + ((maxIVP - c.lapIVP[i]) / (maxIVP - minIVP)) * (Height - 60);
							break;
						case EigenType.NormalizedLaplacian:
							y = 28 + ((maxIVP - c.normLapIVP[i]) / (maxIVP - minIVP)) * (Height - 60);
							break;
					}
				}
				g.DrawEllipse(grayPen, (int)x, (int)y, 4, 4);
            }

			// The Graphics object is released before the finished bitmap is handed to the
			// PictureBox.
			g.Dispose();
			ib.Image = bmp;
		}

		private void drawEigenvalues(PictureBox ib, EigenType eigenType)
		{
			// Drawing is delegated to the component, which returns an image already sized to the
			// box.
			ib.Image = graph.SelectedVertex.ConnectedComponent.drawEigenvalues(eigenType, ib.Width, ib.Height);
		}

		private void drawSpectralGraph(PictureBox ib, EigenType eigenType)
		{
			ib.Image = graph.SelectedVertex.ConnectedComponent.drawSpectralGraph(eigenType, ib.Width, ib.Height);
		}

		// Sort_Changed keeps the sort mode in the Tag: "value" or "degree".
		private void drawEigenvectors(PictureBox ib, EigenType eigenType, int which)
		{
			Vertex v = graph.SelectedVertex;
			// Only a Tag equal to "degree" chooses degree order; a null or any other Tag means
			// value order.
			ib.Image = v.ConnectedComponent.drawEigenvectors(eigenType, which, v, (string)ib.Tag != "degree", ib.Width, ib.Height);
		}

		/// <summary>
		/// Draws the share of the component's vertices in each degree bucket, the bucket count
		/// chosen from the degree spread.
		/// </summary>
		private Bitmap drawDegreeDistribution()
		{
			Vertex v = graph.SelectedVertex;

			int Width = graphDegreeDistribution.Width;
			int Height = graphDegreeDistribution.Height;

			Bitmap bmp = new Bitmap(Width, Height);
			Graphics g = Graphics.FromImage(bmp);

			int numIntervals = 0;

			double minDegree = v.ConnectedComponent.MinDegree;
			double maxDegree = v.ConnectedComponent.MaxDegree;

			// The spread is truncated to an int: above 200 gives 30 buckets, 101 to 200 gives 20,
			// 51 to 100 gives 15, 31 to 50 gives 10, 1 to 30 gives 5. A spread of 0 leaves
			// numIntervals at 0, so only the axes are drawn.
			int diff = (int)(maxDegree - minDegree);

			if (diff > 200)
			{
				numIntervals = 30;
			}
			else if (diff > 100 && diff <= 200)
			{
				numIntervals = 20;
			}
			else if (diff > 50 && diff <= 100)
			{
				numIntervals = 15;
			}
			else if (diff > 30 && diff <= 50)
			{
				numIntervals = 10;
			}
			else if (diff > 0 && diff <= 30)
			{
				numIntervals = 5;
			}

			g.FillRectangle(whiteBrush, 0, 0, Width, Height);
			g.DrawRectangle(grayPen, 0, 0, Width - 1, Height - 1);

			g.DrawLine(bigBlackPen, 30, Height - 30, Width - 20, Height - 30);
			g.DrawLine(bigBlackPen, 30, Height - 30, 30, 30);
			g.DrawString("k", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, new PointF(Width / 2 - 3, Height - 27));
			g.DrawString("P(k)", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, new PointF(1, Height / 2 - 5));
			g.DrawString("0", new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(17, Height - 38));
			g.DrawString("1", new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(17, 27));
			g.DrawString(v.ConnectedComponent.MinDegree.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(27, Height - 27));
			g.DrawString(v.ConnectedComponent.MaxDegree.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(Width - 42, Height - 27));

			for (int i = 0; i < numIntervals; i++)
			{
				// A tick marks the right edge of each bucket; the width uses integer division, so
				// with Width 260 and 5 buckets each is 40 px and the ticks fall at 70, 110, 150,
				// 190 and 230.
				g.DrawLine(blackPen, (i + 1) * ((Width - 60) / numIntervals) + 30, Height - 33, (i + 1) * ((Width - 60) / numIntervals) + 30, Height - 27);

				int numVertices = 0;

				// Buckets are half-open, [k1, k2), but the last one is closed so that it counts
				// the vertices of maximal degree.
				double k1 = minDegree + i * ((maxDegree - minDegree) / numIntervals);
				// With degrees 2 to 12 and 5 buckets, each bucket is 2 wide: [2,4), [4,6), [6,8),
				// [8,10) and the closed [10,12].
				double k2 = minDegree + (i + 1) * ((maxDegree - minDegree) / numIntervals);

				foreach (System.Collections.DictionaryEntry de in v.ConnectedComponent.Vertices)
				{
					Vertex thisVertex = (Vertex)de.Value;

					if (thisVertex.Degree >= k1 && (thisVertex.Degree < k2 || i == numIntervals - 1))
					{
						numVertices++;
					}
				}

				// The count becomes a fraction of the component's vertices, so y runs from 0 to 1,
				// and 1 is drawn at the top.
				float y = (float)numVertices / (float)v.ConnectedComponent.Vertices.Count;

				// Each 8 px dot is centred on its bucket's middle; for i = 0 with 40 px buckets
				// the centre is 0.5 * 40 + 30 = 50, shifted by 4 to the circle's corner.
				g.FillEllipse(blackBrush, (int)((i + 0.5) * ((Width - 60) / numIntervals)) + 30 - 4, 30 + (int)((1.0f - y) * (Height - 60)) - 4, 8, 8);
			}

			return bmp;
		}

		/// <summary>
		/// Like drawClusterCoefficient but with the xAverageDistance and yAverageDistance
		/// positions, the y-axis label spelled vertically letter by letter, and its limits as the
		/// component's path-length extremes truncated to int.
		/// </summary>
		private Bitmap drawAveragePathLength()
		{
			Vertex v = graph.SelectedVertex;

			int Width = graphPathLength.Width;
			int Height = graphPathLength.Height;

			Bitmap bmp = new Bitmap(Width, Height);
			Graphics g = Graphics.FromImage(bmp);

			g.FillRectangle(whiteBrush, 0, 0, Width, Height);
			g.DrawRectangle(grayPen, 0, 0, Width - 1, Height - 1);

			g.DrawLine(bigBlackPen, 30, Height - 30, Width - 20, Height - 30);
			g.DrawLine(bigBlackPen, 30, Height - 30, 30, 30);
			g.DrawString("k", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, new PointF(Width / 2 - 3, Height - 27));
			g.DrawString("A", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, new PointF(10, Height / 2 - 28));
			g.DrawString("P", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, new PointF(10, Height / 2 - 13));
			g.DrawString("L", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, new PointF(10, Height / 2 + 2));
			g.DrawString("(k)", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), blackBrush, new PointF(6, Height / 2 + 17));

			g.DrawString(((int)v.ConnectedComponent.MinAveragePathLength).ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(17, Height - 40));
			g.DrawString(((int)v.ConnectedComponent.MaxAveragePathLength).ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(17, 27));

			g.DrawString(v.ConnectedComponent.MinDegree.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(27, Height - 27));
			g.DrawString(v.ConnectedComponent.MaxDegree.ToString(), new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular), blackBrush, new PointF(Width - 42, Height - 27));

			foreach (System.Collections.DictionaryEntry de in v.ConnectedComponent.Vertices)
			{
				Vertex thisVertex = (Vertex)de.Value;

				g.DrawEllipse(grayPen, (int)thisVertex.xAverageDistance, (int)thisVertex.yAverageDistance, 4, 4);
			}

			// The selected vertex is drawn in red last, with no NaN check, unlike the clustering
			// plot.
			g.DrawEllipse(redPen, (int)v.xAverageDistance, (int)v.yAverageDistance, 4, 4);

			return bmp;
		}

		/// <summary>
		/// One handler serves all paired sort radio buttons, keyed by the sender's Name. Both
		/// buttons of a pair reach the same case and the state is read from the Eigenvector button,
		/// so whichever of the two raised the event the Tag and redraw are the same. Names not
		/// listed do nothing.
		/// </summary>
		protected void Sort_Changed(object sender, System.EventArgs e)
		{
			string label = ((RadioButton)sender).Name;

			switch (label)
			{
				case "rbAdjE0Eigenvector":
				case "rbAdjE0Degree":
					if (rbAdjE0Eigenvector.Checked)
					{
						adjacencyEigenvectorZero.Tag = "value";
					}
					else
					{
						adjacencyEigenvectorZero.Tag = "degree";
					}
					// The index passed, 0 to 3, matches the picture box named Zero to Three.
					drawEigenvectors(adjacencyEigenvectorZero, EigenType.Adjacency, 0);
					break;
				case "rbAdjE1Eigenvector":
				case "rbAdjE1Degree":
					if (rbAdjE1Eigenvector.Checked)
					{
						adjacencyEigenvectorOne.Tag = "value";
					}
					else
					{
						adjacencyEigenvectorOne.Tag = "degree";
					}
					drawEigenvectors(adjacencyEigenvectorOne, EigenType.Adjacency, 1);
					break;
				case "rbAdjE2Eigenvector":
				case "rbAdjE2Degree":
					if (rbAdjE2Eigenvector.Checked)
					{
						adjacencyEigenvectorTwo.Tag = "value";
					}
					else
					{
						adjacencyEigenvectorTwo.Tag = "degree";
					}
					drawEigenvectors(adjacencyEigenvectorTwo, EigenType.Adjacency, 2);
					break;
				case "rbAdjE3Eigenvector":
				case "rbAdjE3Degree":
					if (rbAdjE3Eigenvector.Checked)
					{
						adjacencyEigenvectorThree.Tag = "value";
					}
					else
					{
						adjacencyEigenvectorThree.Tag = "degree";
					}
					drawEigenvectors(adjacencyEigenvectorThree, EigenType.Adjacency, 3);
					break;
				case "rbLapE0Eigenvector":
				case "rbLapE0Degree":
					if (rbLapE0Eigenvector.Checked)
					{
						laplacianEigenvectorZero.Tag = "value";
					}
					else
					{
						laplacianEigenvectorZero.Tag = "degree";
					}

					drawEigenvectors(laplacianEigenvectorZero, EigenType.Laplacian, 0);
					break;
				case "rbLapE1Eigenvector":
				case "rbLapE1Degree":
					if (rbLapE1Eigenvector.Checked)
					{
						laplacianEigenvectorOne.Tag = "value";
					}
					else
					{
						laplacianEigenvectorOne.Tag = "degree";
					}
					drawEigenvectors(laplacianEigenvectorOne, EigenType.Laplacian, 1);
					break;
				case "rbLapE2Eigenvector":
				case "rbLapE2Degree":
					if (rbLapE2Eigenvector.Checked)
					{
						laplacianEigenvectorTwo.Tag = "value";
					}
					else
					{
						laplacianEigenvectorTwo.Tag = "degree";
					}
					drawEigenvectors(laplacianEigenvectorTwo, EigenType.Laplacian, 2);
					break;
				case "rbLapE3Eigenvector":
				case "rbLapE3Degree":
					if (rbLapE3Eigenvector.Checked)
					{
						laplacianEigenvectorThree.Tag = "value";
					}
					else
					{
						laplacianEigenvectorThree.Tag = "degree";
					}
					drawEigenvectors(laplacianEigenvectorThree, EigenType.Laplacian, 3);
					break;
				case "rbNormLapE0Eigenvector":
				case "rbNormLapE0Degree":
					if (rbNormLapE0Eigenvector.Checked)
					{
						normLaplacianEigenvectorZero.Tag = "value";
					}
					else
					{
						normLaplacianEigenvectorZero.Tag = "degree";
					}
					drawEigenvectors(normLaplacianEigenvectorZero, EigenType.NormalizedLaplacian, 0);
					break;
				case "rbNormLapE1Eigenvector":
				case "rbNormLapE1Degree":
					if (rbNormLapE1Eigenvector.Checked)
					{
						normLaplacianEigenvectorOne.Tag = "value";
					}
					else
					{
						normLaplacianEigenvectorOne.Tag = "degree";
					}
					drawEigenvectors(normLaplacianEigenvectorOne, EigenType.NormalizedLaplacian, 1);
					break;
				case "rbNormLapE2Eigenvector":
				case "rbNormLapE2Degree":
					if (rbNormLapE2Eigenvector.Checked)
					{
						normLaplacianEigenvectorTwo.Tag = "value";
					}
					else
					{
						normLaplacianEigenvectorTwo.Tag = "degree";
					}
					drawEigenvectors(normLaplacianEigenvectorTwo, EigenType.NormalizedLaplacian, 2);
					break;
				case "rbNormLapE3Eigenvector":
				case "rbNormLapE3Degree":
					if (rbNormLapE3Eigenvector.Checked)
					{
						normLaplacianEigenvectorThree.Tag = "value";
					}
					else
					{
						normLaplacianEigenvectorThree.Tag = "degree";
					}
					drawEigenvectors(normLaplacianEigenvectorThree, EigenType.NormalizedLaplacian, 3);
					break;
			}
		}

		private void ddlZoomFactor_ValueChanged(object sender, System.EventArgs e)
		{
			// Below 2 the step is 0.25 with two decimals, from 2 up it is 1 with none; stepping up
			// from 1.75 reaches 2, after which the next step goes to 3.
			if (ddlZoomFactor.Value < 2)
			{
				ddlZoomFactor.Increment = new Decimal(0.25);
				ddlZoomFactor.DecimalPlaces = 2;
			}
			else
			{
				ddlZoomFactor.Increment = new Decimal(1);
				ddlZoomFactor.DecimalPlaces = 0;
			}
		}
		#endregion METHODS 
	}
}
