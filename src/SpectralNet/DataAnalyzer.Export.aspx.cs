/*
 * Writes tab-separated text exports of the connected component that holds the graph's selected
 * vertex into the page's export folder, one file for each checked top-level option, and shows a
 * download link for each file written. Options that are not checked have their link hidden, so
 * links from an earlier click do not stay visible. The four Unclick handlers show a group's
 * sub-options only while its top box is checked. Click_Export draws a random file suffix for each
 * file through NextExportId and passes each absolute path to State.Graph.addFile. It builds every
 * header and row in a StringBuilder and removes the trailing tab before writing.
 * State.Graph.SelectedVertex must be set before Click_Export runs.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace SpectralNet
{
    public partial class DataAnalyzer : System.Web.UI.Page
    {
        /// <summary>
        /// Fills four random bytes, reads them as an Int32 and clears the sign bit, so the suffix
        /// lies in 0..int.MaxValue and never adds a minus sign to a file name. For example, bytes
        /// that read as -5 (0xFFFFFFFB) become 0x7FFFFFFB, which is 2147483643.
        /// </summary>
        private static int NextExportId(RandomNumberGenerator rng)
        {
            byte[] buf = new byte[4];
            rng.GetBytes(buf);
            return BitConverter.ToInt32(buf, 0) & int.MaxValue;
        }

        // Two-level export options: a group's sub-options show only while its top box is checked.
        protected void Unclick_outNode(Object sender, EventArgs e)
        {
            // The chained assignment gives all eight node sub-options the value of
            // outNode.Checked. Hiding them does not clear their Checked state, but Click_Export
            // reads them only inside its outNode branch, so hidden sub-options do not change the
            // output.
            outNodeDegree.Visible = outNodeCK.Visible = outNodeAvgDist.Visible = outNodeMaxDist.Visible =
                outNodeAdjEig.Visible = outNodeLapEig.Visible = outNodeNormLapEig.Visible = outNodeLLE.Visible = outNode.Checked;
        }

        /// <summary>
        /// Shows or hides the three adjacency sub-options (IVP, spectral density, eigenvectors) to
        /// match the group box. Click_Export reads them only when that box is checked.
        /// </summary>
        protected void Unclick_outAdjEigenvalueInfo(Object sender, EventArgs e)
        {
            outAdjIVP.Visible = outAdjSpec.Visible = outAdjEigenvector.Visible = outAdjEigenvalueInfo.Checked;
        }

        /// <summary>
        /// Does the same for the Laplacian group. Its sub-options are read only inside the
        /// outLapEigenvalueInfo branch of Click_Export.
        /// </summary>
        protected void Unclick_outLapEigenvalueInfo(Object sender, EventArgs e)
        {
            outLapIVP.Visible = outLapSpec.Visible = outLapEigenvector.Visible = outLapEigenvalueInfo.Checked;
        }

        /// <summary>
        /// Does the same for the normalized Laplacian group. Its sub-options are read only inside
        /// the outNormLapEigenvalueInfo branch.
        /// </summary>
        protected void Unclick_outNormLapEigenvalueInfo(Object sender, EventArgs e)
        {
            outNormLapIVP.Visible = outNormLapSpec.Visible = outNormLapEigenvector.Visible = outNormLapEigenvalueInfo.Checked;
        }

        protected void Click_Export(Object sender, EventArgs e)
        {
            // A single generator supplies the suffix for every file written during this click.
            RandomNumberGenerator rand = RandomNumberGenerator.Create();

            // If no top-level option is checked, nothing is written and no link or panel
            // visibility changes.
            if (outNode.Checked || outAdjEigenvalueInfo.Checked || outLapEigenvalueInfo.Checked || outNormLapEigenvalueInfo.Checked ||
                outAdjMat.Checked || outLapMat.Checked || outNormLapMat.Checked || outNodeNodeWeight.Checked)
            {
                // Every export below is taken from this one component. N is read once and serves
                // as the vertex count for every loop, the eigenvalue row count, and the number of
                // GetByIndex positions used.
                ConnectedComponent comp = State.Graph.SelectedVertex.ConnectedComponent;
                int N = comp.NumVertices;

                if (outNode.Checked)
                { //Node information
                    // The file name is a prefix plus the random suffix, for example
                    // node2147483643.txt. The same name is mapped to a disk path and later used in
                    // the link URL.
                    string file = "node" + NextExportId(rand) + ".txt";
                    string abspath = Server.MapPath("export\\" + file);
                    StreamWriter stream = new StreamWriter(abspath);
                    // The absolute disk path is what gets registered with the graph, not the URL.
                    State.Graph.addFile(abspath);

                    // Header columns are appended in the same order and under the same conditions
                    // as the row values further down. A new column must be added in both places at
                    // matching positions, or the columns shift.
                    StringBuilder str = new StringBuilder("Label\tID\t");

                    if (outNodeDegree.Checked)
                        str.Append("Degree\t");
                    if (outNodeCK.Checked)
                        str.Append("ClusterCoeff\t");
                    if (outNodeAvgDist.Checked)
                        str.Append("AvgDist\t");
                    if (outNodeMaxDist.Checked)
                        str.Append("MaxDist\t");

                    // Each eigenvector option adds four columns, one each for eigenvector indices
                    // 0 through 3.
                    if (outNodeAdjEig.Checked)
                        str.Append("AdjEigVec0\t");
                    if (outNodeAdjEig.Checked)
                        str.Append("AdjEigVec1\t");
                    if (outNodeAdjEig.Checked)
                        str.Append("AdjEigVec2\t");
                    if (outNodeAdjEig.Checked)
                        str.Append("AdjEigVec3\t");

                    if (outNodeLapEig.Checked)
                        str.Append("LapEigVec0\t");
                    if (outNodeLapEig.Checked)
                        str.Append("LapEigVec1\t");
                    if (outNodeLapEig.Checked)
                        str.Append("LapEigVec2\t");
                    if (outNodeLapEig.Checked)
                        str.Append("LapEigVec3\t");

                    if (outNodeNormLapEig.Checked)
                        str.Append("NormLapEigVec0\t");
                    if (outNodeNormLapEig.Checked)
                        str.Append("NormLapEigVec1\t");
                    if (outNodeNormLapEig.Checked)
                        str.Append("NormLapEigVec2\t");
                    if (outNodeNormLapEig.Checked)
                        str.Append("NormLapEigVec3\t");

                    // The LLE columns are named x, y and z. The rows fill them from Laplacian
                    // eigenvector indices 1, 2 and 3.
                    if (outNodeLLE.Checked)
                        str.Append("LapLLEx\t");
                    if (outNodeLLE.Checked)
                        str.Append("LapLLEy\t");
                    if (outNodeLLE.Checked)
                        str.Append("LapLLEz\t");

                    // Drops the final tab. The header always begins with "Label\tID\t", so there
                    // is always a tab to remove; "Label\tID\t" becomes "Label\tID".
                    str.Remove(str.Length - 1, 1);
                    stream.WriteLine(str.ToString());

                    // Rows come out in the enumeration order of comp.Vertices, one row for each
                    // vertex in the component.
                    foreach (DictionaryEntry ent in comp.Vertices)
                    {
                        Vertex v = (Vertex)ent.Value;

                        // The label is wrapped in single quotes and the ID is written as is. The
                        // quoting matches the label cells in the matrix exports.
                        str = new StringBuilder("'" + v.Label + "'\t" + v.ID + "\t");

                        if (outNodeDegree.Checked)
                            str.Append(v.Degree + "\t");
                        if (outNodeCK.Checked)
                            str.Append(v.ClusterCoeff + "\t");
                        if (outNodeAvgDist.Checked)
                            str.Append(v.AvgDist + "\t");
                        if (outNodeMaxDist.Checked)
                            str.Append(v.MaxDist + "\t");

                        // Index k here is the same index that row k of the eigenvalue export uses
                        // with this getter. So these four columns hold this vertex's entries in
                        // the first four eigenvectors listed there.
                        if (outNodeAdjEig.Checked)
                            str.Append(v.getAdjacencyEigenvectorEntry(0) + "\t");
                        if (outNodeAdjEig.Checked)
                            str.Append(v.getAdjacencyEigenvectorEntry(1) + "\t");
                        if (outNodeAdjEig.Checked)
                            str.Append(v.getAdjacencyEigenvectorEntry(2) + "\t");
                        if (outNodeAdjEig.Checked)
                            str.Append(v.getAdjacencyEigenvectorEntry(3) + "\t");

                        if (outNodeLapEig.Checked)
                            str.Append(v.getLaplacianEigenvectorEntry(0) + "\t");
                        if (outNodeLapEig.Checked)
                            str.Append(v.getLaplacianEigenvectorEntry(1) + "\t");
                        if (outNodeLapEig.Checked)
                            str.Append(v.getLaplacianEigenvectorEntry(2) + "\t");
                        if (outNodeLapEig.Checked)
                            str.Append(v.getLaplacianEigenvectorEntry(3) + "\t");

                        if (outNodeNormLapEig.Checked)
                            str.Append(v.getNormalizedLaplacianEigenvectorEntry(0) + "\t");
                        if (outNodeNormLapEig.Checked)
                            str.Append(v.getNormalizedLaplacianEigenvectorEntry(1) + "\t");
                        if (outNodeNormLapEig.Checked)
                            str.Append(v.getNormalizedLaplacianEigenvectorEntry(2) + "\t");
                        if (outNodeNormLapEig.Checked)
                            str.Append(v.getNormalizedLaplacianEigenvectorEntry(3) + "\t");

                        // The LLE values reuse the Laplacian eigenvector getter at indices 1 to 3,
                        // so they repeat LapEigVec1 to LapEigVec3 when both options are checked.
                        if (outNodeLLE.Checked)
                            str.Append(v.getLaplacianEigenvectorEntry(1) + "\t");
                        if (outNodeLLE.Checked)
                            str.Append(v.getLaplacianEigenvectorEntry(2) + "\t");
                        if (outNodeLLE.Checked)
                            str.Append(v.getLaplacianEigenvectorEntry(3) + "\t");

                        // Every row starts with the label and ID plus a tab, so removing one
                        // character always removes a tab.
                        str.Remove(str.Length - 1, 1);
                        stream.WriteLine(str.ToString());
                    }

                    // Closing flushes the buffered text to disk before the link to the file is
                    // shown.
                    stream.Close();

                    // The URL uses a forward slash and the same relative folder that MapPath
                    // resolved with a backslash, so the link points at the file just written.
                    linkNodeInfo.NavigateUrl = "export/" + file;
                    linkNodeInfo.Visible = true;
                }
                else
                {
                    // Hides any link left from a previous export so that it is not shown as
                    // current.
                    linkNodeInfo.Visible = false;
                }

                // Writes one row for each of the N adjacency eigenvalues, followed by the optional
                // IVP, spectral-density and eigenvector columns.
                if (outAdjEigenvalueInfo.Checked)
                {
                    string file = "adjeigen" + NextExportId(rand) + ".txt";
                    string abspath = Server.MapPath("export\\" + file);
                    StreamWriter stream = new StreamWriter(abspath);
                    State.Graph.addFile(abspath);

                    StringBuilder str = new StringBuilder("Eigenvalue\t");

                    if (outAdjIVP.Checked)
                        str.Append("IVP" + "\t");
                    // The two spectral header cells correspond to the x and y values appended in
                    // each row.
                    if (outAdjSpec.Checked)
                        str.Append("lambda/Sqrt(Np(1-p))\tpSqrt(Np(1-p))\t");

                    // Adds N columns, and column k carries vertex k's label. With three vertices
                    // a, b and c, the header becomes
                    // "Eigenvalue\tVecComponent0(a)\tVecComponent1(b)\tVecComponent2(c)".
                    if (outAdjEigenvector.Checked)
                        for (int k = 0; k < N; k++)
                            str.Append("VecComponent" + k + "(" + ((Vertex)comp.Vertices.GetByIndex(k)).Label + ")\t");
                    str.Remove(str.Length - 1, 1);
                    stream.WriteLine(str.ToString());

                    for (int i = 0; i < N; i++)
                    {
                        double eig = comp.adjEigens[i];
                        // double.ToString and the string concatenations use the current culture,
                        // so decimal separators follow the server's culture settings.
                        StringBuilder st = new StringBuilder(eig.ToString() + "\t");

                        if (outAdjIVP.Checked)
                            st.Append(comp.adjIVP[i] + "\t");
                        if (outAdjSpec.Checked)
                        {
                            double x, y;
                            bool neededAbs;
                            // The two out values fill the two spectral columns in order. neededAbs
                            // is not written anywhere.
                            comp.getSpectralDensityValues(EigenType.Adjacency, i, out x, out y, out neededAbs);
                            st.Append(x + "\t" + y + "\t");
                        }
                        if (outAdjEigenvector.Checked)
                        {
                            // In row i, column k holds vertex k's entry for eigenvector i, so each
                            // row lists one whole eigenvector across the vertices.
                            for (int k = 0; k < N; k++)
                            {
                                double val = ((Vertex)comp.Vertices.GetByIndex(k)).getAdjacencyEigenvectorEntry(i);
                                // Magnitudes below 1e-10 are written as 0. For example, -4.2e-11
                                // prints as "0" instead of "-4.2E-11".
                                if (Math.Abs(val) < 1e-10)
                                    val = 0;
                                st.Append(val.ToString() + "\t");
                            }
                        }

                        // Each row starts with the eigenvalue plus a tab, so there is always a
                        // trailing tab to drop.
                        st.Remove(st.Length - 1, 1);
                        stream.WriteLine(st.ToString());
                    }

                    stream.Close();

                    linkAdjEigenvalueInfo.NavigateUrl = "export/" + file;
                    linkAdjEigenvalueInfo.Visible = true;
                }
                else
                {
                    linkAdjEigenvalueInfo.Visible = false;
                }

                // Same layout as the adjacency export, but using lapEigens, lapIVP, the Laplacian
                // eigenvector getter and EigenType.Laplacian.
                if (outLapEigenvalueInfo.Checked)
                {
                    string file = "lapeigen" + NextExportId(rand) + ".txt";
                    string abspath = Server.MapPath("export\\" + file);
                    StreamWriter stream = new StreamWriter(abspath);
                    State.Graph.addFile(abspath);

                    StringBuilder str = new StringBuilder("Eigenvalue\t");

                    if (outLapIVP.Checked)
                        str.Append("IVP" + "\t");
                    if (outLapSpec.Checked)
                        str.Append("lambda/Sqrt(Np(1-p))\tpSqrt(Np(1-p))\t");

                    if (outLapEigenvector.Checked)
                        for (int k = 0; k < N; k++)
                            str.Append("VecComponent" + k + "(" + ((Vertex)comp.Vertices.GetByIndex(k)).Label + ")\t");
                    str.Remove(str.Length - 1, 1);
                    stream.WriteLine(str.ToString());

                    for (int i = 0; i < N; i++)
                    {
                        double eig = comp.lapEigens[i];
                        StringBuilder st = new StringBuilder(eig.ToString() + "\t");

                        if (outLapIVP.Checked)
                            st.Append(comp.lapIVP[i] + "\t");
                        if (outLapSpec.Checked)
                        {
                            double x, y;
                            bool neededAbs;
                            // The x and y values here are computed for the Laplacian spectrum at
                            // index i.
                            comp.getSpectralDensityValues(EigenType.Laplacian, i, out x, out y, out neededAbs);
                            st.Append(x + "\t" + y + "\t");
                        }
                        if (outLapEigenvector.Checked)
                        {
                            for (int k = 0; k < N; k++)
                            {
                                double val = ((Vertex)comp.Vertices.GetByIndex(k)).getLaplacianEigenvectorEntry(i);
                                if (Math.Abs(val) < 1e-10)
                                    val = 0;
                                st.Append(val.ToString() + "\t");
                            }
                        }

                        st.Remove(st.Length - 1, 1);
                        stream.WriteLine(st.ToString());
                    }

                    stream.Close();

                    linkLapEigenvalueInfo.NavigateUrl = "export/" + file;
                    linkLapEigenvalueInfo.Visible = true;
                }
                else
                {
                    linkLapEigenvalueInfo.Visible = false;
                }

                // Same layout again, but using the normalized Laplacian arrays, getter and
                // EigenType.NormalizedLaplacian.
                if (outNormLapEigenvalueInfo.Checked)
                {
                    string file = "normlapeigen" + NextExportId(rand) + ".txt";
                    string abspath = Server.MapPath("export\\" + file);
                    StreamWriter stream = new StreamWriter(abspath);
                    State.Graph.addFile(abspath);

                    StringBuilder str = new StringBuilder("Eigenvalue\t");

                    if (outNormLapIVP.Checked)
                        str.Append("IVP" + "\t");
                    if (outNormLapSpec.Checked)
                        str.Append("lambda/Sqrt(Np(1-p))\tpSqrt(Np(1-p))\t");

                    if (outNormLapEigenvector.Checked)
                        for (int k = 0; k < N; k++)
                            str.Append("VecComponent" + k + "(" + ((Vertex)comp.Vertices.GetByIndex(k)).Label + ")\t");
                    str.Remove(str.Length - 1, 1);
                    stream.WriteLine(str.ToString());

                    for (int i = 0; i < N; i++)
                    {
                        double eig = comp.normLapEigens[i];
                        StringBuilder st = new StringBuilder(eig.ToString() + "\t");

                        if (outNormLapIVP.Checked)
                            st.Append(comp.normLapIVP[i] + "\t");
                        if (outNormLapSpec.Checked)
                        {
                            double x, y;
                            bool neededAbs;
                            comp.getSpectralDensityValues(EigenType.NormalizedLaplacian, i, out x, out y, out neededAbs);
                            st.Append(x + "\t" + y + "\t");
                        }
                        if (outNormLapEigenvector.Checked)
                        {
                            // comp.NumVertices is the same value as N, because both are read from
                            // the same component.
                            for (int k = 0; k < comp.NumVertices; k++)
                            {
                                double val = ((Vertex)comp.Vertices.GetByIndex(k)).getNormalizedLaplacianEigenvectorEntry(i);
                                if (Math.Abs(val) < 1e-10)
                                    val = 0;
                                st.Append(val.ToString() + "\t");
                            }
                        }

                        st.Remove(st.Length - 1, 1);
                        stream.WriteLine(st.ToString());
                    }

                    stream.Close();

                    linkNormLapEigenvalueInfo.NavigateUrl = "export/" + file;
                    linkNormLapEigenvalueInfo.Visible = true;
                }
                else
                {
                    linkNormLapEigenvalueInfo.Visible = false;
                }

                // The header row starts with an empty corner cell, then lists the quoted labels.
                // With vertices a and b, "\t" grows to "\t'a'\t'b'\t" and is trimmed to
                // "\t'a'\t'b'".
                if (outAdjMat.Checked)
                {
                    string file = "adjmat" + NextExportId(rand) + ".txt";
                    string abspath = Server.MapPath("export\\" + file);
                    StreamWriter stream = new StreamWriter(abspath);
                    State.Graph.addFile(abspath);

                    StringBuilder str = new StringBuilder("\t");

                    for (int i = 0; i < N; i++)
                    {
                        str.Append("'" + ((Vertex)comp.Vertices.GetByIndex(i)).Label + "'\t");
                    }
                    // If N were 0, this would remove the corner tab and write an empty header
                    // line.
                    str.Remove(str.Length - 1, 1);

                    stream.WriteLine(str.ToString());

                    for (int i = 0; i < N; i++)
                    {
                        str = new StringBuilder("'" + ((Vertex)comp.Vertices.GetByIndex(i)).Label + "'\t");

                        for (int j = 0; j < N; j++)
                        {
                            // Cell (i, j) comes from the component's stored adjacency matrix, and
                            // rows and columns follow the GetByIndex order used for the labels.
                            str.Append(comp.adj.getValue(i, j) + "\t");
                        }
                        str.Remove(str.Length - 1, 1);

                        stream.WriteLine(str.ToString());
                    }

                    stream.Close();

                    linkAdjMat.NavigateUrl = "export/" + file;
                    linkAdjMat.Visible = true;
                }
                else
                {
                    linkAdjMat.Visible = false;
                }

                // Unlike the adjacency export, these matrix values are built from vertex data
                // rather than read from a stored matrix.
                if (outLapMat.Checked)
                {
                    string file = "lapmat" + NextExportId(rand) + ".txt";
                    string abspath = Server.MapPath("export\\" + file);
                    StreamWriter stream = new StreamWriter(abspath);
                    State.Graph.addFile(abspath);

                    StringBuilder str = new StringBuilder("\t");

                    for (int i = 0; i < N; i++)
                    {
                        str.Append("'" + ((Vertex)comp.Vertices.GetByIndex(i)).Label + "'\t");
                    }
                    str.Remove(str.Length - 1, 1);

                    stream.WriteLine(str.ToString());

                    for (int i = 0; i < N; i++)
                    {
                        str = new StringBuilder("'" + ((Vertex)comp.Vertices.GetByIndex(i)).Label + "'\t");

                        for (int j = 0; j < N; j++)
                        {
                            Vertex v1 = (Vertex)comp.Vertices.GetByIndex(i);
                            Vertex v2 = (Vertex)comp.Vertices.GetByIndex(j);

                            double o = 0;

                            // The diagonal holds the vertex's Degree. Off the diagonal, a
                            // connected pair gets minus the edge weight and any other pair gets 0.
                            // A vertex of degree 2 with one neighbour joined by weight 1 gets 2 on
                            // its diagonal and -1 in that neighbour's column.
                            if (i == j)
                            {
                                o = v1.Degree;
                            }
                            else if (v1.ConnectedTo.Contains(v2))
                            {
                                o = -1 * v1.getEdgeWithVertex(v2).weight;
                            }
                            else
                            {
                                o = 0;
                            }

                            str.Append(o + "\t");
                        }
                        str.Remove(str.Length - 1, 1);

                        stream.WriteLine(str.ToString());
                    }

                    stream.Close();

                    linkLapMat.NavigateUrl = "export/" + file;
                    linkLapMat.Visible = true;
                }
                else
                {
                    linkLapMat.Visible = false;
                }

                // Builds the normalized Laplacian from vertex data in the same way, with the same
                // header layout and GetByIndex order.
                if (outNormLapMat.Checked)
                {
                    string file = "normlapmat" + NextExportId(rand) + ".txt";
                    string abspath = Server.MapPath("export\\" + file);
                    StreamWriter stream = new StreamWriter(abspath);
                    State.Graph.addFile(abspath);

                    StringBuilder str = new StringBuilder("\t");

                    for (int i = 0; i < N; i++)
                    {
                        str.Append("'" + ((Vertex)comp.Vertices.GetByIndex(i)).Label + "'\t");
                    }
                    str.Remove(str.Length - 1, 1);

                    stream.WriteLine(str.ToString());

                    for (int i = 0; i < N; i++)
                    {
                        str = new StringBuilder("'" + ((Vertex)comp.Vertices.GetByIndex(i)).Label + "'\t");

                        for (int j = 0; j < N; j++)
                        {
                            Vertex v1 = (Vertex)comp.Vertices.GetByIndex(i);
                            Vertex v2 = (Vertex)comp.Vertices.GetByIndex(j);
                            double o = 0;

                            // The diagonal is 1 only for a vertex with nonzero degree. A degree-0
                            // vertex falls through to the ConnectedTo test on itself, and
                            // otherwise gets 0.
                            if (i == j && v1.Degree != 0)
                            {
                                o = 1;
                            }
                            else if (v1.ConnectedTo.Contains(v2))
                            {
                                // Connected vertices with degrees 2 and 8 give -1/Math.Sqrt(16) =
                                // -0.25.
                                o = -1 / Math.Sqrt(v1.Degree * v2.Degree);
                            }
                            else
                            {
                                o = 0;
                            }

                            str.Append(o + "\t");
                        }
                        str.Remove(str.Length - 1, 1);

                        stream.WriteLine(str.ToString());
                    }

                    stream.Close();

                    linkNormLapMat.NavigateUrl = "export/" + file;
                    linkNormLapMat.Visible = true;
                }
                else
                {
                    linkNormLapMat.Visible = false;
                }

                // Writes an edge list with no header: unquoted labels separated by a tab, and a
                // weight column only when the graph is not flagged as unweighted.
                if (outNodeNodeWeight.Checked)
                {
                    string file = "nodenodeweight" + NextExportId(rand) + ".txt";
                    string abspath = Server.MapPath("export\\" + file);
                    StreamWriter stream = new StreamWriter(abspath);
                    State.Graph.addFile(abspath);

                    // The component is read again from the same property that produced comp, so
                    // the edge list covers the same selected vertex.
                    ConnectedComponent weightComp = State.Graph.SelectedVertex.ConnectedComponent;
                    bool unweighted = State.Graph.isUnweighted;

                    // Each edge in weightComp.Edges produces exactly one line, in the order of
                    // that collection.
                    foreach (Edge edge in weightComp.Edges)
                    {
                        if (unweighted)
                        {
                            stream.WriteLine(edge.v1.Label + "\t" + edge.v2.Label);
                        }
                        else
                        {
                            stream.WriteLine(edge.v1.Label + "\t" + edge.v2.Label + "\t" + edge.weight);
                        }
                    }

                    stream.Close();

                    linkNodeNodeWeight.NavigateUrl = "export/" + file;
                    linkNodeNodeWeight.Visible = true;
                }
                else
                {
                    linkNodeNodeWeight.Visible = false;
                }

                //Show the export links
                pnlExportLinks.Visible = true;
                // Shows the links panel and hides the text output. This only happens when at least
                // one top-level option was checked and its file was written.
                pnlTextOutput.Visible = false;
            }
        }
    }
}
