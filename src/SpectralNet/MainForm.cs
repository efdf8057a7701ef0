/*
 * A Windows Forms window that owns a graph object, a fixed set of drawing pens and brushes, and
 * the controls for choosing input, running steps, showing plots and exporting results. The
 * constructor builds the controls, hides the main progress bar and attaches mouse-down handlers to
 * the plot picture boxes. It then optionally jumps straight to the display screen for a path given
 * on the command line. That jump comes last, so the handlers are already attached when it runs.
 * Dispose releases the control container and the seventeen pens and brushes, but only when called
 * with disposing true, and then always defers to the base form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SpectralNet
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Protected, so derived forms can read and replace it. Nothing in the constructor assigns
		/// it, so it stays null until other form code sets it, and any drawing or export code that
		/// uses it must expect that.
		/// </summary>
		protected ChemGraph graph;

        #region pen declarations
        /// <summary>
        /// Each pen is created once per form instance and reused for every paint, and Dispose
        /// releases all of them. Widths are in GDI+ units, which are pixels for an ordinary screen
        /// Graphics: 1 for most pens, 2 for bigBlackPen and orangePen.
        /// </summary>
        Pen whitePen = new Pen (Color.White, 1);
        Pen grayPen = new Pen (Color.Gray, 1);
        Pen blackPen = new Pen (Color.Black, 1);
        /// <summary>
        /// The same color as blackPen at twice the width. Code that needs a heavier black stroke
        /// picks this field rather than changing blackPen, which other drawing shares.
        /// </summary>
        Pen bigBlackPen = new Pen (Color.Black, 2);
        Pen dgPen = new Pen (Color.DarkGray, 1);
        Pen pinkPen = new Pen (Color.Pink, 1);
        /// <summary>
        /// The only orange pen, and one of only two pens at width 2. Its color matches orangeBrush,
        /// so a filled shape outlined with it shows no visible border color change.
        /// </summary>
        Pen orangePen = new Pen (Color.Orange, 2);
        /// <summary>
        /// Uses the named Color.Red, which is not the same color as redBrush below. Swapping one
        /// for the other changes the shade drawn.
        /// </summary>
        Pen redPen = new Pen (Color.Red, 1);
        #endregion
        #region brush declarations
        /// <summary>
        /// Solid single-color fills, held for the form's lifetime like the pens and released with
        /// them in Dispose. Allocating brushes during each paint would instead create and drop a
        /// GDI+ object per draw.
        /// </summary>
        Brush whiteBrush = new SolidBrush (Color.White);
        Brush grayBrush = new SolidBrush (Color.Gray);
        /// <summary>
        /// The three-argument FromArgb takes red, green and blue components from 0 to 255 with full
        /// opacity. The result is therefore a custom shade, not the named Color.Red used by redPen.
        /// </summary>
        Brush redBrush = new SolidBrush (Color.FromArgb (255, 51, 0));
        Brush greenBrush = new SolidBrush (Color.Green);
        Brush blackBrush = new SolidBrush (Color.Black);
        Brush orangeBrush = new SolidBrush (Color.Orange);
        Brush pinkBrush = new SolidBrush (Color.Pink);
        Brush darkGreenBrush = new SolidBrush (Color.DarkGreen);
        /// <summary>
        /// Also built from red, green and blue components with alpha fixed at 255. Changing the
        /// numbers here changes every fill that uses blueBrush.
        /// </summary>
        Brush blueBrush = new SolidBrush (Color.FromArgb (0, 51, 153));
        #endregion

        #region Windows Form Designer

        /// <summary>
        /// These control fields have no initializer, so each is null until something assigns it.
        /// The constructor calls InitializeComponent before it touches any of them; moving a
        /// control access above that call would throw a NullReferenceException.
        /// </summary>
        private System.Windows.Forms.Label lblWelcome;
		private System.Windows.Forms.Label lblChooseInput;
		private System.Windows.Forms.TextBox inputRawDataUpload;
		private System.Windows.Forms.Button btnChooseFileRaw;
		private System.Windows.Forms.OpenFileDialog openFileRaw;
		private System.Windows.Forms.RadioButton rawCorrelate;
		private System.Windows.Forms.CheckBox cbTransposeRawData;
		private System.Windows.Forms.TextBox tbRelevanceThresholdRawData;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox cbNearestNeighborsRawData;
		private System.Windows.Forms.TextBox tbNearestNeighborsRawData;
		private System.Windows.Forms.CheckBox cbPCARawData;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton rbEigenmap;
		private System.Windows.Forms.CheckBox cbTransposeEigenmap;
		private System.Windows.Forms.TextBox tbKEigenmap;
		private System.Windows.Forms.Label lblKNearest;
		private System.Windows.Forms.TextBox tbTEigenmap;
		private System.Windows.Forms.CheckBox cbPCAEigenmap;
		private System.Windows.Forms.RadioButton rawBipartite;
		private System.Windows.Forms.TextBox tbRelevanceThresholdRawDataBipartite;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnChooseFileAdjacency;
		private System.Windows.Forms.TextBox inputCorrelationMatrixUpload;
		private System.Windows.Forms.OpenFileDialog openFileAdjacency;
		private System.Windows.Forms.TextBox tbRelevanceThreshold;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox cbSquareAdjacencyMatrix;
		private System.Windows.Forms.RadioButton inputRawData;
		private System.Windows.Forms.RadioButton inputCorrelationMatrix;
		private System.Windows.Forms.RadioButton inputFile;
		private System.Windows.Forms.Button btnChooseFilePajek;
		private System.Windows.Forms.Button btnChooseFileNodeNodeWeight;
		private System.Windows.Forms.TextBox inputNodeEdgesUpload;
		private System.Windows.Forms.RadioButton inputNodeEdges;
		private System.Windows.Forms.OpenFileDialog openFilePajek;
		private System.Windows.Forms.OpenFileDialog openFileNodeNodeWeight;
		private System.Windows.Forms.TextBox inputFileUpload;
		private System.Windows.Forms.Panel pnlStepOne;
		private System.Windows.Forms.RadioButton inputRandomER;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox erNumNodes;
		private System.Windows.Forms.TextBox erProbability;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox sfNumNodes;
		private System.Windows.Forms.RadioButton inputRandomScaleFree;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox sfM;
		private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox sfrwT;
		private System.Windows.Forms.RadioButton inputRandomScaleFreeRewiring;
		private System.Windows.Forms.TextBox sfrwM;
        private System.Windows.Forms.TextBox sfrwNewEdges;
		private System.Windows.Forms.TextBox sfrwRewire;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox hierCS;
		private System.Windows.Forms.RadioButton inputRandomHierarchical;
		private System.Windows.Forms.TextBox hierN;
		private System.Windows.Forms.TextBox swP;
		private System.Windows.Forms.TextBox swK;
		private System.Windows.Forms.RadioButton inputRandomSmallWorld;
		private System.Windows.Forms.TextBox swN;
		private System.Windows.Forms.Button btnNextStep1;
		private System.Windows.Forms.Panel pnlStepTwo;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.CheckBox doFR;
		private System.Windows.Forms.CheckBox cbDoDijkstra;
		private System.Windows.Forms.CheckBox cbDoClusterCoefficient;
		private System.Windows.Forms.CheckBox chemchem;
		private System.Windows.Forms.NumericUpDown numSimilarities;
		private System.Windows.Forms.TextBox chemRegex;
		private System.Windows.Forms.Button btnSubmit;
		/// <summary>
		/// Hidden by the constructor right after the controls are built. Anything that wants it
		/// shown has to set Visible back to true itself.
		/// </summary>
		private System.Windows.Forms.ProgressBar pbMain;
		private System.Windows.Forms.Panel pnlMain;
		/// <summary>
		/// Shares the Image_Clicked handler with laplacianDisplay and pcaDisplay. The handler's
		/// sender argument is the only way it can tell which of the three boxes was clicked.
		/// </summary>
		private System.Windows.Forms.PictureBox graphDisplay;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.ListBox verticesLB;
		private System.Windows.Forms.ListBox edgesLB;
		private System.Windows.Forms.RadioButton rbDisplayMain;
		private System.Windows.Forms.RadioButton rbDisplayLaplacian;
		private System.Windows.Forms.RadioButton rbDisplayPCA;
		private System.Windows.Forms.RadioButton rbSelectNode;
		private System.Windows.Forms.RadioButton rbZoom;
		/// <summary>
		/// Wired to Image_Clicked together with graphDisplay and pcaDisplay, so a click here
		/// reaches the same handler method.
		/// </summary>
		private System.Windows.Forms.PictureBox laplacianDisplay;
		private System.Windows.Forms.PictureBox pcaDisplay;
		private System.Windows.Forms.Panel pnlOps;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label vName;
		private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btnCollapsePanel;
        private System.Windows.Forms.Button btnTextOutput;
        private System.Windows.Forms.Button btnExportVRML;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel pnlProgress;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox cbDrawConnectedEdges;
        private System.Windows.Forms.CheckBox cbDrawOtherEdges;
        private System.Windows.Forms.NumericUpDown ddlZoomFactor;
        private System.Windows.Forms.Label connInfo;
        private System.Windows.Forms.Label vDegree;
        private System.Windows.Forms.Panel pnlShowComponent;
        private System.Windows.Forms.Label lblShowComponent;
        private System.Windows.Forms.Panel pnlVertexComponentInfo;
        private System.Windows.Forms.Label vCC;
        private System.Windows.Forms.Label vDist;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label vAdjE0;
        private System.Windows.Forms.Label vAdjE1;
        private System.Windows.Forms.Label vAdjE2;
        private System.Windows.Forms.Label vAdjE3;
        private System.Windows.Forms.Label vLapE3;
        private System.Windows.Forms.Label vLapE0;
        private System.Windows.Forms.Label vLapE2;
        private System.Windows.Forms.Label vLapE1;
        private System.Windows.Forms.Label vNormLapE3;
        private System.Windows.Forms.Label vNormLapE0;
        private System.Windows.Forms.Label vNormLapE2;
        private System.Windows.Forms.Label vNormLapE1;
        private System.Windows.Forms.Panel pnlComponent;
        private System.Windows.Forms.Label label38;
        /// <summary>
        /// Unlike the path-length and clustering-coefficient plots, this picture box gets no
        /// mouse-down handler in the constructor. Clicks on it do nothing unless a handler is
        /// attached elsewhere.
        /// </summary>
        private System.Windows.Forms.PictureBox graphDegreeDistribution;
        private System.Windows.Forms.Label label39;
        /// <summary>
        /// Receives ClusterCoefficient_Clicked in the constructor. Renaming or removing this field
        /// means updating that wiring too.
        /// </summary>
        private System.Windows.Forms.PictureBox graphClusterCoefficient;
        private System.Windows.Forms.Label label40;
        /// <summary>
        /// The only control wired to PathLength_Clicked.
        /// </summary>
        private System.Windows.Forms.PictureBox graphPathLength;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        /// <summary>
        /// Of the adjacency picture boxes, only the four eigenvector boxes get a mouse handler. The
        /// eigenvalue box and the adjIVP and adjSpec boxes are display-only as far as the
        /// constructor is concerned.
        /// </summary>
        private System.Windows.Forms.PictureBox adjacencyEigenvalues;
        private System.Windows.Forms.PictureBox adjIVP;
        private System.Windows.Forms.PictureBox adjSpec;
        /// <summary>
        /// The four adjacency eigenvector boxes are declared in the order Zero, Two, One, Three.
        /// Declaration order does not matter, because each one is attached to eigenGraph_Clicked by
        /// name.
        /// </summary>
        private System.Windows.Forms.PictureBox adjacencyEigenvectorZero;
        private System.Windows.Forms.PictureBox adjacencyEigenvectorTwo;
        private System.Windows.Forms.PictureBox adjacencyEigenvectorOne;
        private System.Windows.Forms.PictureBox adjacencyEigenvectorThree;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.RadioButton rbAdjE0Eigenvector;
        private System.Windows.Forms.RadioButton rbAdjE0Degree;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbAdjE1Eigenvector;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.RadioButton rbAdjE1Degree;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton rbAdjE2Degree;
        private System.Windows.Forms.RadioButton rbAdjE2Eigenvector;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rbAdjE3Degree;
        private System.Windows.Forms.RadioButton rbAdjE3Eigenvector;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        /// <summary>
        /// Declared apart from the other three Laplacian eigenvector boxes, yet wired the same way
        /// as them. All four go to eigenGraph_Clicked.
        /// </summary>
        private System.Windows.Forms.PictureBox laplacianEigenvectorThree;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label58;
        /// <summary>
        /// As in the adjacency group, the eigenvalue, IVP and spectrum boxes for the Laplacian get
        /// no mouse handler in the constructor.
        /// </summary>
        private System.Windows.Forms.PictureBox laplacianEigenvalues;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.PictureBox lapIVP;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.PictureBox lapSpec;
        private System.Windows.Forms.PictureBox laplacianEigenvectorZero;
        private System.Windows.Forms.PictureBox laplacianEigenvectorTwo;
        private System.Windows.Forms.PictureBox laplacianEigenvectorOne;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.RadioButton rbLapE0Eigenvector;
        private System.Windows.Forms.RadioButton rbLapE0Degree;
        private System.Windows.Forms.RadioButton rbLapE1Degree;
        private System.Windows.Forms.RadioButton rbLapE1Eigenvector;
        private System.Windows.Forms.RadioButton rbLapE2Degree;
        private System.Windows.Forms.RadioButton rbLapE2Eigenvector;
        private System.Windows.Forms.RadioButton rbLapE3Degree;
        private System.Windows.Forms.RadioButton rbLapE3Eigenvector;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        /// <summary>
        /// The normalized Laplacian group mirrors the other two. Its four eigenvector boxes get
        /// eigenGraph_Clicked, while the eigenvalue, spectrum and IVP boxes get no handler.
        /// </summary>
        private System.Windows.Forms.PictureBox normLaplacianEigenvalues;
        private System.Windows.Forms.PictureBox normLapSpec;
        private System.Windows.Forms.PictureBox normLapIVP;
        private System.Windows.Forms.PictureBox normLaplacianEigenvectorZero;
        private System.Windows.Forms.PictureBox normLaplacianEigenvectorTwo;
        private System.Windows.Forms.PictureBox normLaplacianEigenvectorThree;
        private System.Windows.Forms.PictureBox normLaplacianEigenvectorOne;
        private System.Windows.Forms.RadioButton rbNormLapE2Degree;
        private System.Windows.Forms.RadioButton rbNormLapE2Eigenvector;
        private System.Windows.Forms.RadioButton rbNormLapE3Degree;
        private System.Windows.Forms.RadioButton rbNormLapE3Eigenvector;
        private System.Windows.Forms.RadioButton rbNormLapE0Eigenvector;
        private System.Windows.Forms.RadioButton rbNormLapE0Degree;
        private System.Windows.Forms.RadioButton rbNormLapE1Degree;
        private System.Windows.Forms.RadioButton rbNormLapE1Eigenvector;
        private System.Windows.Forms.Panel pnlCollapseNodes;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox tbCollapseLabel;
        private System.Windows.Forms.Button btnCollapse;
        private System.Windows.Forms.Button btnCancelCollapse;
        private System.Windows.Forms.ListBox collapseLB;
        private System.Windows.Forms.Button btnReturnToStart;
        private System.Windows.Forms.SaveFileDialog saveFileVRML;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Button btnExportDone;
        private System.Windows.Forms.Panel pnlExport;
        private System.Windows.Forms.Button btnExportAdjacency;
        private System.Windows.Forms.Button btnExportLaplacian;
        private System.Windows.Forms.Button btnExportNormLaplacian;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Button btnExportAdjacencyEigenInformation;
        private System.Windows.Forms.CheckBox outAdjEigenvalue;
        private System.Windows.Forms.CheckBox outAdjIVP;
        private System.Windows.Forms.CheckBox outAdjSpec;
        private System.Windows.Forms.CheckBox outAdjEigenvector;
        private System.Windows.Forms.CheckBox outLapIVP;
        private System.Windows.Forms.CheckBox outLapEigenvector;
        private System.Windows.Forms.CheckBox outLapEigenvalue;
        private System.Windows.Forms.CheckBox outLapSpec;
        private System.Windows.Forms.Button btnExportLaplacianEigenInformation;
        private System.Windows.Forms.Button btnExportNormalizedLaplacianEigenInformation;
        private System.Windows.Forms.CheckBox outNormLapIVP;
        private System.Windows.Forms.CheckBox outNormLapEigenvector;
        private System.Windows.Forms.CheckBox outNormLapEigenvalue;
        private System.Windows.Forms.CheckBox outNormLapSpec;
        private System.Windows.Forms.Button btnExportNodeInformation;
        private System.Windows.Forms.CheckBox outNodeLabel;
        private System.Windows.Forms.CheckBox outNodeID;
        private System.Windows.Forms.CheckBox outNodeDegree;
        private System.Windows.Forms.CheckBox outNodeCK;
        private System.Windows.Forms.CheckBox outNodeAvgDist;
        private System.Windows.Forms.CheckBox outNodeMaxDist;
        private System.Windows.Forms.CheckBox outNodeAdjEig;
        private System.Windows.Forms.CheckBox outNodeLapEig;
        private System.Windows.Forms.CheckBox outNodeNormLapEig;
        private System.Windows.Forms.SaveFileDialog saveExportFile;
        private System.Windows.Forms.RadioButton rbEdgeWeightsSimple;
        private System.Windows.Forms.RadioButton rbEdgeWeightsHeatKernel;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Button btnExportNodeNodeWeight;
        private System.Windows.Forms.Button btnResetDisplay;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion //Windows Form Designer

        #region constructor, dispose

        /// <summary>
        /// args comes from the caller and may be null or empty; both cases skip the jump and leave
        /// the form on its first screen. The order of the steps matters: controls are built first,
        /// then configured, then wired, and only then is a file opened.
        /// </summary>
        public MainForm(String[] args)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Done here rather than left to the control's designer setting, so the bar starts
            // hidden whatever that setting is.
            pbMain.Visible = false;

            // Add the mouse down event handlers to the plots
            graphPathLength.MouseDown += new MouseEventHandler(PathLength_Clicked);
            // Each += adds one more subscription. Because the constructor runs once per form, each
            // handler is attached exactly once, and repeating any of these lines would make that
            // handler run twice per click.
            graphClusterCoefficient.MouseDown += new MouseEventHandler(ClusterCoefficient_Clicked);
            // graphDisplay, laplacianDisplay and pcaDisplay all route to the same method. Adding
            // another display picture box to that behavior only needs one more line like these.
            graphDisplay.MouseDown += new MouseEventHandler(Image_Clicked);
            laplacianDisplay.MouseDown += new MouseEventHandler(Image_Clicked);
            pcaDisplay.MouseDown += new MouseEventHandler(Image_Clicked);

            // Twelve eigenvector picture boxes, four for each matrix kind, all share
            // eigenGraph_Clicked. The handler has to work out from sender which matrix and which
            // eigenvector index was clicked.
            adjacencyEigenvectorZero.MouseDown += new MouseEventHandler(eigenGraph_Clicked);
            adjacencyEigenvectorOne.MouseDown += new MouseEventHandler(eigenGraph_Clicked);
            adjacencyEigenvectorTwo.MouseDown += new MouseEventHandler(eigenGraph_Clicked);
            adjacencyEigenvectorThree.MouseDown += new MouseEventHandler(eigenGraph_Clicked);

            // The Laplacian eigenvector boxes, in the order Zero, One, Two, Three, each wired to
            // the shared handler.
            laplacianEigenvectorZero.MouseDown += new MouseEventHandler(eigenGraph_Clicked);
            laplacianEigenvectorOne.MouseDown += new MouseEventHandler(eigenGraph_Clicked);
            laplacianEigenvectorTwo.MouseDown += new MouseEventHandler(eigenGraph_Clicked);
            laplacianEigenvectorThree.MouseDown += new MouseEventHandler(eigenGraph_Clicked);

            // The normalized Laplacian boxes complete the twelve shared subscriptions. A box left
            // out here would show its plot but ignore clicks.
            normLaplacianEigenvectorZero.MouseDown += new MouseEventHandler(eigenGraph_Clicked);
            normLaplacianEigenvectorOne.MouseDown += new MouseEventHandler(eigenGraph_Clicked);
            normLaplacianEigenvectorTwo.MouseDown += new MouseEventHandler(eigenGraph_Clicked);
            normLaplacianEigenvectorThree.MouseDown += new MouseEventHandler(eigenGraph_Clicked);

            // If a file was passed in, then it was double clicked, so lets skip to the
            // display screen.
            if (args != null && args.Length > 0)
            {
                // Only the first argument is used; any further arguments are ignored. For example,
                // with two arguments only args[0] is passed on. This call runs inside the
                // constructor, before the form is shown, and every control and handler above is
                // already in place by then.
                this.skipToDisplayScreen(args[0]);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // With disposing false, the call comes from the finalizer path. In that case the pens,
            // brushes and container are not touched, because they may already have been finalized,
            // and only the base call runs.
            if (disposing)
            {
                // The pens and brushes declared above are not in this container, so they are
                // released here beside it.
                if ( components != null )
                    components.Dispose();
                // The array lists all eight pens and all nine brushes. A new pen or brush field
                // must be added to this list or it will not be released with the form. After this
                // loop none of them may be used for drawing again.
                foreach (IDisposable tool in new IDisposable[] { whitePen, grayPen, blackPen, bigBlackPen, dgPen, pinkPen, orangePen, redPen,
                    whiteBrush, grayBrush, redBrush, greenBrush, blackBrush, orangeBrush, pinkBrush, darkGreenBrush, blueBrush })
                    tool.Dispose();
            }
            // Runs for both values of disposing, so the form's own window resources and its
            // base-class cleanup happen even when the managed fields above are skipped.
            base.Dispose(disposing);
        }

        #endregion //constructor, dispose
    };
}
