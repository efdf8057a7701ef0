/*
 * Exports the graph in two forms: a VRML 2.0 scene and tab-separated text tables. For VRML,
 * writeVRMLHeaderToStreamWriter emits the scene settings, the bar, MyPoint and myLine prototypes
 * and a wireframe cube. After that, writeVertexToVRML and writeEdgeToVRML add one prototype
 * instance per vertex or edge, so the header has to be written first. The text exports are button
 * handlers on an export panel that btnTextOutput_Click shows and btnExportDone_Click hides. Each
 * handler asks for a file through saveExportFile, takes the connected component of
 * graph.SelectedVertex, and writes a matrix or an eigen table with one row per vertex of that
 * component.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text;

namespace SpectralNet
{
	public partial class MainForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Writes one MyPoint instance: a sphere at the vertex's VRML coordinates, coloured by c,
		/// with its label as text beside it.
		/// </summary>
		private void writeVertexToVRML(StreamWriter sw, Vertex v, Color c) {

			// VRML colours run from 0 to 1 per channel, so each 0 to 255 byte is divided by 255;
			// for example R = 51 gives 0.2 and R = 255 gives 1.
			double red = ((double) c.R) / 255;
			double green = ((double) c.G) / 255;
			double blue = ((double) c.B) / 255;

			// This uses the MyPoint PROTO, which must already be in the file. Write the header
			// first. Numbers are written with a decimal point, as VRML reads them, whatever the
			// locale.
			sw.WriteLine("MyPoint {");
			sw.WriteLine(String.Format(CultureInfo.InvariantCulture, "	pTranslation {0} {1} {2}", v.XVRML, v.YVRML, v.ZVRML));
			// The label goes into the MFString field as a single quoted string.
			sw.WriteLine("	pString \"" + v.Label + "\"");
			sw.WriteLine(String.Format(CultureInfo.InvariantCulture, "	pColor {0} {1} {2}", red, green, blue));
			sw.WriteLine("}");
			sw.WriteLine("");
		}
		/// <summary>
		/// Writes one myLine instance, a thin tube from e.v1 to e.v2, shaded gray by where e.weight
		/// falls between the given minimum and maximum weights, which the caller supplies so that
		/// all edges share one scale.
		/// </summary>
		private void writeEdgeToVRML(StreamWriter sw, Edge e, double minEdgeWeight, double maxEdgeWeight) {

			// Find gray level, between 0.2 and 0.8
			double col;
			// Equal bounds would make the divisor below zero, so in that case every edge gets the
			// fixed gray 0.4.
			if (minEdgeWeight == maxEdgeWeight) {
				col = 0.4;
			}
			else {
				// The weight is mapped to a fraction from 0 to 1, then scaled by 0.604 and
				// subtracted from 0.8: the lowest weight gives 0.8, the highest gives 0.8 - 0.604
				// = 0.196, and a weight halfway gives 0.498, so heavier edges are drawn darker
				// against the white background.
				col = 0.8 - ((e.weight - minEdgeWeight) / (maxEdgeWeight - minEdgeWeight)) * 0.604;

			}

			sw.WriteLine("myLine {");
			// The spine is the two end points, and the prototype's Extrusion sweeps its circular
			// cross-section along them.
			sw.WriteLine(String.Format(CultureInfo.InvariantCulture, "	pSpine [{0} {1} {2}, {3} {4} {5}]", e.v1.XVRML, e.v1.YVRML, e.v1.ZVRML, e.v2.XVRML, e.v2.YVRML, e.v2.ZVRML));
			// The same value in all three channels makes the colour a gray.
			sw.WriteLine(String.Format(CultureInfo.InvariantCulture, "	pColor {0} {1} {2}", col, col, col));
			sw.WriteLine("}");
			sw.WriteLine("");
		}
		/// <summary>
		/// Writes everything a scene needs before any vertex or edge: the VRML 2.0 first line,
		/// examine-style navigation, a white background, a fixed viewpoint, the three prototypes
		/// and a wireframe cube. It must be called first on an empty writer, because the #VRML line
		/// has to open the file and the later MyPoint and myLine instances refer to prototypes
		/// declared here.
		/// </summary>
		private void writeVRMLHeaderToStreamWriter(StreamWriter sw) {

			sw.WriteLine("#VRML V2.0 utf8");
			sw.WriteLine("");
			sw.WriteLine("NavigationInfo {");
			sw.WriteLine("  type \"EXAMINE\"");
			sw.WriteLine("}");
			sw.WriteLine("");
			sw.WriteLine("Background { skyColor 1 1 1 }   #background color (white)");
			sw.WriteLine("");
			sw.WriteLine("Viewpoint {");
			sw.WriteLine("	position	2 6 16");
			sw.WriteLine("	orientation 1 -0.32 0 -0.43");
			sw.WriteLine("}");
			sw.WriteLine("");

			// Write the Line prototype
			sw.WriteLine("PROTO bar [");
			// bar is a cylinder of radius 0.05 and height 10, which by VRML default stands along
			// the Y axis centred on pTranslation, so one bar spans 10 units.
			sw.WriteLine("	field SFVec3f pTranslation 0 0 0");
			sw.WriteLine("	field SFRotation pRotation 0 0 1 0");
			sw.WriteLine("	field SFColor pColor 0 0.7 0.7");
			sw.WriteLine("	field SFFloat pRadius 0.05");
			sw.WriteLine("	field SFFloat pHeight 10");
			sw.WriteLine(" ]{");
			sw.WriteLine("	Transform {");
			sw.WriteLine("		translation IS pTranslation");
			sw.WriteLine("		rotation IS pRotation");
			sw.WriteLine("		children Shape {");
			sw.WriteLine("			appearance Appearance {");
			sw.WriteLine("				material Material {");
			sw.WriteLine("					diffuseColor IS pColor");
			sw.WriteLine("				}");
			sw.WriteLine("			}");
			sw.WriteLine("			geometry Cylinder {");
			sw.WriteLine("			  radius IS pRadius");
			sw.WriteLine("			  height IS pHeight");
			sw.WriteLine("			}");
			sw.WriteLine("		}");
			sw.WriteLine("	}");
			sw.WriteLine("}");
			sw.WriteLine("");

			// Write the point prototype
			sw.WriteLine("# Point");
			// MyPoint draws a sphere at pTranslation and a bold black text label offset by
			// pTransText, 0.05 to the right of the sphere centre and 0.07 below it.
			sw.WriteLine("PROTO MyPoint[");
			sw.WriteLine("	field SFVec3f pTranslation 0 0 0");
			sw.WriteLine("	field SFColor pColor 0 0 0.7");
			sw.WriteLine("	field SFFloat pRadius 0.05");
			sw.WriteLine("	field MFString pString []");
			sw.WriteLine("	field SFVec3f pTransText 0.05 -0.07 0");
			sw.WriteLine("	field SFFloat pFontSize 0.1");
			sw.WriteLine(" ]{");
			sw.WriteLine("	Transform {");
			sw.WriteLine("		translation IS pTranslation");
			sw.WriteLine("		children [");
			sw.WriteLine("			Shape {");
			sw.WriteLine("			appearance Appearance {");
			sw.WriteLine("				material Material {");
			sw.WriteLine("					diffuseColor	IS pColor");
			sw.WriteLine("					specularColor	1	1	1");
			sw.WriteLine("					shininess		1");
			sw.WriteLine("				}");
			sw.WriteLine("			}");
			sw.WriteLine("			geometry Sphere { radius IS pRadius }");
			sw.WriteLine("			}");
			sw.WriteLine("			Transform {");
			sw.WriteLine("				translation IS pTransText");
			sw.WriteLine("				children Shape {");
			sw.WriteLine("				  appearance Appearance {");
			sw.WriteLine("				    material Material {");
			sw.WriteLine("						diffuseColor 0 0 0");
			sw.WriteLine("				    }");
			sw.WriteLine("				  }");
			sw.WriteLine("				  geometry Text {");
			sw.WriteLine("				    string IS pString");
			sw.WriteLine("				    fontStyle FontStyle {");
			sw.WriteLine("				      size IS pFontSize");
			sw.WriteLine("				      style \"BOLD\"");
			sw.WriteLine("				      family \"SANS\"");
			sw.WriteLine("				    }");
			sw.WriteLine("				  }");
			sw.WriteLine("				}");
			sw.WriteLine("			}");
			sw.WriteLine("		]");
			sw.WriteLine("	}");
			sw.WriteLine("}");
			sw.WriteLine("");

			// Write the edge prototype
			sw.WriteLine("PROTO myLine [");
			// myLine sweeps a cross-section along pSpine and colours it with pColor.
			sw.WriteLine("	field MFVec3f pSpine []");
			sw.WriteLine("	field SFVec3f pTranslation 0 0 0");
			sw.WriteLine("	field SFColor pColor 0 0 0");
			sw.WriteLine("	field MFString pString []");
			sw.WriteLine(" ]{");
			sw.WriteLine("  Transform {");
			sw.WriteLine("  	children Shape {");
			sw.WriteLine("			appearance Appearance {");
			sw.WriteLine("				material Material {");
			sw.WriteLine("					diffuseColor IS pColor");
			sw.WriteLine("				}");
			sw.WriteLine("			}");
			sw.WriteLine("			geometry Extrusion {");
			// The 13 cross-section points walk around the unit circle in 30-degree steps and
			// repeat the first point to close the circle; scale .007 shrinks it to a tube of
			// radius 0.007.
			sw.WriteLine("				crossSection [");
			sw.WriteLine("					0 -1, -0.5 -0.87, -0.87 -0.5,");
			sw.WriteLine("					-1 0, -0.87 0.5, -0.5 0.86, 0 1,");
			sw.WriteLine("					0.5 0.87, 0.86 0.5, 1 0, ");
			sw.WriteLine("					0.87 -0.5, 0.5 -0.87, 0 -1");
			sw.WriteLine("				]");
			sw.WriteLine("				spine IS pSpine");
			sw.WriteLine("				scale .007 .007");
			// With no caps and solid FALSE, the tube is an open shell drawn from both sides, so it
			// stays visible from any angle.
			sw.WriteLine("				beginCap FALSE");
			sw.WriteLine("				endCap FALSE");
			sw.WriteLine("				solid FALSE");
			sw.WriteLine("			}");

			sw.WriteLine("		}# End of root Transform's children");
			sw.WriteLine("	}# End of root Transform");
			sw.WriteLine("}# End of PROTO");
			sw.WriteLine("");

			// Write the box
			sw.WriteLine("bar{");
			sw.WriteLine("	pTranslation 5 0 5");
			sw.WriteLine("}");
			sw.WriteLine("bar{");
			sw.WriteLine("	pTranslation 5 0 -5");
			sw.WriteLine("}");
			sw.WriteLine("bar{");
			sw.WriteLine("	pTranslation -5 0 5");
			sw.WriteLine("}");
			sw.WriteLine("bar{");
			sw.WriteLine("	pTranslation -5 0 -5");
			sw.WriteLine("}");
			sw.WriteLine("bar{");
			sw.WriteLine("	pTranslation 0 5 5");
			sw.WriteLine("	pRotation  0 0 1 1.57");
			sw.WriteLine("}");
			sw.WriteLine("bar{");
			sw.WriteLine("	pTranslation 0 5 -5");
			sw.WriteLine("	pRotation  0 0 1 1.57");
			sw.WriteLine("}");
			sw.WriteLine("bar{");
			sw.WriteLine("	pTranslation 0 -5 5");
			sw.WriteLine("	pRotation  0 0 1 1.57");
			sw.WriteLine("}");
			sw.WriteLine("bar{");
			sw.WriteLine("	pTranslation 0 -5 -5");
			sw.WriteLine("	pRotation  0 0 1 1.57");
			sw.WriteLine("}");
			sw.WriteLine("bar{");
			sw.WriteLine("	pTranslation 5 5 0");
			sw.WriteLine("	pRotation  1 0 0 1.57");
			sw.WriteLine("}");
			sw.WriteLine("bar{");
			sw.WriteLine("	pTranslation -5 5 0");
			sw.WriteLine("	pRotation  1 0 0 1.57");
			sw.WriteLine("}");
			sw.WriteLine("bar{");
			sw.WriteLine("	pTranslation 5 -5 0");
			sw.WriteLine("	pRotation  1 0 0 1.57");
			sw.WriteLine("}");
			sw.WriteLine("bar{");
			sw.WriteLine("	pTranslation -5 -5 0");
			sw.WriteLine("	pRotation  1 0 0 1.57");
			sw.WriteLine("}");

		}

		/// <summary>
		/// Returns from the export panel to the main panel; only one of the two panels is shown at
		/// a time.
		/// </summary>
		private void btnExportDone_Click(object sender, System.EventArgs e) {

			pnlExport.Visible = false;
			pnlMain.Visible = true;
		}
		
		/// <summary>
		/// Opens the export panel whose buttons run the handlers below.
		/// </summary>
		private void btnTextOutput_Click(object sender, System.EventArgs e) {

			pnlMain.Visible = false;
			pnlExport.Visible = true;
		}

		/// <summary>
		/// Writes the adjacency matrix of the selected vertex's connected component as a
		/// tab-separated table, with quoted vertex labels across the first row and at the start of
		/// each row.
		/// </summary>
		private void btnExportAdjacency_Click(object sender, System.EventArgs e) {
		
			// Present save dialog
			StreamWriter sw = null;
			// Only a text filter is set; the chosen path is opened through OpenFile, and the
			// StreamWriter wraps that stream.
			saveExportFile.Filter = "Text Files (*.txt)|*.txt";
			saveExportFile.FilterIndex = 2;
			saveExportFile.RestoreDirectory = true;
			if(saveExportFile.ShowDialog() == DialogResult.OK) {
				Stream stream;
				if((stream = saveExportFile.OpenFile()) != null) {
					sw = new StreamWriter(stream);
				}
			}


			// Write text file
			if(sw == null) {
				// sw stays null both when the dialog is cancelled and when no stream is returned,
				// and in either case the export ends here with this message.
				MessageBox.Show("Error creating text file.");
				return;
			}

			// Only the component that holds the selected vertex is exported, so a vertex must be
			// selected before this runs.
			ConnectedComponent cc = graph.SelectedVertex.ConnectedComponent;
			int numVertices = cc.NumVertices;

			// The form is disabled while the table is written and enabled again only after the
			// modal completion message box has been closed.
			this.Enabled = false;
			// The header starts with a tab, which leaves the first column for row labels and puts
			// the labels above the value columns; for labels A and B it reads a tab, 'A', a tab,
			// 'B'.
			StringBuilder sb = new StringBuilder("\t");
			// Write header with vertex labels
			for(int i = 0; i < numVertices; i++) {
				sb.Append("'" + ((Vertex)cc.Vertices.GetByIndex(i)).Label + "'\t");
			}
			// Each cell is written with a trailing tab, so the last tab is dropped here; with no
			// vertices the lone leading tab is removed and an empty line results.
			sb.Remove(sb.Length-1,1);
			sw.WriteLine(sb.ToString());

			for(int i = 0; i < numVertices; i++) {
				sb = new StringBuilder("'" + ((Vertex)cc.Vertices.GetByIndex(i)).Label + "'\t");
				for(int j = 0; j < numVertices; j++) {
					// Cell (i, j) comes from cc.adj at the same indices used to pick the row and
					// column labels, and is turned into text by string concatenation.
					sb.Append(cc.adj.getValue(i,j) + "\t");
				}
				sb.Remove(sb.Length-1,1);
				sw.WriteLine(sb.ToString());
			}
			sw.Close();
			MessageBox.Show("File export complete.");
			this.Enabled = true;
		}

		/// <summary>
		/// Writes the Laplacian of the component in the same table layout: the vertex's Degree on
		/// the diagonal, minus the connecting edge's weight where two vertices are neighbours, and
		/// 0 elsewhere.
		/// </summary>
		private void btnExportLaplacian_Click(object sender, System.EventArgs e) {

			// Present save dialog
			StreamWriter sw = null;
			this.saveExportFile.Filter = "Text Files (*.txt)|*.txt";
			saveExportFile.FilterIndex = 2;
			saveExportFile.RestoreDirectory = true;
			if(this.saveExportFile.ShowDialog() == DialogResult.OK) {
				Stream stream;
				if((stream = saveExportFile.OpenFile()) != null) {
					sw = new StreamWriter(stream);
				}
			}


			// Write text file
			if(sw == null) {
				MessageBox.Show("Error creating text file.");
				return;
			}

			ConnectedComponent cc = graph.SelectedVertex.ConnectedComponent;
			int numVertices = cc.NumVertices;

			this.Enabled = false;
			StringBuilder sb = new StringBuilder("\t");
			// Write header with vertex labels
			for(int i = 0; i < numVertices; i++) {
				sb.Append("'" + ((Vertex)cc.Vertices.GetByIndex(i)).Label + "'\t");
			}
			sb.Remove(sb.Length-1,1);
			sw.WriteLine(sb.ToString());

			for(int i = 0; i < numVertices; i++) {
				sb = new StringBuilder("'" + ((Vertex)cc.Vertices.GetByIndex(i)).Label + "'\t");
				for(int j = 0; j < numVertices; j++) {
					
					Vertex v1 = (Vertex)cc.Vertices.GetByIndex(i);
					Vertex v2 = (Vertex)cc.Vertices.GetByIndex(j);
					double val = 0;
					// For example, a vertex with Degree 3 and one neighbour over an edge of weight
					// 1.5 gives 3 on its diagonal and -1.5 in that neighbour's column.
					if(i == j) {
						val = v1.Degree;
					}
					else if(v1.ConnectedTo.Contains(v2)) {
						val = -1 * v1.getEdgeWithVertex(v2).weight;
					}
					else {
						val = 0;
					}

					// val is a double, so it is formatted with the current culture; where the
					// decimal separator is a comma, a value such as 1,5 appears in the file.
					sb.Append(val + "\t");
				}
				sb.Remove(sb.Length-1,1);
				sw.WriteLine(sb.ToString());
			}
			sw.Close();
			MessageBox.Show("File export complete.");
			this.Enabled = true;
		}

		/// <summary>
		/// Writes the normalized Laplacian in the same layout: 1 on the diagonal of each vertex
		/// with nonzero Degree, -1/sqrt(d1·d2) between neighbours, and 0 otherwise.
		/// </summary>
		private void btnExportNormLaplacian_Click(object sender, System.EventArgs e) {
			// Present save dialog
			StreamWriter sw = null;
			this.saveExportFile.Filter = "Text Files (*.txt)|*.txt";
			saveExportFile.FilterIndex = 2;
			saveExportFile.RestoreDirectory = true;
			if(this.saveExportFile.ShowDialog() == DialogResult.OK) {
				Stream stream;
				if((stream = saveExportFile.OpenFile()) != null) {
					sw = new StreamWriter(stream);
				}
			}


			// Write text file
			if(sw == null) {
				MessageBox.Show("Error creating text file.");
				return;
			}

			ConnectedComponent cc = graph.SelectedVertex.ConnectedComponent;
			int numVertices = cc.NumVertices;

			this.Enabled = false;
			StringBuilder sb = new StringBuilder("\t");
			// Write header with vertex labels
			for(int i = 0; i < numVertices; i++) {
				sb.Append("'" + ((Vertex)cc.Vertices.GetByIndex(i)).Label + "'\t");
			}
			sb.Remove(sb.Length-1,1);
			sw.WriteLine(sb.ToString());

			for(int i = 0; i < numVertices; i++) {
				sb = new StringBuilder("'" + ((Vertex)cc.Vertices.GetByIndex(i)).Label + "'\t");
				for(int j = 0; j < numVertices; j++) {
					
					Vertex v1 = (Vertex)cc.Vertices.GetByIndex(i);
					Vertex v2 = (Vertex)cc.Vertices.GetByIndex(j);
					double val = 0;
					// The diagonal cell of a vertex with Degree 0 fails this test and falls
					// through to the neighbour check against itself, which gives 0 unless the
					// vertex lists itself in ConnectedTo.
					if(i == j && (v1.Degree != 0)) {
						val = 1;
					}
					else if(v1.ConnectedTo.Contains(v2)) {
						// Only the two degrees are used, not the edge weight; for example, degrees
						// 2 and 8 give -1/sqrt(16) = -0.25.
						val = -(1 / Math.Sqrt(v1.Degree * v2.Degree));
					}
					else {
						val = 0;
					}

					sb.Append(val + "\t");
				}
				sb.Remove(sb.Length-1,1);
				sw.WriteLine(sb.ToString());
			}
			sw.Close();
			MessageBox.Show("File export complete.");
			this.Enabled = true;
		}

		/// <summary>
		/// Writes one row per eigenvalue of the component's adjacency spectrum, with optional
		/// columns chosen by the outAdjIVP, outAdjSpec and outAdjEigenvector check boxes. The
		/// header and every row test the same boxes in the same order, so the columns line up.
		/// </summary>
		private void btnExportAdjacencyEigenInformation_Click(object sender, System.EventArgs e) {

			// Present save dialog
			StreamWriter sw = null;
			this.saveExportFile.Filter = "Text Files (*.txt)|*.txt";
			saveExportFile.FilterIndex = 2;
			saveExportFile.RestoreDirectory = true;
			if(this.saveExportFile.ShowDialog() == DialogResult.OK) {
				Stream stream;
				if((stream = saveExportFile.OpenFile()) != null) {
					sw = new StreamWriter(stream);
				}
			}


			// Write text file
			if(sw == null) {
				MessageBox.Show("Error creating text file.");
				return;
			}

			ConnectedComponent cc = graph.SelectedVertex.ConnectedComponent;
			int numVertices = cc.NumVertices;

			this.Enabled = false;
			// Unlike the matrix exports, this header has no leading tab; its first column holds
			// the eigenvalue.
			StringBuilder sb = new StringBuilder("Eigenvalue\t");
			// Write header with vertex labels
			if(outAdjIVP.Checked) {
				sb.Append("IVP").Append("\t");
			}
			if(outAdjSpec.Checked) {
				// These two headings label the p and g values that getSpectralDensityValues
				// returns for each row.
				sb.Append("lambda/Sqrt(Np(1-p))\t");
				sb.Append("pSqrt(Np(1-p))\t");
			}
			if(outAdjEigenvector.Checked) {
				// Adds one column per vertex, named by its index followed by its label in
				// parentheses.
				for(int i = 0; i < numVertices; i++) {
					sb.Append("VecComponent" + i + "(" + ((Vertex)cc.Vertices.GetByIndex(i)).Label + ")\t");
				}
			}
			sb.Remove(sb.Length-1,1);
			sw.WriteLine(sb.ToString());

			// Row i reads entry i of adjEigens and adjIVP, so both must hold at least NumVertices
			// values.
			for(int i = 0; i < numVertices; i++) {
				double lambda = cc.adjEigens[i];
				sb = new StringBuilder(lambda + "\t");

				if(outAdjIVP.Checked) {
					sb.Append(cc.adjIVP[i] + "\t");
				}
				if(outAdjSpec.Checked) {
					double p, g;
					bool neededAbs;
					// Only p and g are written. neededAbs is received but not output.
					cc.getSpectralDensityValues(EigenType.Adjacency, i, out p, out g, out neededAbs);
					sb.Append(p + "\t" + g + "\t");
				}
				if(outAdjEigenvector.Checked) {

					// The row lays out eigenvector i across the vertices: column j is vertex j's
					// entry for that eigenvector, so the eigenvectors appear as rows rather than
					// columns.
					for(int j = 0; j < numVertices; j++) {
						double val = ((Vertex)cc.Vertices.GetByIndex(j)).getAdjacencyEigenvectorEntry(i);
						// Magnitudes below 1e-10 are written as 0, so round-off residue such as
						// 3E-17 shows as 0.
						if(Math.Abs(val) < 0.0000000001) {
							val = 0;
						}
						sb.Append(val + "\t");
					}
				}

				// Every appended cell ends in a tab, and a row always has at least the eigenvalue
				// cell, so this removes exactly the trailing tab.
				sb.Remove(sb.Length-1,1);
				sw.WriteLine(sb.ToString());
			}
			sw.Close();
			MessageBox.Show("File export complete.");
			this.Enabled = true;
		}

		/// <summary>
		/// Builds the same table as the adjacency eigen export, but reads lapEigens, lapIVP,
		/// EigenType.Laplacian and getLaplacianEigenvectorEntry, and its columns are controlled by
		/// the outLap check boxes.
		/// </summary>
		private void btnExportLaplacianEigenInformation_Click(object sender, System.EventArgs e) {
			// Present save dialog
			StreamWriter sw = null;
			this.saveExportFile.Filter = "Text Files (*.txt)|*.txt";
			saveExportFile.FilterIndex = 2;
			saveExportFile.RestoreDirectory = true;
			if(this.saveExportFile.ShowDialog() == DialogResult.OK) {
				Stream stream;
				if((stream = saveExportFile.OpenFile()) != null) {
					sw = new StreamWriter(stream);
				}
			}


			// Write text file
			if(sw == null) {
				MessageBox.Show("Error creating text file.");
				return;
			}

			ConnectedComponent cc = graph.SelectedVertex.ConnectedComponent;
			int numVertices = cc.NumVertices;

			this.Enabled = false;
			StringBuilder sb = new StringBuilder("Eigenvalue\t");
			// Write header with vertex labels
			if(outLapIVP.Checked) {
				sb.Append("IVP").Append("\t");
			}
			if(outLapSpec.Checked) {
				sb.Append("lambda/Sqrt(Np(1-p))\t");
				sb.Append("pSqrt(Np(1-p))\t");
			}
			if(outLapEigenvector.Checked) {
				for(int i = 0; i < numVertices; i++) {
					sb.Append("VecComponent" + i + "(" + ((Vertex)cc.Vertices.GetByIndex(i)).Label + ")\t");
				}
			}
			sb.Remove(sb.Length-1,1);
			sw.WriteLine(sb.ToString());

			for(int i = 0; i < numVertices; i++) {
				double lambda = cc.lapEigens[i];
				sb = new StringBuilder(lambda + "\t");

				if(outLapIVP.Checked) {
					sb.Append(cc.lapIVP[i] + "\t");
				}
				if(outLapSpec.Checked) {
					double p, g;
					bool neededAbs;
					cc.getSpectralDensityValues(EigenType.Laplacian, i, out p, out g, out neededAbs);
					sb.Append(p + "\t" + g + "\t");
				}
				if(outLapEigenvector.Checked) {

					for(int j = 0; j < numVertices; j++) {
						double val = ((Vertex)cc.Vertices.GetByIndex(j)).getLaplacianEigenvectorEntry(i);
						// The same 1e-10 threshold as in the adjacency export turns round-off
						// residue into 0.
						if(Math.Abs(val) < 0.0000000001) {
							val = 0;
						}
						sb.Append(val + "\t");
					}
				}

				sb.Remove(sb.Length-1,1);
				sw.WriteLine(sb.ToString());
			}
			sw.Close();
			MessageBox.Show("File export complete.");
			this.Enabled = true;
		}
	}
}
