/*
 * End-to-end tests of the graph window that drive MainForm the way a user would, through
 * reflection on its private fields, handlers and static Main. Window starts Main on a separate STA
 * thread and waits for the form. Each action is posted to that thread while the test thread keeps
 * answering any modal file dialog or message box it opens. File dialogs take names from the Files
 * queue in the order they open, and message box texts collect in Messages for later asserts. Tests
 * choose an input radio, fill fields, click btnNextStep1 and then btnSubmit, then check the
 * ChemGraph held in the form's graph field, label texts and pixels of the rendered images.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SpectralNet.Tests
{
  // The window as Main starts it, on its own STA thread (run under xvfb-run). A test sets controls
  // and raises the events they are wired to on that thread; file dialogs get a typed name and
  // Open/Save, message boxes are noted and answered Yes/OK, as a user would.
  sealed class Window : IDisposable
  {
    /// <summary>
    /// Includes NonPublic and Static so that GetField and GetMethod reach MainForm's private
    /// controls, handlers and its static Main.
    /// </summary>
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    /// <summary>
    /// The first MainForm whose window handle exists; Do, Get and Dispose all marshal through it,
    /// so it must be set before any of them runs.
    /// </summary>
    public MainForm Form;
    /// <summary>
    /// Message box texts in the order the boxes appeared; tests read Last() or Single().
    /// </summary>
    public readonly List<string> Messages = new List<string>();
    /// <summary>
    /// One name is dequeued per file dialog; a dialog opening with the queue empty makes Dequeue
    /// throw InvalidOperationException inside Answer, which surfaces from Form.Invoke in Do.
    /// </summary>
    public readonly Queue<string> Files = new Queue<string>();
    readonly Thread ui;
    /// <summary>
    /// Set when Main throws, so the constructor can attach it as the inner exception of its
    /// failure.
    /// </summary>
    Exception startError;

    public Window(params string[] args)
    {
      ui = new Thread(() =>
      {
        // Invoke blocks this thread for as long as Main runs, which is why the UI runs apart from
        // the test thread.
        try { typeof(MainForm).GetMethod("Main", Any).Invoke(null, new object[] { args }); }
        catch (Exception e) { startError = e; }
      });
      // Must be set before Start; Windows Forms dialogs need a single-threaded apartment.
      ui.SetApartmentState(ApartmentState.STA);
      ui.Start();
      // Polls at most 600 times at 50 ms, about 30 seconds, and stops early once the UI thread has
      // ended.
      for (int i = 0; i < 600 && Form == null && ui.IsAlive; i++)
      {
        Thread.Sleep(50);
        // Only a form with a created handle can take BeginInvoke and Invoke, so a form still being
        // constructed is skipped until the next poll.
        Form = System.Windows.Forms.Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.IsHandleCreated);
      }
      // After a plain timeout startError is null and the exception has no inner cause.
      if (Form == null)
        throw new Exception("the window did not open", startError);
    }

    /// <summary>
    /// Reads a private MainForm field by name on the calling thread; an unknown name makes GetField
    /// return null and GetValue throw. Control properties are then read through Get so they are
    /// touched on the UI thread.
    /// </summary>
    public object this[string field]
    {
      get { return typeof(MainForm).GetField(field, Any).GetValue(Form); }
    }
    public T C<T>(string field) { return (T)this[field]; }
    /// <summary>
    /// Null once the form has dropped its graph, as after a return to the first screen.
    /// </summary>
    public ChemGraph Graph { get { return C<ChemGraph>("graph"); } }

    // Runs a on the window's thread, answering the dialogs it opens, and waits for it.
    public void Do(Action a)
    {
      // Captured by the closure so an exception from a is rethrown on the test thread instead of
      // ending the UI message loop.
      Exception error = null;
      // BeginInvoke, not Invoke, because a may open a modal dialog and not return until it is
      // answered; the test thread must stay free to answer it.
      IAsyncResult r = Form.BeginInvoke((Action)(() => { try { a(); } catch (Exception e) { error = e; } }));
      while (!r.IsCompleted)
      {
        Thread.Sleep(50);
        // The modal loop of an open dialog still processes invoked calls, so Answer runs while a
        // is blocked inside ShowDialog and can close the dialog.
        Form.Invoke((Action)Answer);
      }
      if (error != null)
        throw new Exception("handler failed", error);
    }
    /// <summary>
    /// Runs f synchronously on the UI thread and casts the boxed result back to T.
    /// </summary>
    public T Get<T>(Func<T> f) { return (T)Form.Invoke(f); }

    /// <summary>
    /// Calls the protected Control.OnClick, which raises the Click handlers directly with no mouse
    /// input.
    /// </summary>
    public void Click(string button) { Do(() => Raise(C<Control>(button), "OnClick", EventArgs.Empty)); }
    /// <summary>
    /// Sets a public property of the control's runtime type on the UI thread, so change events such
    /// as CheckedChanged fire as they would for a user.
    /// </summary>
    public void Set(string field, string prop, object value) { Do(() => { object c = this[field]; c.GetType().GetProperty(prop).SetValue(c, value); }); }
    public void Mouse(string handler, string box, double x, double y)
    {
      // Calls the named MainForm handler directly with the box as sender and a single left click
      // at the rounded point.
      Do(() => typeof(MainForm).GetMethod(handler, Any).Invoke(Form, new object[] { this[box], new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(x), (int)Math.Round(y), 0) }));
    }
    static void Raise(object target, string method, EventArgs e) { typeof(Control).GetMethod(method, Any).Invoke(target, new object[] { e }); }

    /// <summary>
    /// Handles at most one dialog per call: only the first visible form other than the main one is
    /// examined, then the method returns whether or not it was recognised.
    /// </summary>
    void Answer()
    {
      foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
      {
        if (f == Form || !f.Visible) continue;
        // A form with a private owner field is treated as a file dialog, one with msgbox_text as a
        // message box.
        FieldInfo owner = f.GetType().GetField("owner", Any), text = f.GetType().GetField("msgbox_text", Any);
        if (owner != null)
        {
          FileDialog d = (FileDialog)owner.GetValue(f);
          ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(d)).Text = Files.Dequeue();
          // Types the next queued name into the dialog's file name box and then runs its Open/Save
          // button handler, as a user typing a name and confirming would.
          typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(d, new object[] { null, EventArgs.Empty });
        }
        else if (text != null)
        {
          Messages.Add((string)text.GetValue(f));
          // Setting DialogResult closes the modal box; Yes lets confirmation prompts go ahead,
          // such as the one before returning to the first screen.
          f.DialogResult = DialogResult.Yes;
        }
        return;
      }
    }

    public void Dispose()
    {
      // Closing the form lets Main return; Join waits up to 20 seconds and does not throw if the
      // thread is still running.
      Form.BeginInvoke((Action)Form.Close);
      ui.Join(20000);
    }
  }

  /// <summary>
  /// Each test opens its own window in a using block, so state never carries from one test to the
  /// next.
  /// </summary>
  public class MainFormTests
  {
    static string Temp(string content)
    {
      // A Guid makes every name unique; with null content no file is written, and the path serves
      // as an export target.
      string p = Path.Combine(Path.GetTempPath(), "mf" + Guid.NewGuid().ToString("N") + ".txt");
      if (content != null) File.WriteAllText(p, content);
      return p;
    }

    /// <summary>
    /// Weight of the edge between two labelled vertices, or NaN when they are not adjacent, so a
    /// test can assert that an edge is absent; when a equals b it reads a self loop.
    /// </summary>
    static double W(ChemGraph g, string a, string b)
    {
      Vertex v = g.getVertex(a), u = g.getVertex(b);
      return v.ConnectedTo.Contains(u) ? v.getEdgeWithVertex(u).weight : double.NaN;
    }

    // Step 1 radio + fields, Continue, then Begin graph analysis.
    static Window Build(string radio, params string[] fields)
    {
      Window w = new Window();
      w.Set(radio, "Checked", true);
      for (int i = 0; i < fields.Length; i += 2)
        w.Do(() => { object c = w[fields[i]]; if (c is CheckBox || c is RadioButton) c.GetType().GetProperty("Checked").SetValue(c, fields[i + 1] == "1"); else if (c is NumericUpDown) ((NumericUpDown)c).Value = decimal.Parse(fields[i + 1]); else ((Control)c).Text = fields[i + 1]; });
      w.Click("btnNextStep1");
      w.Click("btnSubmit");
      return w;
    }

    // Picks the file through the Browse button (its dialog) and builds the graph from it.
    static Window BuildFromFile(string radio, string browse, string box, string content, params string[] fields)
    {
      string path = Temp(content);
      Window w = new Window();
      w.Set(radio, "Checked", true);
      w.Files.Enqueue(path);
      w.Click(browse);
      Assert.Equal(path, w.Get(() => w.C<TextBox>(box).Text));
      for (int i = 0; i < fields.Length; i += 2)
        w.Do(() => { object c = w[fields[i]]; if (c is CheckBox || c is RadioButton) c.GetType().GetProperty("Checked").SetValue(c, fields[i + 1] == "1"); else ((Control)c).Text = fields[i + 1]; });
      w.Click("btnNextStep1");
      w.Click("btnSubmit");
      return w;
    }

    // A cycle A-B-C-D-E plus a chord A-C (weights differ) and a separate pair X-Y.
    const string Net = "A\tB\t1\nB\tC\t2\nC\tD\t1\nD\tE\t1\nE\tA\t1\nA\tC\t3\nX\tY\t1\n";

    /// <summary>
    /// Net with shortest paths turned on: seven vertices in two components, A to E with six edges
    /// and X-Y with one.
    /// </summary>
    static Window NetWindow() { return BuildFromFile("inputNodeEdges", "btnChooseFileNodeNodeWeight", "inputNodeEdgesUpload", Net, "cbDoDijkstra", "1"); }

    static void Select(Window w, string label)
    {
      // FindIndex gives -1 for an unknown label, which clears the selection and makes the next
      // assert fail.
      w.Do(() => { ListBox lb = w.C<ListBox>("verticesLB"); lb.SelectedIndex = lb.Items.Cast<ListItem>().ToList().FindIndex(li => li.Item == label); });
      Assert.Equal(label, w.Graph.SelectedVertex.Label);
    }

    /// <summary>
    /// Counts every pixel that is not pure white, as a rough measure of how much has been drawn.
    /// </summary>
    static int Ink(Image img)
    {
      Bitmap b = (Bitmap)img; int n = 0;
      for (int x = 0; x < b.Width; x++) for (int y = 0; y < b.Height; y++) if (b.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) n++;
      return n;
    }

    // A plotted point: a dark pixel within 3 of (x, y) (a page's GIF has no pure white).
    internal static bool Dot(Bitmap b, double x, double y)
    {
      for (int i = -3; i <= 3; i++)
        for (int j = -3; j <= 3; j++)
          if (b.GetPixel((int)x + i, (int)y + j).R < 200) return true;
      return false;
    }

    /// <summary>
    /// g3 runs 4,3,2,1 against g1's 1,2,3,4, so r = -1 and r squared gives weight 1; edges carry r
    /// squared, so the sign of a correlation is lost.
    /// </summary>
    [Fact]
    public void RawData_Correlation_PickFileAndBuild()
    {
      // r(g1,g2) = 1, r(g1,g4) = 0.8 (r^2 0.64), r(g1,g5) = -0.447 (r^2 0.2 < threshold 0.5).
      string raw = "id\tc1\tc2\tc3\tc4\ng1\t1\t2\t3\t4\ng2\t2\t4\t6\t8\ng3\t4\t3\t2\t1\ng4\t1\t3\t2\t4\ng5\t5\t1\t5\t1\n";
      using (Window w = BuildFromFile("inputRawData", "btnChooseFileRaw", "inputRawDataUpload", raw, "rawCorrelate", "1", "cbPCARawData", "0", "tbRelevanceThresholdRawData", "0.5"))
      {
        ChemGraph g = w.Graph;
        Assert.Equal(5, g.NumVertices);
        Assert.Equal(1.0, W(g, "g1", "g2"), 9);
        Assert.Equal(1.0, W(g, "g1", "g3"), 9);
        Assert.Equal(0.64, W(g, "g1", "g4"), 9);
        Assert.True(double.IsNaN(W(g, "g1", "g5")));
        Assert.True(w.Get(() => w.C<Panel>("pnlMain").Visible));
        Assert.Empty(w.Messages);
      }
    }

    [Fact]
    public void RawData_Eigenmap_HeatKernel()
    {
      // Nearest point not yet linked (K = 1): p0->p3 (d 1), p1->p3 (d^2 18), p2->p1 (d^2 25), p3->p2 (d^2 85);
      // weight exp(-d^2/100).
      string raw = "id\tx\ty\np0\t0\t0\np1\t3\t4\np2\t6\t8\np3\t0\t1\n";
      // With PCA off the raw x and y are the distances used. Each point links to its nearest point
      // not yet linked, giving four distinct pairs and so four edges, e.g. p3 to p2 is 6 by 7, d
      // squared 36 + 49 = 85.
      using (Window w = BuildFromFile("inputRawData", "btnChooseFileRaw", "inputRawDataUpload", raw, "rbEigenmap", "1", "cbPCAEigenmap", "0", "tbKEigenmap", "1", "rbEdgeWeightsHeatKernel", "1", "tbTEigenmap", "100"))
      {
        ChemGraph g = w.Graph;
        Assert.Equal(4, g.NumEdges);
        Assert.Equal(Math.Exp(-0.01), W(g, "p0", "p3"), 9);
        Assert.Equal(Math.Exp(-0.18), W(g, "p1", "p3"), 9);
        Assert.Equal(Math.Exp(-0.25), W(g, "p1", "p2"), 9);
        Assert.Equal(Math.Exp(-0.85), W(g, "p2", "p3"), 9);
        Assert.False(g.pcaCalculated);
      }
    }

    [Fact]
    public void RawData_Bipartite()
    {
      string raw = "cell\tdrugA\tdrugB\nc1\t0.9\t0\nc2\t0.3\t0.7\n";
      // The expected vertex order puts the column drugs first, then the row cells. The zero of c1
      // for drugB gives no edge, which leaves three.
      using (Window w = BuildFromFile("inputRawData", "btnChooseFileRaw", "inputRawDataUpload", raw, "rawBipartite", "1"))
      {
        ChemGraph g = w.Graph;
        Assert.Equal(new[] { "drugA", "drugB", "c1", "c2" }, Enumerable.Range(0, 4).Select(i => g.getVertex(i).Label));
        Assert.Equal(3, g.NumEdges);
        Assert.Equal(0.9, W(g, "c1", "drugA"));
        Assert.Equal(0.3, W(g, "c2", "drugA"));
        Assert.Equal(0.7, W(g, "c2", "drugB"));
      }
    }

    [Fact]
    public void AdjacencyMatrix_PickFileAndBuild()
    {
      // The header names four vertices but only three rows follow. With threshold 0.4: A-B 0.8,
      // A-D 0.5, B-C 0.5, B-D 0.6 and C-D 0.9 pass and A-C 0.3 fails, giving 5 edges; the diagonal
      // 1s add none.
      string m = "A\tB\tC\tD\nA\t1\t0.8\t0.3\t0.5\nB\t0.8\t1\t0.5\t0.6\nC\t0.3\t0.5\t1\t0.9\n";
      using (Window w = BuildFromFile("inputCorrelationMatrix", "btnChooseFileAdjacency", "inputCorrelationMatrixUpload", m, "tbRelevanceThreshold", "0.4"))
      {
        ChemGraph g = w.Graph;
        Assert.Equal(5, g.NumEdges);
        Assert.Equal(0.8, W(g, "A", "B"));
        Assert.True(double.IsNaN(W(g, "A", "C")));
        Assert.Equal(0.9, W(g, "C", "D"));
        Assert.True(g.getVertex("A").hasComponentInfo);
      }
    }

    [Fact]
    public void Pajek_PickFileAndBuild()
    {
      string p = "*Vertices 4\n1 \"1A01\"\n2 \"gene A\"\n3 \"g3\"\n4 \"g4\"\n*Edges\n1 2\n2 3\n3 4\n";
      // The label "gene A" loses its space, a name shaped like 1A01 marks a chemical, and edges
      // with no weight get weight 1.
      using (Window w = BuildFromFile("inputFile", "btnChooseFilePajek", "inputFileUpload", p))
      {
        ChemGraph g = w.Graph;
        Assert.Equal("geneA", g.getVertex(2).Label);
        Assert.True(g.getVertex(1).isChemical);
        Assert.False(g.getVertex(2).isChemical);
        Assert.Equal(3, g.NumEdges);
        Assert.Equal(1.0, W(g, "g3", "g4"));
      }
    }

    [Fact]
    public void NodeNodeWeight_PickFileAndBuild()
    {
      // The expected results: B-C has no weight and gets 1, C-D with weight 0 gives no edge, and
      // the repeated A-B keeps its first weight 2.5. That leaves A-B, B-C and D-A, and D is still
      // a vertex, in order of first appearance.
      using (Window w = BuildFromFile("inputNodeEdges", "btnChooseFileNodeNodeWeight", "inputNodeEdgesUpload", "A\tB\t2.5\nB\tC\nC\tD\t0\nA\tB\t7\nD\tA\t1\n"))
      {
        ChemGraph g = w.Graph;
        Assert.Equal(new[] { "A", "B", "C", "D" }, Enumerable.Range(0, 4).Select(i => g.getVertex(i).Label));
        Assert.Equal(2.5, W(g, "A", "B"));
        Assert.Equal(1.0, W(g, "B", "C"));
        Assert.True(double.IsNaN(W(g, "C", "D")));
        Assert.Equal(3, g.NumEdges);
      }
    }

    [Fact]
    public void CommandLineFile_OpensTheDisplay()
    {
      // The path passed as a program argument opens the display at once; the header row
      // source/target/weight adds no vertex, so Net's seven vertices remain.
      using (Window w = new Window(Temp("source\ttarget\tweight\n" + Net)))
      {
        ChemGraph g = w.Graph;
        Assert.Null(g.getVertex("source"));
        Assert.Equal(7, g.NumVertices);
        Assert.True(g.options.doDijkstra && g.options.doClusterCoeff);
        Assert.True(w.Get(() => w.C<Panel>("pnlMain").Visible));
        Assert.False(w.Get(() => w.C<RadioButton>("rbDisplayPCA").Visible));
        Assert.Equal(g.SelectedVertex.Label, w.Get(() => w.C<Label>("vName").Text));
      }
    }

    [Theory]
    [InlineData("inputRandomER", "erNumNodes", "12", "erProbability", "1", 12, 66)]
    [InlineData("inputRandomScaleFree", "sfNumNodes", "30", "sfM", "1", 30, -1)]
    [InlineData("inputRandomScaleFreeRewiring", "sfrwT", "40", "sfrwM", "1", -1, -1)]
    [InlineData("inputRandomHierarchical", "hierCS", "3", "hierN", "1", 9, -1)]
    [InlineData("inputRandomSmallWorld", "swN", "20", "swP", "0", 20, 40)]
    public void RandomGraphs(string radio, string f1, string v1, string f2, string v2, int vertices, int edges)
    {
      // Worked counts: ER with 12 nodes and probability 1 is complete, 12 * 11 / 2 = 66 edges; the
      // small world with 20 nodes and rewiring 0 keeps a ring where each vertex has degree 4, 20 *
      // 4 / 2 = 40 edges. A negative expectation skips that check.
      using (Window w = Build(radio, f1, v1, f2, v2))
      {
        ChemGraph g = w.Graph;
        Assert.Empty(w.Messages);
        if (vertices >= 0) Assert.Equal(vertices, g.NumVertices); else Assert.True(g.NumVertices >= 3);
        if (edges >= 0) Assert.Equal(edges, g.NumEdges);
        if (radio == "inputRandomSmallWorld")
          Assert.All(g.Vertices.Values.Cast<Vertex>(), v => Assert.Equal(4, v.ConnectedTo.Count));
        Assert.True(w.Get(() => w.C<Panel>("pnlMain").Visible));
      }
    }

    [Fact]
    public void NModeProjection()
    {
      // Chemical vertices (names like 1A01) share the cellular vertex X and Y: each pair gets an
      // edge of weight 1*1 + 1*1 = 2 when two shared neighbours are required.
      // Z, of a third mode, shares X and Y with the chemicals but is no chemical.
      string p = "*Vertices 7\n1 \"1A01\"\n2 \"2B02\"\n3 \"3C03\"\n4 \"4D04\"\n5 \"X\"\n6 \"Y\"\n7 \"Z\"\n*Edges\n1 5\n2 5\n3 5\n4 5\n1 6\n2 6\n3 6\n4 6\n7 5\n7 6\n";
      // The projection keeps only the four chemicals, since all are asked to be joined only
      // through shared neighbours.
      using (Window w = BuildFromFile("inputFile", "btnChooseFilePajek", "inputFileUpload", p, "chemchem", "1"))
      {
        Assert.Empty(w.Messages);
        ChemGraph g = w.Graph;
        Assert.Equal(4, g.NumVertices);
        Assert.Equal(2.0, W(g, "1A01", "4D04"));
        Assert.True(g.getVertex("1A01").hasComponentInfo);
      }
    }

    [Fact]
    public void SelectVertex_FromLists_Views_AndPlots()
    {
      using (Window w = NetWindow())
      {
        // C's weighted degree is B-C 2 + C-D 1 + A-C 3 = 6; of its neighbours A, B and D only A-B
        // is joined, so C(k) = 1 of 3 pairs.
        Select(w, "C");
        Assert.Equal("C", w.Get(() => w.C<Label>("vName").Text));
        Assert.Equal("Degree: 6", w.Get(() => w.C<Label>("vDegree").Text));
        Assert.Equal("C(k): " + (1.0 / 3.0), w.Get(() => w.C<Label>("vCC").Text));
        Assert.NotNull(w.Get(() => w.C<PictureBox>("adjacencyEigenvalues").Image));
        Assert.NotNull(w.Get(() => w.C<PictureBox>("normLapSpec").Image));

        // the neighbour list: its first row is a neighbour of C
        w.Do(() => w.C<ListBox>("edgesLB").SelectedIndex = 1);
        Assert.Contains(w.Graph.SelectedVertex, w.Graph.getVertex("C").ConnectedTo.Cast<Vertex>());

        // a click on a vertex in the main view, the C(k) plot, the path-length plot and an eigenvector plot
        Vertex e = w.Graph.getVertex("E");
        // Clicking at E's drawn position must select a vertex within 4 pixels of that point.
        w.Mouse("Image_Clicked", "graphDisplay", e.X, e.Y);
        Assert.True(Math.Abs(w.Graph.SelectedVertex.X - e.X) <= 4 && Math.Abs(w.Graph.SelectedVertex.Y - e.Y) <= 4);
        Select(w, "A");
        ConnectedComponent cc = w.Graph.SelectedVertex.ConnectedComponent;
        // k, the weighted degree, places a vertex alike in the path-length and the C(k) plots
        Assert.All(cc.Vertices.Values.Cast<Vertex>(), v => Assert.Equal(v.xCC, v.xAverageDistance, 9));
        // the largest IVP is drawn at the top
        Bitmap ivp = (Bitmap)w.Get(() => w.C<PictureBox>("adjIVP").Image);
        // Index of the eigenvalue with the largest IVP; its dot sits at 34 plus the eigenvalue's
        // place between the smallest and largest, times the plot width less 60, at y = 30.
        int top = Enumerable.Range(0, 5).OrderBy(i => cc.adjIVP[i]).Last();
        Assert.True(Dot(ivp, 34 + (cc.adjEigens[top] - cc.adjEigens[0]) / (cc.adjEigens[4] - cc.adjEigens[0]) * (ivp.Width - 60), 30));
        // P(k), 5 buckets over k = 2..6: the last holds C, of maximal degree 6
        Bitmap pk = (Bitmap)w.Get(() => w.C<PictureBox>("graphDegreeDistribution").Image);
        // Weighted degrees are A 5, B 3, C 6, D 2, E 2, so k runs 2 to 6. C alone falls in the
        // fifth bucket, P = 1/5, and its dot sits at the bucket centre, 0.8 of the plot height
        // below the top margin.
        Assert.True(Dot(pk, (int)(4.5 * ((pk.Width - 60) / 5)) + 30, 30 + 0.8 * (pk.Height - 60)));
        Vertex d = w.Graph.getVertex("D");
        // The offset of 2 pixels tests that a click near a point, not only on it, changes the
        // selection away from A.
        w.Mouse("PathLength_Clicked", "graphPathLength", d.xAverageDistance + 2, d.yAverageDistance + 2);
        Assert.NotEqual("A", w.Graph.SelectedVertex.Label);
        Select(w, "A");
        w.Mouse("eigenGraph_Clicked", "adjacencyEigenvectorZero", d.AdjacencyEigenInformation.x[0] + 1, d.AdjacencyEigenInformation.y[0] + 4);
        Assert.NotEqual("A", w.Graph.SelectedVertex.Label);
        Select(w, "A");
        w.Mouse("ClusterCoefficient_Clicked", "graphClusterCoefficient", d.xCC + 2, d.yCC + 2);
        Assert.NotEqual("A", w.Graph.SelectedVertex.Label);

        // eigenvector components are at most 1, one of B's is printed with an exponent
        Select(w, "B");
        // Four shown components per spectrum on labels vAdjE0..3, vLapE0..3 and vNormLapE0..3.
        foreach (string m in new[] { "vAdjE", "vLapE", "vNormLapE" })
          for (int k = 0; k < 4; k++)
            Assert.InRange(Math.Abs(double.Parse(w.Get(() => w.C<Label>(m + k).Text))), 0, 1);

        // a vertex of a component too small for spectra: nothing to export
        Select(w, "X");
        Assert.True(w.Get(() => w.C<Panel>("pnlShowComponent").Visible));
        Assert.False(w.Get(() => w.C<RadioButton>("rbDisplayLaplacian").Visible));
        Assert.False(w.Get(() => w.C<Button>("btnTextOutput").Enabled));
      }
    }

    [Fact]
    public void Zoom_AndResetDisplay()
    {
      using (Window w = NetWindow())
      {
        Vertex b = w.Graph.getVertex("B"), c = w.Graph.getVertex("C");
        double cx = c.X, cy = c.Y;
        w.Set("rbZoom", "Checked", true);
        Assert.False(w.Get(() => w.C<RadioButton>("rbSelectNode").Checked));
        w.Set("ddlZoomFactor", "Value", 3m);
        Assert.Equal(1m, w.Get(() => w.C<NumericUpDown>("ddlZoomFactor").Increment));
        // The click point is B's x rounded, so after a zoom of 3 B lies 3 times its rounding error
        // from the centre, while C keeps 3 times its full offset.
        int ex = (int)Math.Round(b.X);
        double bx = b.X;
        w.Mouse("Image_Clicked", "graphDisplay", ex, b.Y);
        // the clicked point goes to the centre (the box is 600 px scaled to the screen's font size),
        // distances from it grow 3 times
        double mid = w.Graph.mainDisplayWidth / 2.0;
        Assert.Equal(mid + 3 * (bx - ex), b.X, 9);
        Assert.Equal(mid + 3 * (cx - ex), c.X, 9);
        w.Click("btnResetDisplay");
        // Reset must restore the exact layout coordinates, not an approximation.
        Assert.Equal(cx, c.X);
        Assert.Equal(cy, c.Y);
      }
    }

    [Fact]
    public void SwitchViews_AndShowEdges()
    {
      // correlations of the PCA scores above 0.5 join p0 p2 p3 p6 and p1 p4 p5 p7
      string raw = "id\tx\ty\tz\np0\t7\t2\t1\np1\t5\t7\t8\np2\t3\t3\t5\np3\t7\t7\t4\np4\t0\t5\t6\np5\t5\t9\t7\np6\t4\t6\t0\np7\t3\t3\t3\n";
      // With PCA left on, the vertex positions come from the scores, and the threshold splits the
      // eight rows into two components.
      using (Window w = BuildFromFile("inputRawData", "btnChooseFileRaw", "inputRawDataUpload", raw, "rawCorrelate", "1", "tbRelevanceThresholdRawData", "0.5"))
      {
        Assert.True(w.Graph.pcaCalculated);
        Assert.Equal(2, w.Graph.NumComponents);
        // each vertex is placed by its own row of scores
        Assert.Equal(8, w.Graph.Vertices.Values.Cast<Vertex>().Select(v => Tuple.Create(v.XPca, v.YPca)).Distinct().Count());
        Assert.True(w.Get(() => w.C<RadioButton>("rbDisplayPCA").Visible));
        Assert.False(w.Get(() => w.C<Button>("btnExportVRML").Enabled));
        foreach (var view in new[] { Tuple.Create("rbDisplayLaplacian", "laplacianDisplay", displayType.LaplacianLLE),
                                     Tuple.Create("rbDisplayPCA", "pcaDisplay", displayType.PCA),
                                     Tuple.Create("rbDisplayMain", "graphDisplay", displayType.Normal) })
        {
          w.Set(view.Item1, "Checked", true);
          Assert.Equal(view.Item3, w.Graph.DisplayType);
          Assert.True(w.Get(() => w.C<PictureBox>(view.Item2).Visible));
          // Exactly one of the three picture boxes is visible for each view.
          Assert.Equal(1, new[] { "graphDisplay", "laplacianDisplay", "pcaDisplay" }.Count(n => w.Get(() => w.C<PictureBox>(n).Visible)));
          Assert.Equal(view.Item3 != displayType.Normal, w.Get(() => w.C<Button>("btnExportVRML").Enabled));
          Bitmap img = (Bitmap)w.Get(() => w.C<PictureBox>(view.Item2).Image);
          Vertex s = w.Graph.SelectedVertex;
          double x = view.Item3 == displayType.Normal ? s.X : view.Item3 == displayType.PCA ? s.XPca : s.XLap;
          double y = view.Item3 == displayType.Normal ? s.Y : view.Item3 == displayType.PCA ? s.YPca : s.YLap;
          // The pixel at the selected vertex's coordinates in the active view must be the
          // selection colour 255, 51, 0.
          Assert.Equal(Color.FromArgb(255, 51, 0).ToArgb(), img.GetPixel((int)x, (int)y).ToArgb());
        }
        int all = Ink(w.Get(() => w.C<PictureBox>("graphDisplay").Image));
        w.Set("cbDrawOtherEdges", "Checked", false);
        Assert.False(w.Graph.drawOtherEdges);
        int connectedOnly = Ink(w.Get(() => w.C<PictureBox>("graphDisplay").Image));
        w.Set("cbDrawConnectedEdges", "Checked", false);
        int none = Ink(w.Get(() => w.C<PictureBox>("graphDisplay").Image));
        // Turning off the other edges and then the connected edges must each remove drawn pixels.
        Assert.True(all > connectedOnly && connectedOnly > none);
      }
    }

    [Fact]
    public void SortEigenvectorPlots_ByDegreeAndByValue()
    {
      using (Window w = NetWindow())
      {
        Select(w, "A");
        ConnectedComponent cc = w.Graph.SelectedVertex.ConnectedComponent;
        Vertex[] vs = cc.Vertices.Values.Cast<Vertex>().ToArray();
        w.Set("rbLapE1Degree", "Checked", true);
        Assert.Equal("degree", w.Get(() => w.C<PictureBox>("laplacianEigenvectorOne").Tag));
        // With degrees A 5, B 3, C 6, D 2, E 2, degree mode places B at 32 + (3 - 2) / (6 - 2) *
        // span = 32 + 0.25 span.
        double dmin = vs.Min(v => v.Degree), dmax = vs.Max(v => v.Degree), span = w.Get(() => w.C<PictureBox>("laplacianEigenvectorOne").Width) - 60;
        foreach (Vertex v in vs)
          Assert.Equal(32 + (v.Degree - dmin) / (dmax - dmin) * span, v.LaplacianEigenInformation.x[1], 6);
        w.Set("rbLapE1Eigenvector", "Checked", true);
        // Value mode places the vertex of rank i at 32 + i / 5 * span, so the last of the five
        // sits at 0.8 span.
        Vertex[] byValue = vs.OrderBy(v => v.getLaplacianEigenvectorEntry(1)).ToArray();
        for (int i = 0; i < byValue.Length; i++)
          Assert.Equal(32 + i / 5.0 * span, byValue[i].LaplacianEigenInformation.x[1], 6);
      }
    }

    [Fact]
    public void CollapseNodes()
    {
      using (Window w = NetWindow())
      {
        w.Click("btnCollapsePanel");
        Assert.True(w.Get(() => w.C<Panel>("pnlCollapseNodes").Visible));
        // The first click has no label entered and must only show the prompt.
        w.Click("btnCollapse");
        Assert.Equal("Please enter a label for the parent node.", w.Messages.Last());
        w.Do(() =>
        {
          ListBox lb = w.C<ListBox>("collapseLB");
          lb.ClearSelected();
          for (int i = 0; i < lb.Items.Count; i++)
            if (((ListItem)lb.Items[i]).Item == "A" || ((ListItem)lb.Items[i]).Item == "C") lb.SetSelected(i, true);
          w.C<TextBox>("tbCollapseLabel").Text = "AC";
        });
        w.Click("btnCollapse");
        ChemGraph g = w.Graph;
        Vertex ac = g.getVertex("AC");
        // The merged vertex takes ID 7, the next after IDs 0 to 6.
        Assert.Equal(7, ac.ID);
        Assert.Null(g.getVertex("A"));
        Assert.Equal(3.0, W(g, "AC", "AC"));      // A-C becomes a loop
        Assert.Equal(3.0, W(g, "AC", "B"));       // A-B 1 + B-C 2
        Assert.Equal(ac, g.SelectedVertex);
        Assert.False(w.Get(() => w.C<Panel>("pnlCollapseNodes").Visible));
        Assert.True(ac.hasComponentInfo);
        // AC's neighbours apart from itself are B, D and E, and only D-E is joined, so 1 of 3
        // pairs.
        Assert.Equal(1.0 / 3, ac.ClusterCoeff, 12);   // the loop is no neighbour: of B, D, E only D-E are joined
        // Reset Display returns to the layout made after the collapse
        Func<double[]> at = () => g.Vertices.Values.Cast<Vertex>().SelectMany(v => new[] { v.X, v.Y, v.XLap, v.YLap }).ToArray();
        double[] laidOut = at();
        w.Click("btnResetDisplay");
        w.Set("rbDisplayLaplacian", "Checked", true);
        w.Click("btnResetDisplay");
        // Resetting both the main and the Laplacian view must give back the same coordinates the
        // collapse produced.
        Assert.Equal(laidOut, at());

        // a collapse that leaves fewer than 4 vertices in the component
        w.Click("btnCollapsePanel");
        w.Do(() =>
        {
          ListBox lb = w.C<ListBox>("collapseLB");
          lb.ClearSelected();
          for (int i = 0; i < lb.Items.Count; i++)
            if (((ListItem)lb.Items[i]).Item == "D" || ((ListItem)lb.Items[i]).Item == "E") lb.SetSelected(i, true);
          w.C<TextBox>("tbCollapseLabel").Text = "DE";
        });
        // Merging D and E leaves AC, B and DE, three vertices in the component.
        w.Click("btnCollapse");
        Assert.Equal(3, g.getVertex("DE").ConnectedComponent.NumVertices);
        Assert.Equal("DE", w.Get(() => w.C<Label>("vName").Text));

        w.Click("btnCollapsePanel");
        w.Click("btnCancelCollapse");
        Assert.True(w.Get(() => w.C<Panel>("pnlMain").Visible));
      }
    }

    [Fact]
    public void ExportVRML_OfTheLaplacianEmbedding()
    {
      using (Window w = NetWindow())
      {
        Select(w, "B");
        w.Set("rbDisplayLaplacian", "Checked", true);
        string path = Temp(null);
        w.Files.Enqueue(path);
        // a locale with a decimal comma (it flows with the click to the window's thread): VRML numbers keep their point
        System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // German formatting uses a decimal comma; the file must still write points in pTranslation
        // and pColor lines.
        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        w.Click("btnExportVRML");
        Thread.CurrentThread.CurrentCulture = culture;
        Assert.Equal("VRML export complete.", w.Messages.Last());
        string wrl = File.ReadAllText(path);
        Assert.StartsWith("#VRML V2.0 utf8", wrl);
        // One MyPoint per vertex of the five-vertex component, and the selected B is coloured 1 0
        // 0.
        Assert.Equal(5, wrl.Split(new[] { "MyPoint {" }, StringSplitOptions.None).Length - 1);
        Assert.Contains("pString \"B\"\n\tpColor 1 0 0", wrl.Replace("\r", ""));
        Assert.All(wrl.Split('\n').Where(l => l.Contains("pTranslation") || l.Contains("pColor")), l => Assert.DoesNotContain(",", l));
        // The form must be enabled again once the export has finished.
        Assert.True(w.Get(() => w.Form.Enabled));

        // a vertex without spectra brings back the main view, which has no VRML export
        Select(w, "X");
        Assert.True(w.Get(() => w.C<RadioButton>("rbDisplayMain").Checked));
        Assert.False(w.Get(() => w.C<Button>("btnExportVRML").Enabled));
      }
      // a PCA of two variables has no third score to export
      using (Window w = BuildFromFile("inputRawData", "btnChooseFileRaw", "inputRawDataUpload", "id\tx\ty\np0\t1\t2\np1\t2\t1\np2\t3\t5\np3\t4\t3\n", "rawCorrelate", "1", "tbRelevanceThresholdRawData", "0"))
      {
        // With two variables the PCA view exists but the button stays off.
        w.Set("rbDisplayPCA", "Checked", true);
        Assert.Equal(displayType.PCA, w.Graph.DisplayType);
        Assert.False(w.Get(() => w.C<Button>("btnExportVRML").Enabled));
      }
    }

    static string[][] Export(Window w, string button)
    {
      // The path is queued before the click, so the save dialog opened by the button takes it.
      string path = Temp(null);
      w.Files.Enqueue(path);
      w.Click(button);
      Assert.Equal("File export complete.", w.Messages.Last());
      return File.ReadAllLines(path).Select(l => l.Split('\t')).ToArray();
    }

    // The component A..E of Net, in ID order A B C D E: A-B 1, B-C 2, C-D 1, D-E 1, E-A 1, A-C 3.
    static readonly double[,] Adj = { { 0, 1, 3, 0, 1 }, { 1, 0, 2, 0, 0 }, { 3, 2, 0, 1, 0 }, { 0, 0, 1, 0, 1 }, { 1, 0, 0, 1, 0 } };

    [Fact]
    public void ExportPanel_AndMatrixExports()
    {
      // The expected matrices: the Laplacian diagonal holds weighted degrees, e.g. A = 1 + 3 + 1 =
      // 5; normalized off-diagonal entries are -1/sqrt(di dj) for any edge, whatever its weight,
      // e.g. A-C = -1/sqrt(5 * 6), about -0.183.
      using (Window w = NetWindow())
      {
        Select(w, "A");
        w.Click("btnTextOutput");
        Assert.True(w.Get(() => w.C<Panel>("pnlExport").Visible));
        string[][] a = Export(w, "btnExportAdjacency"), l = Export(w, "btnExportLaplacian"), n = Export(w, "btnExportNormLaplacian");
        Assert.Equal(new[] { "", "'A'", "'B'", "'C'", "'D'", "'E'" }, a[0]);
        double[] deg = Enumerable.Range(0, 5).Select(i => Enumerable.Range(0, 5).Sum(j => Adj[i, j])).ToArray();
        for (int i = 0; i < 5; i++)
          for (int j = 0; j < 5; j++)
          {
            Assert.Equal(Adj[i, j], double.Parse(a[i + 1][j + 1]));
            Assert.Equal(i == j ? deg[i] : -Adj[i, j], double.Parse(l[i + 1][j + 1]));
            Assert.Equal(i == j ? 1 : Adj[i, j] == 0 ? 0 : -1 / Math.Sqrt(deg[i] * deg[j]), double.Parse(n[i + 1][j + 1]), 12);
          }
        w.Click("btnExportDone");
        Assert.True(w.Get(() => w.C<Panel>("pnlMain").Visible));
      }
    }

    [Fact]
    public void EigenInformationExports()
    {
      // A path of four: adjacency 2cos(k*pi/5), Laplacian 2-2cos(k*pi/4), normalized 1-cos(k*pi/3).
      using (Window w = BuildFromFile("inputNodeEdges", "btnChooseFileNodeNodeWeight", "inputNodeEdgesUpload", "P\tQ\nQ\tR\nR\tS\n"))
      {
        // For the unweighted path P-Q-R-S: adjacency about ±1.618 and ±0.618, Laplacian 0, 0.586,
        // 2 and 3.414, normalized 0, 0.5, 1.5 and 2.
        var cases = new[] { Tuple.Create("btnExportAdjacencyEigenInformation", "outAdj", (Func<int, double>)(k => 2 * Math.Cos((k + 1) * Math.PI / 5))),
                            Tuple.Create("btnExportLaplacianEigenInformation", "outLap", (Func<int, double>)(k => 2 - 2 * Math.Cos(k * Math.PI / 4))),
                            Tuple.Create("btnExportNormalizedLaplacianEigenInformation", "outNormLap", (Func<int, double>)(k => 1 - Math.Cos(k * Math.PI / 3))) };
        foreach (var c in cases)
        {
          w.Do(() => { foreach (string o in new[] { "IVP", "Spec", "Eigenvector" }) w.C<CheckBox>(c.Item2 + o).Checked = true; });
          string[][] rows = Export(w, c.Item1);
          Assert.Equal(new[] { "Eigenvalue", "IVP", "lambda/Sqrt(Np(1-p))", "pSqrt(Np(1-p))", "VecComponent0(P)", "VecComponent1(Q)", "VecComponent2(R)", "VecComponent3(S)" }, rows[0]);
          // Each row must list its eigenvalue in ascending order, and the expected values are
          // sorted to match.
          double[] expected = Enumerable.Range(0, 4).Select(c.Item3).OrderBy(x => x).ToArray();
          for (int k = 0; k < 4; k++)
          {
            double[] r = rows[k + 1].Select(double.Parse).ToArray();
            Assert.Equal(expected[k], r[0], 9);
            // Row columns: 0 eigenvalue, 1 IVP, 2 and 3 the scaled values, then the four
            // eigenvector components, which must have unit length.
            Assert.Equal(r.Skip(4).Sum(x => Math.Pow(x, 4)), r[1], 9);           // IVP of the written eigenvector
            Assert.Equal(1.0, r.Skip(4).Sum(x => x * x), 9);
          }
        }
      }
    }

    [Fact]
    public void NodeInformation_AndNodeNodeWeightExports()
    {
      using (Window w = NetWindow())
      {
        Select(w, "B");
        w.Do(() => { foreach (string o in new[] { "ID", "Degree", "CK", "AvgDist", "MaxDist", "AdjEig" }) w.C<CheckBox>("outNode" + o).Checked = true; });
        string[][] rows = Export(w, "btnExportNodeInformation");
        Assert.Equal(new[] { "Label", "ID", "Degree", "ClusterCoeff", "AvgDist", "MaxDist", "AdjEigVec0", "AdjEigVec1", "AdjEigVec2", "AdjEigVec3" }, rows[0].Take(10));
        string[] b = rows.First(r => r[0] == "'B'");
        // B has ID 1 and weighted degree A-B 1 + B-C 2 = 3.
        Assert.Equal(new[] { "1", "3" }, b.Skip(1).Take(2));
        Assert.Equal(1.0, double.Parse(b[3]));          // B's neighbours A and C are joined

        // The weighted edge list is asserted to have six rows, one of them A C 3.
        string[][] edges = Export(w, "btnExportNodeNodeWeight");
        Assert.Equal(6, edges.Length);
        Assert.Contains(new[] { "A", "C", "3" }, edges);
      }
    }

    [Fact]
    public void ReturnToStart()
    {
      using (Window w = NetWindow())
      {
        Select(w, "A");
        w.Set("rbDisplayLaplacian", "Checked", true);
        // The confirm box is answered Yes by Answer, so the graph is dropped and step one is
        // shown.
        w.Click("btnReturnToStart");
        Assert.Equal("Are you sure you want to return to the first screen?", w.Messages.Last());
        Assert.Null(w.Graph);
        Assert.True(w.Get(() => w.C<Panel>("pnlStepOne").Visible));
        Assert.False(w.Get(() => w.C<Panel>("pnlMain").Visible));
        // the next graph opens on the main view
        w.Set("inputRandomER", "Checked", true);
        w.Click("btnNextStep1");
        w.Click("btnSubmit");
        // The Laplacian view chosen before the return must not carry over to the next graph.
        Assert.True(w.Get(() => w.C<PictureBox>("graphDisplay").Visible && !w.C<PictureBox>("laplacianDisplay").Visible));
      }
    }

    // A harmless mistake per input format, and what the window says about it.
    [Theory]
    [InlineData("inputRawData", "btnChooseFileRaw", "inputRawDataUpload", "a\tb\tc\td\ng1\t1\t2\ng2\t3\t4\n", "cbTransposeEigenmap", "Number of columns in header row does not match first data row.")]
    [InlineData("inputFile", "btnChooseFilePajek", "inputFileUpload", "*Nodes 2\n1 \"a\"\n2 \"b\"\n*Edges\n1 2\n", "", "Couldn't parse out '*Vertices'.")]
    [InlineData("inputNodeEdges", "btnChooseFileNodeNodeWeight", "inputNodeEdgesUpload", "A\tB\tone\n", "", "Error processing input file.")]
    [InlineData("inputCorrelationMatrix", "btnChooseFileAdjacency", "inputCorrelationMatrixUpload", "A\tB\nA\t1\n", "", null)]
    public void InputMistakes_AreReported(string radio, string browse, string box, string content, string tick, string message)
    {
      // An empty tick means no extra field is set. The raw file names four columns but its rows
      // have three, the Pajek file uses *Nodes, and the node list has a weight that is no number.
      using (Window w = tick == "" ? BuildFromFile(radio, browse, box, content) : BuildFromFile(radio, browse, box, content, tick, "1"))
      {
        if (message == null)
          Assert.Empty(w.Messages);      // the adjacency reader returns no graph and says nothing
        else
        {
          Assert.StartsWith("Error processing input file.  Make sure the file you uploaded is in the correct format.", w.Messages.Single());
          Assert.Contains(message, w.Messages.Single());
        }
        Assert.Null(w.Graph);
        Assert.True(w.Get(() => w.C<Panel>("pnlStepOne").Visible));
      }
    }
  }
}
