namespace SpectralNet
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Windows.Forms;

	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Method <c>InitializeComponent</c> initializes visual components of the MainForm class;
		/// this is the designer-generated method.
		/// </summary>

		private void InitializeComponent() 
		{ 
			this.pnlStepOne = new System.Windows.Forms.Panel(); 
			this.btnNextStep1 = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.inputRandomER = new System.Windows.Forms.RadioButton();
			this.btnChooseFileNodeNodeWeight = new System.Windows.Forms.Button();
			this.inputNodeEdgesUpload = new System.Windows.Forms.TextBox();
			this.inputNodeEdges = new System.Windows.Forms.RadioButton();
			this.btnChooseFilePajek = new System.Windows.Forms.Button();
			this.inputFileUpload = new System.Windows.Forms.TextBox();
			this.inputFile = new System.Windows.Forms.RadioButton();
			this.tbRelevanceThreshold = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbSquareAdjacencyMatrix = new System.Windows.Forms.CheckBox();
			this.btnChooseFileAdjacency = new System.Windows.Forms.Button();
			this.inputCorrelationMatrixUpload = new System.Windows.Forms.TextBox();
			this.inputCorrelationMatrix = new System.Windows.Forms.RadioButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel16 = new System.Windows.Forms.Panel();
			this.tbTEigenmap = new System.Windows.Forms.TextBox();
			this.rbEdgeWeightsHeatKernel = new System.Windows.Forms.RadioButton();
			this.rbEdgeWeightsSimple = new System.Windows.Forms.RadioButton();
			this.tbRelevanceThresholdRawDataBipartite = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.rawBipartite = new System.Windows.Forms.RadioButton();
			this.tbNearestNeighborsRawData = new System.Windows.Forms.TextBox();
			this.tbKEigenmap = new System.Windows.Forms.TextBox();
			this.cbPCAEigenmap = new System.Windows.Forms.CheckBox();
			this.lblKNearest = new System.Windows.Forms.Label();
			this.cbTransposeEigenmap = new System.Windows.Forms.CheckBox();
			this.rbEigenmap = new System.Windows.Forms.RadioButton();
			this.tbRelevanceThresholdRawData = new System.Windows.Forms.TextBox();
			this.cbNearestNeighborsRawData = new System.Windows.Forms.CheckBox();
			this.cbPCARawData = new System.Windows.Forms.CheckBox();
			this.rawCorrelate = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.cbTransposeRawData = new System.Windows.Forms.CheckBox();
			this.label82 = new System.Windows.Forms.Label();
			this.btnChooseFileRaw = new System.Windows.Forms.Button();
			this.inputRawDataUpload = new System.Windows.Forms.TextBox();
			this.inputRawData = new System.Windows.Forms.RadioButton();
			this.lblChooseInput = new System.Windows.Forms.Label();
			this.lblWelcome = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.erNumNodes = new System.Windows.Forms.TextBox();
			this.erProbability = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.sfNumNodes = new System.Windows.Forms.TextBox();
			this.inputRandomScaleFree = new System.Windows.Forms.RadioButton();
			this.label9 = new System.Windows.Forms.Label();
			this.sfM = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.sfrwT = new System.Windows.Forms.TextBox();
			this.inputRandomScaleFreeRewiring = new System.Windows.Forms.RadioButton();
			this.label12 = new System.Windows.Forms.Label();
			this.sfrwM = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.sfrwNewEdges = new System.Windows.Forms.TextBox();
			this.sfrwRewire = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.hierCS = new System.Windows.Forms.TextBox();
			this.inputRandomHierarchical = new System.Windows.Forms.RadioButton();
			this.label17 = new System.Windows.Forms.Label();
			this.hierN = new System.Windows.Forms.TextBox();
			this.swP = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.swK = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.inputRandomSmallWorld = new System.Windows.Forms.RadioButton();
			this.swN = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.openFileRaw = new System.Windows.Forms.OpenFileDialog();
			this.openFileAdjacency = new System.Windows.Forms.OpenFileDialog();
			this.openFilePajek = new System.Windows.Forms.OpenFileDialog();
			this.openFileNodeNodeWeight = new System.Windows.Forms.OpenFileDialog();
			this.pnlStepTwo = new System.Windows.Forms.Panel();
			this.pnlProgress = new System.Windows.Forms.Panel();
			this.lblProgress = new System.Windows.Forms.Label();
			this.pbMain = new System.Windows.Forms.ProgressBar();
			this.btnSubmit = new System.Windows.Forms.Button();
			this.chemRegex = new System.Windows.Forms.TextBox();
			this.numSimilarities = new System.Windows.Forms.NumericUpDown();
			this.doFR = new System.Windows.Forms.CheckBox();
			this.label21 = new System.Windows.Forms.Label();
			this.cbDoDijkstra = new System.Windows.Forms.CheckBox();
			this.cbDoClusterCoefficient = new System.Windows.Forms.CheckBox();
			this.chemchem = new System.Windows.Forms.CheckBox();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.btnReturnToStart = new System.Windows.Forms.Button();
			this.pnlComponent = new System.Windows.Forms.Panel();
			this.adjacencyEigenvalues = new System.Windows.Forms.PictureBox();
			this.label43 = new System.Windows.Forms.Label();
			this.graphDegreeDistribution = new System.Windows.Forms.PictureBox();
			this.label27 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.graphClusterCoefficient = new System.Windows.Forms.PictureBox();
			this.graphPathLength = new System.Windows.Forms.PictureBox();
			this.label40 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.adjIVP = new System.Windows.Forms.PictureBox();
			this.label44 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.adjSpec = new System.Windows.Forms.PictureBox();
			this.adjacencyEigenvectorZero = new System.Windows.Forms.PictureBox();
			this.adjacencyEigenvectorTwo = new System.Windows.Forms.PictureBox();
			this.adjacencyEigenvectorOne = new System.Windows.Forms.PictureBox();
			this.label46 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.adjacencyEigenvectorThree = new System.Windows.Forms.PictureBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.rbAdjE0Eigenvector = new System.Windows.Forms.RadioButton();
			this.label50 = new System.Windows.Forms.Label();
			this.rbAdjE0Degree = new System.Windows.Forms.RadioButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.rbAdjE1Degree = new System.Windows.Forms.RadioButton();
			this.rbAdjE1Eigenvector = new System.Windows.Forms.RadioButton();
			this.label51 = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.rbAdjE2Degree = new System.Windows.Forms.RadioButton();
			this.rbAdjE2Eigenvector = new System.Windows.Forms.RadioButton();
			this.label52 = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.rbAdjE3Degree = new System.Windows.Forms.RadioButton();
			this.rbAdjE3Eigenvector = new System.Windows.Forms.RadioButton();
			this.label53 = new System.Windows.Forms.Label();
			this.label54 = new System.Windows.Forms.Label();
			this.laplacianEigenvectorThree = new System.Windows.Forms.PictureBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.rbLapE0Eigenvector = new System.Windows.Forms.RadioButton();
			this.label55 = new System.Windows.Forms.Label();
			this.rbLapE0Degree = new System.Windows.Forms.RadioButton();
			this.panel9 = new System.Windows.Forms.Panel();
			this.rbLapE1Degree = new System.Windows.Forms.RadioButton();
			this.rbLapE1Eigenvector = new System.Windows.Forms.RadioButton();
			this.label56 = new System.Windows.Forms.Label();
			this.panel10 = new System.Windows.Forms.Panel();
			this.rbLapE2Degree = new System.Windows.Forms.RadioButton();
			this.rbLapE2Eigenvector = new System.Windows.Forms.RadioButton();
			this.label57 = new System.Windows.Forms.Label();
			this.panel11 = new System.Windows.Forms.Panel();
			this.rbLapE3Degree = new System.Windows.Forms.RadioButton();
			this.rbLapE3Eigenvector = new System.Windows.Forms.RadioButton();
			this.label58 = new System.Windows.Forms.Label();
			this.laplacianEigenvalues = new System.Windows.Forms.PictureBox();
			this.label59 = new System.Windows.Forms.Label();
			this.label60 = new System.Windows.Forms.Label();
			this.lapIVP = new System.Windows.Forms.PictureBox();
			this.label61 = new System.Windows.Forms.Label();
			this.label62 = new System.Windows.Forms.Label();
			this.lapSpec = new System.Windows.Forms.PictureBox();
			this.laplacianEigenvectorZero = new System.Windows.Forms.PictureBox();
			this.laplacianEigenvectorTwo = new System.Windows.Forms.PictureBox();
			this.laplacianEigenvectorOne = new System.Windows.Forms.PictureBox();
			this.label63 = new System.Windows.Forms.Label();
			this.label64 = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.label67 = new System.Windows.Forms.Label();
			this.normLapSpec = new System.Windows.Forms.PictureBox();
			this.normLaplacianEigenvectorZero = new System.Windows.Forms.PictureBox();
			this.normLaplacianEigenvectorTwo = new System.Windows.Forms.PictureBox();
			this.panel12 = new System.Windows.Forms.Panel();
			this.rbNormLapE2Degree = new System.Windows.Forms.RadioButton();
			this.rbNormLapE2Eigenvector = new System.Windows.Forms.RadioButton();
			this.label68 = new System.Windows.Forms.Label();
			this.label69 = new System.Windows.Forms.Label();
			this.label70 = new System.Windows.Forms.Label();
			this.panel13 = new System.Windows.Forms.Panel();
			this.rbNormLapE3Degree = new System.Windows.Forms.RadioButton();
			this.rbNormLapE3Eigenvector = new System.Windows.Forms.RadioButton();
			this.label71 = new System.Windows.Forms.Label();
			this.label72 = new System.Windows.Forms.Label();
			this.normLaplacianEigenvectorThree = new System.Windows.Forms.PictureBox();
			this.panel14 = new System.Windows.Forms.Panel();
			this.rbNormLapE0Eigenvector = new System.Windows.Forms.RadioButton();
			this.label73 = new System.Windows.Forms.Label();
			this.rbNormLapE0Degree = new System.Windows.Forms.RadioButton();
			this.normLaplacianEigenvalues = new System.Windows.Forms.PictureBox();
			this.label74 = new System.Windows.Forms.Label();
			this.label75 = new System.Windows.Forms.Label();
			this.normLapIVP = new System.Windows.Forms.PictureBox();
			this.panel15 = new System.Windows.Forms.Panel();
			this.rbNormLapE1Degree = new System.Windows.Forms.RadioButton();
			this.rbNormLapE1Eigenvector = new System.Windows.Forms.RadioButton();
			this.label76 = new System.Windows.Forms.Label();
			this.normLaplacianEigenvectorOne = new System.Windows.Forms.PictureBox();
			this.label77 = new System.Windows.Forms.Label();
			this.pnlOps = new System.Windows.Forms.Panel();
			this.btnResetDisplay = new System.Windows.Forms.Button();
			this.cbDrawConnectedEdges = new System.Windows.Forms.CheckBox();
			this.ddlZoomFactor = new System.Windows.Forms.NumericUpDown();
			this.rbSelectNode = new System.Windows.Forms.RadioButton();
			this.btnCollapsePanel = new System.Windows.Forms.Button();
			this.btnTextOutput = new System.Windows.Forms.Button();
			this.btnExportVRML = new System.Windows.Forms.Button();
			this.label26 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.rbZoom = new System.Windows.Forms.RadioButton();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.cbDrawOtherEdges = new System.Windows.Forms.CheckBox();
			this.rbDisplayMain = new System.Windows.Forms.RadioButton();
			this.verticesLB = new System.Windows.Forms.ListBox();
			this.label24 = new System.Windows.Forms.Label();
			this.edgesLB = new System.Windows.Forms.ListBox();
			this.label25 = new System.Windows.Forms.Label();
			this.rbDisplayLaplacian = new System.Windows.Forms.RadioButton();
			this.rbDisplayPCA = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.vName = new System.Windows.Forms.Label();
			this.connInfo = new System.Windows.Forms.Label();
			this.vDegree = new System.Windows.Forms.Label();
			this.pnlVertexComponentInfo = new System.Windows.Forms.Panel();
			this.vCC = new System.Windows.Forms.Label();
			this.vDist = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.vAdjE0 = new System.Windows.Forms.Label();
			this.vAdjE1 = new System.Windows.Forms.Label();
			this.vAdjE2 = new System.Windows.Forms.Label();
			this.vAdjE3 = new System.Windows.Forms.Label();
			this.vLapE3 = new System.Windows.Forms.Label();
			this.vLapE0 = new System.Windows.Forms.Label();
			this.vLapE2 = new System.Windows.Forms.Label();
			this.vLapE1 = new System.Windows.Forms.Label();
			this.vNormLapE3 = new System.Windows.Forms.Label();
			this.vNormLapE0 = new System.Windows.Forms.Label();
			this.vNormLapE2 = new System.Windows.Forms.Label();
			this.vNormLapE1 = new System.Windows.Forms.Label();
			this.pnlShowComponent = new System.Windows.Forms.Panel();
			this.lblShowComponent = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.laplacianDisplay = new System.Windows.Forms.PictureBox();
			this.graphDisplay = new System.Windows.Forms.PictureBox();
			this.pcaDisplay = new System.Windows.Forms.PictureBox();
			this.pnlCollapseNodes = new System.Windows.Forms.Panel();
			this.btnCollapse = new System.Windows.Forms.Button();
			this.tbCollapseLabel = new System.Windows.Forms.TextBox();
			this.label78 = new System.Windows.Forms.Label();
			this.collapseLB = new System.Windows.Forms.ListBox();
			this.label79 = new System.Windows.Forms.Label();
			this.btnCancelCollapse = new System.Windows.Forms.Button();
			this.saveFileVRML = new System.Windows.Forms.SaveFileDialog();
			this.pnlExport = new System.Windows.Forms.Panel();
			this.outAdjEigenvalue = new System.Windows.Forms.CheckBox();
			this.label81 = new System.Windows.Forms.Label();
			this.btnExportAdjacency = new System.Windows.Forms.Button();
			this.btnExportDone = new System.Windows.Forms.Button();
			this.label80 = new System.Windows.Forms.Label();
			this.btnExportLaplacian = new System.Windows.Forms.Button();
			this.btnExportNormLaplacian = new System.Windows.Forms.Button();
			this.btnExportAdjacencyEigenInformation = new System.Windows.Forms.Button();
			this.outAdjIVP = new System.Windows.Forms.CheckBox();
			this.outAdjSpec = new System.Windows.Forms.CheckBox();
			this.outAdjEigenvector = new System.Windows.Forms.CheckBox();
			this.outLapIVP = new System.Windows.Forms.CheckBox();
			this.outLapEigenvector = new System.Windows.Forms.CheckBox();
			this.outLapEigenvalue = new System.Windows.Forms.CheckBox();
			this.outLapSpec = new System.Windows.Forms.CheckBox();
			this.btnExportLaplacianEigenInformation = new System.Windows.Forms.Button();
			this.btnExportNormalizedLaplacianEigenInformation = new System.Windows.Forms.Button();
			this.outNormLapIVP = new System.Windows.Forms.CheckBox();
			this.outNormLapEigenvector = new System.Windows.Forms.CheckBox();
			this.outNormLapEigenvalue = new System.Windows.Forms.CheckBox();
			this.outNormLapSpec = new System.Windows.Forms.CheckBox();
			this.btnExportNodeInformation = new System.Windows.Forms.Button();
			this.outNodeLabel = new System.Windows.Forms.CheckBox();
			this.outNodeID = new System.Windows.Forms.CheckBox();
			this.outNodeDegree = new System.Windows.Forms.CheckBox();
			this.outNodeCK = new System.Windows.Forms.CheckBox();
			this.outNodeAvgDist = new System.Windows.Forms.CheckBox();
			this.outNodeMaxDist = new System.Windows.Forms.CheckBox();
			this.outNodeAdjEig = new System.Windows.Forms.CheckBox();
			this.outNodeLapEig = new System.Windows.Forms.CheckBox();
			this.outNodeNormLapEig = new System.Windows.Forms.CheckBox();
			this.btnExportNodeNodeWeight = new System.Windows.Forms.Button();
			this.saveExportFile = new System.Windows.Forms.SaveFileDialog();
			this.pnlStepOne.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel16.SuspendLayout();
			this.pnlStepTwo.SuspendLayout();
			this.pnlProgress.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSimilarities)).BeginInit();
			this.pnlMain.SuspendLayout();
			this.pnlComponent.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel11.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panel14.SuspendLayout();
			this.panel15.SuspendLayout();
			this.pnlOps.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ddlZoomFactor)).BeginInit();
			this.panel1.SuspendLayout();
			this.pnlVertexComponentInfo.SuspendLayout();
			this.pnlShowComponent.SuspendLayout();
			this.panel3.SuspendLayout();
			this.pnlCollapseNodes.SuspendLayout();
			this.pnlExport.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlStepOne
			// 
			this.pnlStepOne.Controls.Add(this.btnNextStep1);
			this.pnlStepOne.Controls.Add(this.label18);
			this.pnlStepOne.Controls.Add(this.inputRandomER);
			this.pnlStepOne.Controls.Add(this.btnChooseFileNodeNodeWeight);
			this.pnlStepOne.Controls.Add(this.inputNodeEdgesUpload);
			this.pnlStepOne.Controls.Add(this.inputNodeEdges);
			this.pnlStepOne.Controls.Add(this.btnChooseFilePajek);
			this.pnlStepOne.Controls.Add(this.inputFileUpload);
			this.pnlStepOne.Controls.Add(this.inputFile);
			this.pnlStepOne.Controls.Add(this.tbRelevanceThreshold);
			this.pnlStepOne.Controls.Add(this.label3);
			this.pnlStepOne.Controls.Add(this.cbSquareAdjacencyMatrix);
			this.pnlStepOne.Controls.Add(this.btnChooseFileAdjacency);
			this.pnlStepOne.Controls.Add(this.inputCorrelationMatrixUpload);
			this.pnlStepOne.Controls.Add(this.inputCorrelationMatrix);
			this.pnlStepOne.Controls.Add(this.panel2);
			this.pnlStepOne.Controls.Add(this.btnChooseFileRaw);
			this.pnlStepOne.Controls.Add(this.inputRawDataUpload);
			this.pnlStepOne.Controls.Add(this.inputRawData);
			this.pnlStepOne.Controls.Add(this.lblChooseInput);
			this.pnlStepOne.Controls.Add(this.lblWelcome);
			this.pnlStepOne.Controls.Add(this.label4);
			this.pnlStepOne.Controls.Add(this.label5);
			this.pnlStepOne.Controls.Add(this.label6);
			this.pnlStepOne.Controls.Add(this.erNumNodes);
			this.pnlStepOne.Controls.Add(this.erProbability);
			this.pnlStepOne.Controls.Add(this.label7);
			this.pnlStepOne.Controls.Add(this.label8);
			this.pnlStepOne.Controls.Add(this.sfNumNodes);
			this.pnlStepOne.Controls.Add(this.inputRandomScaleFree);
			this.pnlStepOne.Controls.Add(this.label9);
			this.pnlStepOne.Controls.Add(this.sfM);
			this.pnlStepOne.Controls.Add(this.label10);
			this.pnlStepOne.Controls.Add(this.label11);
			this.pnlStepOne.Controls.Add(this.sfrwT);
			this.pnlStepOne.Controls.Add(this.inputRandomScaleFreeRewiring);
			this.pnlStepOne.Controls.Add(this.label12);
			this.pnlStepOne.Controls.Add(this.sfrwM);
			this.pnlStepOne.Controls.Add(this.label13);
			this.pnlStepOne.Controls.Add(this.sfrwNewEdges);
			this.pnlStepOne.Controls.Add(this.sfrwRewire);
			this.pnlStepOne.Controls.Add(this.label14);
			this.pnlStepOne.Controls.Add(this.label15);
			this.pnlStepOne.Controls.Add(this.label16);
			this.pnlStepOne.Controls.Add(this.hierCS);
			this.pnlStepOne.Controls.Add(this.inputRandomHierarchical);
			this.pnlStepOne.Controls.Add(this.label17);
			this.pnlStepOne.Controls.Add(this.hierN);
			this.pnlStepOne.Controls.Add(this.swP);
			this.pnlStepOne.Controls.Add(this.label19);
			this.pnlStepOne.Controls.Add(this.swK);
			this.pnlStepOne.Controls.Add(this.label20);
			this.pnlStepOne.Controls.Add(this.inputRandomSmallWorld);
			this.pnlStepOne.Controls.Add(this.swN);
			this.pnlStepOne.Controls.Add(this.label22);
			this.pnlStepOne.Controls.Add(this.label23);
			this.pnlStepOne.Location = new System.Drawing.Point(0, 0);
			this.pnlStepOne.Name = "pnlStepOne";
			this.pnlStepOne.Size = new System.Drawing.Size(992, 664);
			this.pnlStepOne.TabIndex = 0;
			// 
			// btnNextStep1
			// 
			this.btnNextStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNextStep1.Location = new System.Drawing.Point(440, 600);
			this.btnNextStep1.Name = "btnNextStep1";
			this.btnNextStep1.Size = new System.Drawing.Size(112, 23);
			this.btnNextStep1.TabIndex = 30;
			this.btnNextStep1.Text = "Continue...";
			this.btnNextStep1.Click += new System.EventHandler(this.btnNextStep1_Click);
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(416, 504);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(288, 23);
			this.label18.TabIndex = 29;
			this.label18.Text = "Warning: creates cs^(n+1) nodes, choose low n.";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// inputRandomER
			// 
			this.inputRandomER.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.inputRandomER.Location = new System.Drawing.Point(32, 408);
			this.inputRandomER.Name = "inputRandomER";
			this.inputRandomER.Size = new System.Drawing.Size(240, 24);
			this.inputRandomER.TabIndex = 28;
			this.inputRandomER.Text = "Generate a random Erdös-Rényi graph ";
			// 
			// btnChooseFileNodeNodeWeight
			// 
			this.btnChooseFileNodeNodeWeight.Location = new System.Drawing.Point(664, 376);
			this.btnChooseFileNodeNodeWeight.Name = "btnChooseFileNodeNodeWeight";
			this.btnChooseFileNodeNodeWeight.TabIndex = 27;
			this.btnChooseFileNodeNodeWeight.Text = "Browse...";
			this.btnChooseFileNodeNodeWeight.Click += new System.EventHandler(this.btnChooseFileNodeNodeWeight_Click);
			// 
			// inputNodeEdgesUpload
			// 
			this.inputNodeEdgesUpload.BackColor = System.Drawing.Color.White;
			this.inputNodeEdgesUpload.Location = new System.Drawing.Point(224, 376);
			this.inputNodeEdgesUpload.Name = "inputNodeEdgesUpload";
			this.inputNodeEdgesUpload.ReadOnly = true;
			this.inputNodeEdgesUpload.Size = new System.Drawing.Size(432, 20);
			this.inputNodeEdgesUpload.TabIndex = 26;
			this.inputNodeEdgesUpload.Text = "";
			this.inputNodeEdgesUpload.WordWrap = false;
			// 
			// inputNodeEdges
			// 
			this.inputNodeEdges.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.inputNodeEdges.Location = new System.Drawing.Point(32, 376);
			this.inputNodeEdges.Name = "inputNodeEdges";
			this.inputNodeEdges.Size = new System.Drawing.Size(192, 24);
			this.inputNodeEdges.TabIndex = 25;
			this.inputNodeEdges.Text = "Upload node-node-weight file:";
			// 
			// btnChooseFilePajek
			// 
			this.btnChooseFilePajek.Location = new System.Drawing.Point(592, 344);
			this.btnChooseFilePajek.Name = "btnChooseFilePajek";
			this.btnChooseFilePajek.TabIndex = 24;
			this.btnChooseFilePajek.Text = "Browse...";
			this.btnChooseFilePajek.Click += new System.EventHandler(this.btnChooseFilePajek_Click);
			// 
			// inputFileUpload
			// 
			this.inputFileUpload.BackColor = System.Drawing.Color.White;
			this.inputFileUpload.Location = new System.Drawing.Point(152, 344);
			this.inputFileUpload.Name = "inputFileUpload";
			this.inputFileUpload.ReadOnly = true;
			this.inputFileUpload.Size = new System.Drawing.Size(432, 20);
			this.inputFileUpload.TabIndex = 23;
			this.inputFileUpload.Text = "";
			this.inputFileUpload.WordWrap = false;
			// 
			// inputFile
			// 
			this.inputFile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.inputFile.Location = new System.Drawing.Point(32, 344);
			this.inputFile.Name = "inputFile";
			this.inputFile.Size = new System.Drawing.Size(120, 24);
			this.inputFile.TabIndex = 22;
			this.inputFile.Text = "Upload Pajek file:";
			// 
			// tbRelevanceThreshold
			// 
			this.tbRelevanceThreshold.Location = new System.Drawing.Point(256, 312);
			this.tbRelevanceThreshold.Name = "tbRelevanceThreshold";
			this.tbRelevanceThreshold.Size = new System.Drawing.Size(40, 20);
			this.tbRelevanceThreshold.TabIndex = 20;
			this.tbRelevanceThreshold.Text = "0.0";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(168, 312);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 24);
			this.label3.TabIndex = 21;
			this.label3.Text = "Relev. Thresh.:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbSquareAdjacencyMatrix
			// 
			this.cbSquareAdjacencyMatrix.Location = new System.Drawing.Point(56, 312);
			this.cbSquareAdjacencyMatrix.Name = "cbSquareAdjacencyMatrix";
			this.cbSquareAdjacencyMatrix.TabIndex = 19;
			this.cbSquareAdjacencyMatrix.Text = "Transpose Data";
			// 
			// btnChooseFileAdjacency
			// 
			this.btnChooseFileAdjacency.Location = new System.Drawing.Point(648, 288);
			this.btnChooseFileAdjacency.Name = "btnChooseFileAdjacency";
			this.btnChooseFileAdjacency.TabIndex = 18;
			this.btnChooseFileAdjacency.Text = "Browse...";
			this.btnChooseFileAdjacency.Click += new System.EventHandler(this.btnChooseFileAdjacency_Click);
			// 
			// inputCorrelationMatrixUpload
			// 
			this.inputCorrelationMatrixUpload.BackColor = System.Drawing.Color.White;
			this.inputCorrelationMatrixUpload.Location = new System.Drawing.Point(208, 288);
			this.inputCorrelationMatrixUpload.Name = "inputCorrelationMatrixUpload";
			this.inputCorrelationMatrixUpload.ReadOnly = true;
			this.inputCorrelationMatrixUpload.Size = new System.Drawing.Size(432, 20);
			this.inputCorrelationMatrixUpload.TabIndex = 17;
			this.inputCorrelationMatrixUpload.Text = "";
			this.inputCorrelationMatrixUpload.WordWrap = false;
			// 
			// inputCorrelationMatrix
			// 
			this.inputCorrelationMatrix.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.inputCorrelationMatrix.Location = new System.Drawing.Point(32, 288);
			this.inputCorrelationMatrix.Name = "inputCorrelationMatrix";
			this.inputCorrelationMatrix.Size = new System.Drawing.Size(184, 24);
			this.inputCorrelationMatrix.TabIndex = 16;
			this.inputCorrelationMatrix.Text = "Upload adjacency matrix file:";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel16);
			this.panel2.Controls.Add(this.tbRelevanceThresholdRawDataBipartite);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.rawBipartite);
			this.panel2.Controls.Add(this.tbNearestNeighborsRawData);
			this.panel2.Controls.Add(this.tbKEigenmap);
			this.panel2.Controls.Add(this.cbPCAEigenmap);
			this.panel2.Controls.Add(this.lblKNearest);
			this.panel2.Controls.Add(this.cbTransposeEigenmap);
			this.panel2.Controls.Add(this.rbEigenmap);
			this.panel2.Controls.Add(this.tbRelevanceThresholdRawData);
			this.panel2.Controls.Add(this.cbNearestNeighborsRawData);
			this.panel2.Controls.Add(this.cbPCARawData);
			this.panel2.Controls.Add(this.rawCorrelate);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.cbTransposeRawData);
			this.panel2.Controls.Add(this.label82);
			this.panel2.Location = new System.Drawing.Point(48, 88);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(888, 192);
			this.panel2.TabIndex = 15;
			// 
			// panel16
			// 
			this.panel16.Controls.Add(this.tbTEigenmap);
			this.panel16.Controls.Add(this.rbEdgeWeightsHeatKernel);
			this.panel16.Controls.Add(this.rbEdgeWeightsSimple);
			this.panel16.Location = new System.Drawing.Point(400, 88);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(280, 32);
			this.panel16.TabIndex = 24;
			// 
			// tbTEigenmap
			// 
			this.tbTEigenmap.Location = new System.Drawing.Point(224, 8);
			this.tbTEigenmap.Name = "tbTEigenmap";
			this.tbTEigenmap.Size = new System.Drawing.Size(40, 20);
			this.tbTEigenmap.TabIndex = 19;
			this.tbTEigenmap.Text = "100";
			// 
			// rbEdgeWeightsHeatKernel
			// 
			this.rbEdgeWeightsHeatKernel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbEdgeWeightsHeatKernel.Location = new System.Drawing.Point(120, 8);
			this.rbEdgeWeightsHeatKernel.Name = "rbEdgeWeightsHeatKernel";
			this.rbEdgeWeightsHeatKernel.TabIndex = 14;
			this.rbEdgeWeightsHeatKernel.Text = "Heat kernel t =";
			// 
			// rbEdgeWeightsSimple
			// 
			this.rbEdgeWeightsSimple.Checked = true;
			this.rbEdgeWeightsSimple.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbEdgeWeightsSimple.Location = new System.Drawing.Point(8, 8);
			this.rbEdgeWeightsSimple.Name = "rbEdgeWeightsSimple";
			this.rbEdgeWeightsSimple.Size = new System.Drawing.Size(112, 24);
			this.rbEdgeWeightsSimple.TabIndex = 14;
			this.rbEdgeWeightsSimple.TabStop = true;
			this.rbEdgeWeightsSimple.Text = "Simple (all = 1)";
			// 
			// tbRelevanceThresholdRawDataBipartite
			// 
			this.tbRelevanceThresholdRawDataBipartite.Location = new System.Drawing.Point(120, 168);
			this.tbRelevanceThresholdRawDataBipartite.Name = "tbRelevanceThresholdRawDataBipartite";
			this.tbRelevanceThresholdRawDataBipartite.Size = new System.Drawing.Size(40, 20);
			this.tbRelevanceThresholdRawDataBipartite.TabIndex = 22;
			this.tbRelevanceThresholdRawDataBipartite.Text = "0.0";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(32, 168);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 24);
			this.label2.TabIndex = 23;
			this.label2.Text = "Relev. Thresh.:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// rawBipartite
			// 
			this.rawBipartite.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rawBipartite.Location = new System.Drawing.Point(8, 144);
			this.rawBipartite.Name = "rawBipartite";
			this.rawBipartite.Size = new System.Drawing.Size(712, 24);
			this.rawBipartite.TabIndex = 21;
			this.rawBipartite.Text = "Create a bipartite graph with row elements connected to column elements (edge weig" +
				"ht is raw cell value and must be positive)";
			// 
			// tbNearestNeighborsRawData
			// 
			this.tbNearestNeighborsRawData.Location = new System.Drawing.Point(504, 24);
			this.tbNearestNeighborsRawData.Name = "tbNearestNeighborsRawData";
			this.tbNearestNeighborsRawData.Size = new System.Drawing.Size(40, 20);
			this.tbNearestNeighborsRawData.TabIndex = 12;
			this.tbNearestNeighborsRawData.Text = "7";
			// 
			// tbKEigenmap
			// 
			this.tbKEigenmap.Location = new System.Drawing.Point(256, 96);
			this.tbKEigenmap.Name = "tbKEigenmap";
			this.tbKEigenmap.Size = new System.Drawing.Size(32, 20);
			this.tbKEigenmap.TabIndex = 16;
			this.tbKEigenmap.Text = "7";
			// 
			// cbPCAEigenmap
			// 
			this.cbPCAEigenmap.Checked = true;
			this.cbPCAEigenmap.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbPCAEigenmap.Location = new System.Drawing.Point(32, 120);
			this.cbPCAEigenmap.Name = "cbPCAEigenmap";
			this.cbPCAEigenmap.Size = new System.Drawing.Size(416, 24);
			this.cbPCAEigenmap.TabIndex = 20;
			this.cbPCAEigenmap.Text = "Perform PCA on raw data first (automatically normalizes and re-centers data) ";
			// 
			// lblKNearest
			// 
			this.lblKNearest.Location = new System.Drawing.Point(152, 96);
			this.lblKNearest.Name = "lblKNearest";
			this.lblKNearest.Size = new System.Drawing.Size(112, 23);
			this.lblKNearest.TabIndex = 17;
			this.lblKNearest.Text = "K-nearest neighbors:";
			this.lblKNearest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbTransposeEigenmap
			// 
			this.cbTransposeEigenmap.Location = new System.Drawing.Point(32, 96);
			this.cbTransposeEigenmap.Name = "cbTransposeEigenmap";
			this.cbTransposeEigenmap.TabIndex = 15;
			this.cbTransposeEigenmap.Text = "Transpose Data";
			// 
			// rbEigenmap
			// 
			this.rbEigenmap.Checked = true;
			this.rbEigenmap.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbEigenmap.Location = new System.Drawing.Point(8, 72);
			this.rbEigenmap.Name = "rbEigenmap";
			this.rbEigenmap.Size = new System.Drawing.Size(544, 24);
			this.rbEigenmap.TabIndex = 14;
			this.rbEigenmap.TabStop = true;
			this.rbEigenmap.Text = "Connect nodes (one per row) to each other based on Euclidean distance (Eigenmap al" +
				"gorithm)";
			// 
			// tbRelevanceThresholdRawData
			// 
			this.tbRelevanceThresholdRawData.Location = new System.Drawing.Point(232, 24);
			this.tbRelevanceThresholdRawData.Name = "tbRelevanceThresholdRawData";
			this.tbRelevanceThresholdRawData.Size = new System.Drawing.Size(40, 20);
			this.tbRelevanceThresholdRawData.TabIndex = 9;
			this.tbRelevanceThresholdRawData.Text = "0.0";
			// 
			// cbNearestNeighborsRawData
			// 
			this.cbNearestNeighborsRawData.Location = new System.Drawing.Point(312, 24);
			this.cbNearestNeighborsRawData.Name = "cbNearestNeighborsRawData";
			this.cbNearestNeighborsRawData.Size = new System.Drawing.Size(200, 24);
			this.cbNearestNeighborsRawData.TabIndex = 11;
			this.cbNearestNeighborsRawData.Text = "Keep K-nearest neighbors only: K=";
			// 
			// cbPCARawData
			// 
			this.cbPCARawData.Checked = true;
			this.cbPCARawData.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbPCARawData.Location = new System.Drawing.Point(32, 48);
			this.cbPCARawData.Name = "cbPCARawData";
			this.cbPCARawData.Size = new System.Drawing.Size(416, 24);
			this.cbPCARawData.TabIndex = 13;
			this.cbPCARawData.Text = "Perform PCA on raw data first (automatically normalizes and re-centers data) ";
			// 
			// rawCorrelate
			// 
			this.rawCorrelate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rawCorrelate.Location = new System.Drawing.Point(8, 0);
			this.rawCorrelate.Name = "rawCorrelate";
			this.rawCorrelate.Size = new System.Drawing.Size(464, 24);
			this.rawCorrelate.TabIndex = 7;
			this.rawCorrelate.Text = "Correlate rows to each other based on column values (edge weight is r squared)";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(144, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 24);
			this.label1.TabIndex = 10;
			this.label1.Text = "Relev. Thresh.:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbTransposeRawData
			// 
			this.cbTransposeRawData.Location = new System.Drawing.Point(32, 24);
			this.cbTransposeRawData.Name = "cbTransposeRawData";
			this.cbTransposeRawData.TabIndex = 8;
			this.cbTransposeRawData.Text = "Transpose Data";
			// 
			// label82
			// 
			this.label82.Location = new System.Drawing.Point(320, 96);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(88, 24);
			this.label82.TabIndex = 21;
			this.label82.Text = "Edge weights:";
			this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnChooseFileRaw
			// 
			this.btnChooseFileRaw.Location = new System.Drawing.Point(592, 64);
			this.btnChooseFileRaw.Name = "btnChooseFileRaw";
			this.btnChooseFileRaw.TabIndex = 6;
			this.btnChooseFileRaw.Text = "Browse...";
			this.btnChooseFileRaw.Click += new System.EventHandler(this.btnChooseFileRaw_Click);
			// 
			// inputRawDataUpload
			// 
			this.inputRawDataUpload.BackColor = System.Drawing.Color.White;
			this.inputRawDataUpload.Location = new System.Drawing.Point(152, 64);
			this.inputRawDataUpload.Name = "inputRawDataUpload";
			this.inputRawDataUpload.ReadOnly = true;
			this.inputRawDataUpload.Size = new System.Drawing.Size(432, 20);
			this.inputRawDataUpload.TabIndex = 5;
			this.inputRawDataUpload.Text = "";
			this.inputRawDataUpload.WordWrap = false;
			// 
			// inputRawData
			// 
			this.inputRawData.Checked = true;
			this.inputRawData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.inputRawData.Location = new System.Drawing.Point(32, 64);
			this.inputRawData.Name = "inputRawData";
			this.inputRawData.Size = new System.Drawing.Size(120, 24);
			this.inputRawData.TabIndex = 4;
			this.inputRawData.TabStop = true;
			this.inputRawData.Text = "Upload raw data:";
			// 
			// lblChooseInput
			// 
			this.lblChooseInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblChooseInput.ForeColor = System.Drawing.Color.DarkBlue;
			this.lblChooseInput.Location = new System.Drawing.Point(16, 40);
			this.lblChooseInput.Name = "lblChooseInput";
			this.lblChooseInput.Size = new System.Drawing.Size(176, 23);
			this.lblChooseInput.TabIndex = 3;
			this.lblChooseInput.Text = "Step 1: Choose your input";
			// 
			// lblWelcome
			// 
			this.lblWelcome.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblWelcome.ForeColor = System.Drawing.Color.DarkBlue;
			this.lblWelcome.Location = new System.Drawing.Point(8, 8);
			this.lblWelcome.Name = "lblWelcome";
			this.lblWelcome.Size = new System.Drawing.Size(264, 32);
			this.lblWelcome.TabIndex = 2;
			this.lblWelcome.Text = "Welcome to SpectralNet";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(280, 408);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 23);
			this.label4.TabIndex = 24;
			this.label4.Text = "(N=";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(336, 408);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(24, 23);
			this.label5.TabIndex = 24;
			this.label5.Text = ", p=";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(392, 408);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(24, 23);
			this.label6.TabIndex = 24;
			this.label6.Text = ")";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// erNumNodes
			// 
			this.erNumNodes.Location = new System.Drawing.Point(304, 408);
			this.erNumNodes.Name = "erNumNodes";
			this.erNumNodes.Size = new System.Drawing.Size(32, 20);
			this.erNumNodes.TabIndex = 19;
			this.erNumNodes.Text = "50";
			// 
			// erProbability
			// 
			this.erProbability.Location = new System.Drawing.Point(360, 408);
			this.erProbability.Name = "erProbability";
			this.erProbability.Size = new System.Drawing.Size(32, 20);
			this.erProbability.TabIndex = 19;
			this.erProbability.Text = ".08";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(360, 440);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(24, 23);
			this.label7.TabIndex = 24;
			this.label7.Text = "(N=";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(416, 440);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(32, 23);
			this.label8.TabIndex = 24;
			this.label8.Text = ", m=";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sfNumNodes
			// 
			this.sfNumNodes.Location = new System.Drawing.Point(384, 440);
			this.sfNumNodes.Name = "sfNumNodes";
			this.sfNumNodes.Size = new System.Drawing.Size(32, 20);
			this.sfNumNodes.TabIndex = 19;
			this.sfNumNodes.Text = "300";
			// 
			// inputRandomScaleFree
			// 
			this.inputRandomScaleFree.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.inputRandomScaleFree.Location = new System.Drawing.Point(32, 440);
			this.inputRandomScaleFree.Name = "inputRandomScaleFree";
			this.inputRandomScaleFree.Size = new System.Drawing.Size(320, 24);
			this.inputRandomScaleFree.TabIndex = 28;
			this.inputRandomScaleFree.Text = "Generate a random (Barabási-Albert) scale-free graph";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(472, 440);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(24, 23);
			this.label9.TabIndex = 24;
			this.label9.Text = ")";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sfM
			// 
			this.sfM.Location = new System.Drawing.Point(448, 440);
			this.sfM.Name = "sfM";
			this.sfM.Size = new System.Drawing.Size(24, 20);
			this.sfM.TabIndex = 19;
			this.sfM.Text = "1";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(320, 472);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(24, 23);
			this.label10.TabIndex = 24;
			this.label10.Text = "(t=";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(376, 472);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(32, 23);
			this.label11.TabIndex = 24;
			this.label11.Text = ", m=";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sfrwT
			// 
			this.sfrwT.Location = new System.Drawing.Point(344, 472);
			this.sfrwT.Name = "sfrwT";
			this.sfrwT.Size = new System.Drawing.Size(32, 20);
			this.sfrwT.TabIndex = 19;
			this.sfrwT.Text = "350";
			// 
			// inputRandomScaleFreeRewiring
			// 
			this.inputRandomScaleFreeRewiring.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.inputRandomScaleFreeRewiring.Location = new System.Drawing.Point(32, 472);
			this.inputRandomScaleFreeRewiring.Name = "inputRandomScaleFreeRewiring";
			this.inputRandomScaleFreeRewiring.Size = new System.Drawing.Size(280, 24);
			this.inputRandomScaleFreeRewiring.TabIndex = 28;
			this.inputRandomScaleFreeRewiring.Text = "Generate a random, re-wiring, scale-free graph";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(648, 472);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(24, 23);
			this.label12.TabIndex = 24;
			this.label12.Text = ")";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sfrwM
			// 
			this.sfrwM.Location = new System.Drawing.Point(408, 472);
			this.sfrwM.Name = "sfrwM";
			this.sfrwM.Size = new System.Drawing.Size(24, 20);
			this.sfrwM.TabIndex = 19;
			this.sfrwM.Text = "1";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(432, 472);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(88, 23);
			this.label13.TabIndex = 24;
			this.label13.Text = ", p[newedges]=";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sfrwNewEdges
			// 
			this.sfrwNewEdges.Location = new System.Drawing.Point(520, 472);
			this.sfrwNewEdges.Name = "sfrwNewEdges";
			this.sfrwNewEdges.Size = new System.Drawing.Size(32, 20);
			this.sfrwNewEdges.TabIndex = 19;
			this.sfrwNewEdges.Text = ".05";
			// 
			// sfrwRewire
			// 
			this.sfrwRewire.Location = new System.Drawing.Point(616, 472);
			this.sfrwRewire.Name = "sfrwRewire";
			this.sfrwRewire.Size = new System.Drawing.Size(32, 20);
			this.sfrwRewire.TabIndex = 19;
			this.sfrwRewire.Text = ".05";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(552, 472);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(64, 23);
			this.label14.TabIndex = 24;
			this.label14.Text = ", p[rewire]=";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(232, 504);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(80, 23);
			this.label15.TabIndex = 24;
			this.label15.Text = "(Clique size =";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(344, 504);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(32, 23);
			this.label16.TabIndex = 24;
			this.label16.Text = ", n=";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// hierCS
			// 
			this.hierCS.Location = new System.Drawing.Point(312, 504);
			this.hierCS.Name = "hierCS";
			this.hierCS.Size = new System.Drawing.Size(32, 20);
			this.hierCS.TabIndex = 19;
			this.hierCS.Text = "5";
			// 
			// inputRandomHierarchical
			// 
			this.inputRandomHierarchical.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.inputRandomHierarchical.Location = new System.Drawing.Point(32, 504);
			this.inputRandomHierarchical.Name = "inputRandomHierarchical";
			this.inputRandomHierarchical.Size = new System.Drawing.Size(192, 24);
			this.inputRandomHierarchical.TabIndex = 28;
			this.inputRandomHierarchical.Text = "Generate a hierarchical graph";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(400, 504);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(24, 23);
			this.label17.TabIndex = 24;
			this.label17.Text = ")";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// hierN
			// 
			this.hierN.Location = new System.Drawing.Point(376, 504);
			this.hierN.Name = "hierN";
			this.hierN.Size = new System.Drawing.Size(24, 20);
			this.hierN.TabIndex = 19;
			this.hierN.Text = "2";
			// 
			// swP
			// 
			this.swP.Location = new System.Drawing.Point(512, 536);
			this.swP.Name = "swP";
			this.swP.Size = new System.Drawing.Size(32, 20);
			this.swP.TabIndex = 19;
			this.swP.Text = "0.2";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(488, 536);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(24, 23);
			this.label19.TabIndex = 24;
			this.label19.Text = ",p=";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// swK
			// 
			this.swK.Location = new System.Drawing.Point(456, 536);
			this.swK.Name = "swK";
			this.swK.Size = new System.Drawing.Size(32, 20);
			this.swK.TabIndex = 19;
			this.swK.Text = "4";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(544, 536);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(24, 23);
			this.label20.TabIndex = 24;
			this.label20.Text = ")";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// inputRandomSmallWorld
			// 
			this.inputRandomSmallWorld.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.inputRandomSmallWorld.Location = new System.Drawing.Point(32, 536);
			this.inputRandomSmallWorld.Name = "inputRandomSmallWorld";
			this.inputRandomSmallWorld.Size = new System.Drawing.Size(328, 24);
			this.inputRandomSmallWorld.TabIndex = 28;
			this.inputRandomSmallWorld.Text = "Generate a random (Watts-Strogatz) small-world graph";
			// 
			// swN
			// 
			this.swN.Location = new System.Drawing.Point(392, 536);
			this.swN.Name = "swN";
			this.swN.Size = new System.Drawing.Size(32, 20);
			this.swN.TabIndex = 19;
			this.swN.Text = "300";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(424, 536);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(32, 23);
			this.label22.TabIndex = 24;
			this.label22.Text = ", k=";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(368, 536);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(24, 23);
			this.label23.TabIndex = 24;
			this.label23.Text = "(n=";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlStepTwo
			// 
			this.pnlStepTwo.Controls.Add(this.pnlProgress);
			this.pnlStepTwo.Controls.Add(this.btnSubmit);
			this.pnlStepTwo.Controls.Add(this.chemRegex);
			this.pnlStepTwo.Controls.Add(this.numSimilarities);
			this.pnlStepTwo.Controls.Add(this.doFR);
			this.pnlStepTwo.Controls.Add(this.label21);
			this.pnlStepTwo.Controls.Add(this.cbDoDijkstra);
			this.pnlStepTwo.Controls.Add(this.cbDoClusterCoefficient);
			this.pnlStepTwo.Controls.Add(this.chemchem);
			this.pnlStepTwo.Location = new System.Drawing.Point(0, 0);
			this.pnlStepTwo.Name = "pnlStepTwo";
			this.pnlStepTwo.Size = new System.Drawing.Size(992, 664);
			this.pnlStepTwo.TabIndex = 2;
			this.pnlStepTwo.Visible = false;
			// 
			// pnlProgress
			// 
			this.pnlProgress.Controls.Add(this.lblProgress);
			this.pnlProgress.Controls.Add(this.pbMain);
			this.pnlProgress.Location = new System.Drawing.Point(216, 272);
			this.pnlProgress.Name = "pnlProgress";
			this.pnlProgress.Size = new System.Drawing.Size(560, 100);
			this.pnlProgress.TabIndex = 39;
			this.pnlProgress.Visible = false;
			// 
			// lblProgress
			// 
			this.lblProgress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblProgress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblProgress.Location = new System.Drawing.Point(88, 24);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.TabIndex = 38;
			this.lblProgress.Text = "Progress...";
			this.lblProgress.Visible = false;
			// 
			// pbMain
			// 
			this.pbMain.Location = new System.Drawing.Point(88, 48);
			this.pbMain.Name = "pbMain";
			this.pbMain.Size = new System.Drawing.Size(384, 23);
			this.pbMain.TabIndex = 37;
			// 
			// btnSubmit
			// 
			this.btnSubmit.Location = new System.Drawing.Point(72, 192);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new System.Drawing.Size(160, 23);
			this.btnSubmit.TabIndex = 36;
			this.btnSubmit.Text = "Begin graph analysis...";
			this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
			// 
			// chemRegex
			// 
			this.chemRegex.Location = new System.Drawing.Point(600, 156);
			this.chemRegex.Name = "chemRegex";
			this.chemRegex.Size = new System.Drawing.Size(128, 20);
			this.chemRegex.TabIndex = 35;
			this.chemRegex.Text = @"^[0-9][A-Z][0-9]+$";
			// 
			// numSimilarities
			// 
			this.numSimilarities.Location = new System.Drawing.Point(488, 142);
			this.numSimilarities.Minimum = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			0});
			this.numSimilarities.Name = "numSimilarities";
			this.numSimilarities.Size = new System.Drawing.Size(48, 20);
			this.numSimilarities.TabIndex = 33;
			this.numSimilarities.Value = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			// 
			// doFR
			// 
			this.doFR.Checked = true;
			this.doFR.CheckState = System.Windows.Forms.CheckState.Checked;
			this.doFR.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.doFR.Location = new System.Drawing.Point(48, 48);
			this.doFR.Name = "doFR";
			this.doFR.Size = new System.Drawing.Size(240, 24);
			this.doFR.TabIndex = 32;
			this.doFR.Text = "Apply Fruchterman-Reingold algorithm";
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.ForeColor = System.Drawing.Color.DarkBlue;
			this.label21.Location = new System.Drawing.Point(16, 16);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(192, 23);
			this.label21.TabIndex = 4;
			this.label21.Text = "Step 2: Choose your options";
			// 
			// cbDoDijkstra
			// 
			this.cbDoDijkstra.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbDoDijkstra.Location = new System.Drawing.Point(48, 80);
			this.cbDoDijkstra.Name = "cbDoDijkstra";
			this.cbDoDijkstra.Size = new System.Drawing.Size(504, 24);
			this.cbDoDijkstra.TabIndex = 32;
			this.cbDoDijkstra.Text = "Calculate shortest path lengths using Floyd\'s algorithm (warning: slow on large gr" +
				"aphs)";
			// 
			// cbDoClusterCoefficient
			// 
			this.cbDoClusterCoefficient.Checked = true;
			this.cbDoClusterCoefficient.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbDoClusterCoefficient.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbDoClusterCoefficient.Location = new System.Drawing.Point(48, 112);
			this.cbDoClusterCoefficient.Name = "cbDoClusterCoefficient";
			this.cbDoClusterCoefficient.Size = new System.Drawing.Size(184, 24);
			this.cbDoClusterCoefficient.TabIndex = 32;
			this.cbDoClusterCoefficient.Text = "Calculate cluster coefficients";
			// 
			// chemchem
			// 
			this.chemchem.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chemchem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chemchem.Location = new System.Drawing.Point(48, 144);
			this.chemchem.Name = "chemchem";
			this.chemchem.Size = new System.Drawing.Size(608, 32);
			this.chemchem.TabIndex = 32;
			this.chemchem.Text = "Produce the n-mode projection of the graph where each nodes has at least        " +
				"              edges in common.  Use the following regular expression to choose w" +
				"hich nodes to keep in the projection:";
			// 
			// pnlMain
			// 
			this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlMain.AutoScroll = true;
			this.pnlMain.Controls.Add(this.btnReturnToStart);
			this.pnlMain.Controls.Add(this.pnlComponent);
			this.pnlMain.Controls.Add(this.pnlOps);
			this.pnlMain.Controls.Add(this.rbDisplayMain);
			this.pnlMain.Controls.Add(this.verticesLB);
			this.pnlMain.Controls.Add(this.label24);
			this.pnlMain.Controls.Add(this.edgesLB);
			this.pnlMain.Controls.Add(this.label25);
			this.pnlMain.Controls.Add(this.rbDisplayLaplacian);
			this.pnlMain.Controls.Add(this.rbDisplayPCA);
			this.pnlMain.Controls.Add(this.panel1);
			this.pnlMain.Controls.Add(this.panel3);
			this.pnlMain.Location = new System.Drawing.Point(0, 0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(992, 664);
			this.pnlMain.TabIndex = 3;
			this.pnlMain.Visible = false;
			// 
			// btnReturnToStart
			// 
			this.btnReturnToStart.Location = new System.Drawing.Point(880, 624);
			this.btnReturnToStart.Name = "btnReturnToStart";
			this.btnReturnToStart.Size = new System.Drawing.Size(88, 23);
			this.btnReturnToStart.TabIndex = 9;
			this.btnReturnToStart.Text = "Return to start";
			this.btnReturnToStart.Click += new System.EventHandler(this.btnReturnToStart_Click);
			// 
			// pnlComponent
			// 
			this.pnlComponent.Controls.Add(this.adjacencyEigenvalues);
			this.pnlComponent.Controls.Add(this.label43);
			this.pnlComponent.Controls.Add(this.graphDegreeDistribution);
			this.pnlComponent.Controls.Add(this.label27);
			this.pnlComponent.Controls.Add(this.label38);
			this.pnlComponent.Controls.Add(this.label39);
			this.pnlComponent.Controls.Add(this.graphClusterCoefficient);
			this.pnlComponent.Controls.Add(this.graphPathLength);
			this.pnlComponent.Controls.Add(this.label40);
			this.pnlComponent.Controls.Add(this.label41);
			this.pnlComponent.Controls.Add(this.label42);
			this.pnlComponent.Controls.Add(this.adjIVP);
			this.pnlComponent.Controls.Add(this.label44);
			this.pnlComponent.Controls.Add(this.label45);
			this.pnlComponent.Controls.Add(this.adjSpec);
			this.pnlComponent.Controls.Add(this.adjacencyEigenvectorZero);
			this.pnlComponent.Controls.Add(this.adjacencyEigenvectorTwo);
			this.pnlComponent.Controls.Add(this.adjacencyEigenvectorOne);
			this.pnlComponent.Controls.Add(this.label46);
			this.pnlComponent.Controls.Add(this.label47);
			this.pnlComponent.Controls.Add(this.label48);
			this.pnlComponent.Controls.Add(this.label49);
			this.pnlComponent.Controls.Add(this.adjacencyEigenvectorThree);
			this.pnlComponent.Controls.Add(this.panel4);
			this.pnlComponent.Controls.Add(this.panel5);
			this.pnlComponent.Controls.Add(this.panel6);
			this.pnlComponent.Controls.Add(this.panel7);
			this.pnlComponent.Controls.Add(this.label54);
			this.pnlComponent.Controls.Add(this.laplacianEigenvectorThree);
			this.pnlComponent.Controls.Add(this.panel8);
			this.pnlComponent.Controls.Add(this.panel9);
			this.pnlComponent.Controls.Add(this.panel10);
			this.pnlComponent.Controls.Add(this.panel11);
			this.pnlComponent.Controls.Add(this.laplacianEigenvalues);
			this.pnlComponent.Controls.Add(this.label59);
			this.pnlComponent.Controls.Add(this.label60);
			this.pnlComponent.Controls.Add(this.lapIVP);
			this.pnlComponent.Controls.Add(this.label61);
			this.pnlComponent.Controls.Add(this.label62);
			this.pnlComponent.Controls.Add(this.lapSpec);
			this.pnlComponent.Controls.Add(this.laplacianEigenvectorZero);
			this.pnlComponent.Controls.Add(this.laplacianEigenvectorTwo);
			this.pnlComponent.Controls.Add(this.laplacianEigenvectorOne);
			this.pnlComponent.Controls.Add(this.label63);
			this.pnlComponent.Controls.Add(this.label64);
			this.pnlComponent.Controls.Add(this.label65);
			this.pnlComponent.Controls.Add(this.label66);
			this.pnlComponent.Controls.Add(this.label67);
			this.pnlComponent.Controls.Add(this.normLapSpec);
			this.pnlComponent.Controls.Add(this.normLaplacianEigenvectorZero);
			this.pnlComponent.Controls.Add(this.normLaplacianEigenvectorTwo);
			this.pnlComponent.Controls.Add(this.panel12);
			this.pnlComponent.Controls.Add(this.label69);
			this.pnlComponent.Controls.Add(this.label70);
			this.pnlComponent.Controls.Add(this.panel13);
			this.pnlComponent.Controls.Add(this.label72);
			this.pnlComponent.Controls.Add(this.normLaplacianEigenvectorThree);
			this.pnlComponent.Controls.Add(this.panel14);
			this.pnlComponent.Controls.Add(this.normLaplacianEigenvalues);
			this.pnlComponent.Controls.Add(this.label74);
			this.pnlComponent.Controls.Add(this.label75);
			this.pnlComponent.Controls.Add(this.normLapIVP);
			this.pnlComponent.Controls.Add(this.panel15);
			this.pnlComponent.Controls.Add(this.normLaplacianEigenvectorOne);
			this.pnlComponent.Controls.Add(this.label77);
			this.pnlComponent.Location = new System.Drawing.Point(8, 672);
			this.pnlComponent.Name = "pnlComponent";
			this.pnlComponent.Size = new System.Drawing.Size(960, 5008);
			this.pnlComponent.TabIndex = 7;
			// 
			// adjacencyEigenvalues
			// 
			this.adjacencyEigenvalues.BackColor = System.Drawing.Color.White;
			this.adjacencyEigenvalues.Location = new System.Drawing.Point(8, 784);
			this.adjacencyEigenvalues.Name = "adjacencyEigenvalues";
			this.adjacencyEigenvalues.Size = new System.Drawing.Size(450, 280);
			this.adjacencyEigenvalues.TabIndex = 3;
			this.adjacencyEigenvalues.TabStop = false;
			// 
			// label43
			// 
			this.label43.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label43.Location = new System.Drawing.Point(153, 1072);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(160, 23);
			this.label43.TabIndex = 4;
			this.label43.Text = "Adjacency Eigenvalues";
			// 
			// graphDegreeDistribution
			// 
			this.graphDegreeDistribution.BackColor = System.Drawing.Color.White;
			this.graphDegreeDistribution.Location = new System.Drawing.Point(8, 48);
			this.graphDegreeDistribution.Name = "graphDegreeDistribution";
			this.graphDegreeDistribution.Size = new System.Drawing.Size(450, 280);
			this.graphDegreeDistribution.TabIndex = 1;
			this.graphDegreeDistribution.TabStop = false;
			// 
			// label27
			// 
			this.label27.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label27.Location = new System.Drawing.Point(8, 8);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(424, 32);
			this.label27.TabIndex = 0;
			this.label27.Text = "Connected Component Information";
			// 
			// label38
			// 
			this.label38.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label38.Location = new System.Drawing.Point(109, 329);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(248, 23);
			this.label38.TabIndex = 2;
			this.label38.Text = "Degree k vs. Degree Distribution P(k)";
			// 
			// label39
			// 
			this.label39.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label39.Location = new System.Drawing.Point(605, 329);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(243, 23);
			this.label39.TabIndex = 2;
			this.label39.Text = "Degree k vs. Cluster Coefficient C(k)";
			// 
			// graphClusterCoefficient
			// 
			this.graphClusterCoefficient.BackColor = System.Drawing.Color.White;
			this.graphClusterCoefficient.Location = new System.Drawing.Point(504, 48);
			this.graphClusterCoefficient.Name = "graphClusterCoefficient";
			this.graphClusterCoefficient.Size = new System.Drawing.Size(450, 280);
			this.graphClusterCoefficient.TabIndex = 1;
			this.graphClusterCoefficient.TabStop = false;
			// 
			// graphPathLength
			// 
			this.graphPathLength.BackColor = System.Drawing.Color.White;
			this.graphPathLength.Location = new System.Drawing.Point(8, 368);
			this.graphPathLength.Name = "graphPathLength";
			this.graphPathLength.Size = new System.Drawing.Size(450, 280);
			this.graphPathLength.TabIndex = 1;
			this.graphPathLength.TabStop = false;
			// 
			// label40
			// 
			this.label40.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label40.Location = new System.Drawing.Point(121, 649);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(224, 23);
			this.label40.TabIndex = 2;
			this.label40.Text = "Degree k vs. Average Path Length";
			// 
			// label41
			// 
			this.label41.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label41.Location = new System.Drawing.Point(8, 704);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(600, 32);
			this.label41.TabIndex = 0;
			this.label41.Text = "Connected Component Eigenvalues/Eigenvectors ";
			// 
			// label42
			// 
			this.label42.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label42.Location = new System.Drawing.Point(8, 752);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(168, 32);
			this.label42.TabIndex = 0;
			this.label42.Text = "Adjacency Matrix";
			// 
			// adjIVP
			// 
			this.adjIVP.BackColor = System.Drawing.Color.White;
			this.adjIVP.Location = new System.Drawing.Point(8, 1112);
			this.adjIVP.Name = "adjIVP";
			this.adjIVP.Size = new System.Drawing.Size(450, 280);
			this.adjIVP.TabIndex = 3;
			this.adjIVP.TabStop = false;
			// 
			// label44
			// 
			this.label44.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label44.Location = new System.Drawing.Point(89, 1400);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(288, 23);
			this.label44.TabIndex = 4;
			this.label44.Text = "Inverse Participation Ratio (λ vs. log(ivp(λ)))";
			// 
			// label45
			// 
			this.label45.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label45.Location = new System.Drawing.Point(141, 1728);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(184, 23);
			this.label45.TabIndex = 4;
			this.label45.Text = "Adjacency Spectral Density";
			// 
			// adjSpec
			// 
			this.adjSpec.BackColor = System.Drawing.Color.White;
			this.adjSpec.Location = new System.Drawing.Point(8, 1440);
			this.adjSpec.Name = "adjSpec";
			this.adjSpec.Size = new System.Drawing.Size(450, 280);
			this.adjSpec.TabIndex = 3;
			this.adjSpec.TabStop = false;
			// 
			// adjacencyEigenvectorZero
			// 
			this.adjacencyEigenvectorZero.BackColor = System.Drawing.Color.White;
			this.adjacencyEigenvectorZero.Location = new System.Drawing.Point(504, 784);
			this.adjacencyEigenvectorZero.Name = "adjacencyEigenvectorZero";
			this.adjacencyEigenvectorZero.Size = new System.Drawing.Size(450, 280);
			this.adjacencyEigenvectorZero.Tag = "value";
			this.adjacencyEigenvectorZero.TabIndex = 3;
			this.adjacencyEigenvectorZero.TabStop = false;
			// 
			// adjacencyEigenvectorTwo
			// 
			this.adjacencyEigenvectorTwo.BackColor = System.Drawing.Color.White;
			this.adjacencyEigenvectorTwo.Location = new System.Drawing.Point(504, 1472);
			this.adjacencyEigenvectorTwo.Name = "adjacencyEigenvectorTwo";
			this.adjacencyEigenvectorTwo.Size = new System.Drawing.Size(450, 280);
			this.adjacencyEigenvectorTwo.Tag = "value";
			this.adjacencyEigenvectorTwo.TabIndex = 3;
			this.adjacencyEigenvectorTwo.TabStop = false;
			// 
			// adjacencyEigenvectorOne
			// 
			this.adjacencyEigenvectorOne.BackColor = System.Drawing.Color.White;
			this.adjacencyEigenvectorOne.Location = new System.Drawing.Point(504, 1128);
			this.adjacencyEigenvectorOne.Name = "adjacencyEigenvectorOne";
			this.adjacencyEigenvectorOne.Size = new System.Drawing.Size(450, 280);
			this.adjacencyEigenvectorOne.Tag = "value";
			this.adjacencyEigenvectorOne.TabIndex = 3;
			this.adjacencyEigenvectorOne.TabStop = false;
			// 
			// label46
			// 
			this.label46.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label46.Location = new System.Drawing.Point(633, 1088);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(192, 23);
			this.label46.TabIndex = 4;
			this.label46.Text = "Adjacency Eigenvector Zero";
			// 
			// label47
			// 
			this.label47.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label47.Location = new System.Drawing.Point(637, 1432);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(184, 23);
			this.label47.TabIndex = 4;
			this.label47.Text = "Adjacency Eigenvector One";
			// 
			// label48
			// 
			this.label48.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label48.Location = new System.Drawing.Point(637, 1776);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(184, 23);
			this.label48.TabIndex = 4;
			this.label48.Text = "Adjacency Eigenvector Two";
			// 
			// label49
			// 
			this.label49.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label49.Location = new System.Drawing.Point(633, 2120);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(192, 23);
			this.label49.TabIndex = 4;
			this.label49.Text = "Adjacency Eigenvector Three";
			// 
			// adjacencyEigenvectorThree
			// 
			this.adjacencyEigenvectorThree.BackColor = System.Drawing.Color.White;
			this.adjacencyEigenvectorThree.Location = new System.Drawing.Point(504, 1816);
			this.adjacencyEigenvectorThree.Name = "adjacencyEigenvectorThree";
			this.adjacencyEigenvectorThree.Size = new System.Drawing.Size(450, 280);
			this.adjacencyEigenvectorThree.Tag = "value";
			this.adjacencyEigenvectorThree.TabIndex = 3;
			this.adjacencyEigenvectorThree.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.rbAdjE0Eigenvector);
			this.panel4.Controls.Add(this.label50);
			this.panel4.Controls.Add(this.rbAdjE0Degree);
			this.panel4.Location = new System.Drawing.Point(504, 1064);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(448, 24);
			this.panel4.TabIndex = 6;
			// 
			// rbAdjE0Eigenvector
			// 
			this.rbAdjE0Eigenvector.Checked = true;
			this.rbAdjE0Eigenvector.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbAdjE0Eigenvector.Location = new System.Drawing.Point(72, 0);
			this.rbAdjE0Eigenvector.Name = "rbAdjE0Eigenvector";
			this.rbAdjE0Eigenvector.TabIndex = 5;
			this.rbAdjE0Eigenvector.TabStop = true;
			this.rbAdjE0Eigenvector.Text = "Eigenvector";
			this.rbAdjE0Eigenvector.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// label50
			// 
			this.label50.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label50.Location = new System.Drawing.Point(0, 0);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(56, 23);
			this.label50.TabIndex = 4;
			this.label50.Text = "Sort by:";
			// 
			// rbAdjE0Degree
			// 
			this.rbAdjE0Degree.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbAdjE0Degree.Location = new System.Drawing.Point(192, 0);
			this.rbAdjE0Degree.Name = "rbAdjE0Degree";
			this.rbAdjE0Degree.Size = new System.Drawing.Size(112, 24);
			this.rbAdjE0Degree.TabIndex = 5;
			this.rbAdjE0Degree.Text = "Node Degree";
			this.rbAdjE0Degree.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.rbAdjE1Degree);
			this.panel5.Controls.Add(this.rbAdjE1Eigenvector);
			this.panel5.Controls.Add(this.label51);
			this.panel5.Location = new System.Drawing.Point(504, 1408);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(448, 24);
			this.panel5.TabIndex = 7;
			// 
			// rbAdjE1Degree
			// 
			this.rbAdjE1Degree.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbAdjE1Degree.Location = new System.Drawing.Point(192, 0);
			this.rbAdjE1Degree.Name = "rbAdjE1Degree";
			this.rbAdjE1Degree.Size = new System.Drawing.Size(112, 24);
			this.rbAdjE1Degree.TabIndex = 5;
			this.rbAdjE1Degree.Text = "Node Degree";
			this.rbAdjE1Degree.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// rbAdjE1Eigenvector
			// 
			this.rbAdjE1Eigenvector.Checked = true;
			this.rbAdjE1Eigenvector.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbAdjE1Eigenvector.Location = new System.Drawing.Point(72, 0);
			this.rbAdjE1Eigenvector.Name = "rbAdjE1Eigenvector";
			this.rbAdjE1Eigenvector.TabIndex = 5;
			this.rbAdjE1Eigenvector.TabStop = true;
			this.rbAdjE1Eigenvector.Text = "Eigenvector";
			this.rbAdjE1Eigenvector.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// label51
			// 
			this.label51.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label51.Location = new System.Drawing.Point(0, 0);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(56, 23);
			this.label51.TabIndex = 4;
			this.label51.Text = "Sort by:";
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.rbAdjE2Degree);
			this.panel6.Controls.Add(this.rbAdjE2Eigenvector);
			this.panel6.Controls.Add(this.label52);
			this.panel6.Location = new System.Drawing.Point(504, 1752);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(448, 24);
			this.panel6.TabIndex = 7;
			// 
			// rbAdjE2Degree
			// 
			this.rbAdjE2Degree.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbAdjE2Degree.Location = new System.Drawing.Point(192, 0);
			this.rbAdjE2Degree.Name = "rbAdjE2Degree";
			this.rbAdjE2Degree.Size = new System.Drawing.Size(112, 24);
			this.rbAdjE2Degree.TabIndex = 5;
			this.rbAdjE2Degree.Text = "Node Degree";
			this.rbAdjE2Degree.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// rbAdjE2Eigenvector
			// 
			this.rbAdjE2Eigenvector.Checked = true;
			this.rbAdjE2Eigenvector.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbAdjE2Eigenvector.Location = new System.Drawing.Point(72, 0);
			this.rbAdjE2Eigenvector.Name = "rbAdjE2Eigenvector";
			this.rbAdjE2Eigenvector.TabIndex = 5;
			this.rbAdjE2Eigenvector.TabStop = true;
			this.rbAdjE2Eigenvector.Text = "Eigenvector";
			this.rbAdjE2Eigenvector.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// label52
			// 
			this.label52.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label52.Location = new System.Drawing.Point(0, 0);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(56, 23);
			this.label52.TabIndex = 4;
			this.label52.Text = "Sort by:";
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.rbAdjE3Degree);
			this.panel7.Controls.Add(this.rbAdjE3Eigenvector);
			this.panel7.Controls.Add(this.label53);
			this.panel7.Location = new System.Drawing.Point(504, 2096);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(448, 24);
			this.panel7.TabIndex = 7;
			// 
			// rbAdjE3Degree
			// 
			this.rbAdjE3Degree.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbAdjE3Degree.Location = new System.Drawing.Point(192, 0);
			this.rbAdjE3Degree.Name = "rbAdjE3Degree";
			this.rbAdjE3Degree.Size = new System.Drawing.Size(112, 24);
			this.rbAdjE3Degree.TabIndex = 5;
			this.rbAdjE3Degree.Text = "Node Degree";
			this.rbAdjE3Degree.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// rbAdjE3Eigenvector
			// 
			this.rbAdjE3Eigenvector.Checked = true;
			this.rbAdjE3Eigenvector.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbAdjE3Eigenvector.Location = new System.Drawing.Point(72, 0);
			this.rbAdjE3Eigenvector.Name = "rbAdjE3Eigenvector";
			this.rbAdjE3Eigenvector.TabIndex = 5;
			this.rbAdjE3Eigenvector.TabStop = true;
			this.rbAdjE3Eigenvector.Text = "Eigenvector";
			this.rbAdjE3Eigenvector.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// label53
			// 
			this.label53.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label53.Location = new System.Drawing.Point(0, 0);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(56, 23);
			this.label53.TabIndex = 4;
			this.label53.Text = "Sort by:";
			// 
			// label54
			// 
			this.label54.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label54.Location = new System.Drawing.Point(632, 3544);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(192, 23);
			this.label54.TabIndex = 4;
			this.label54.Text = "Laplacian Eigenvector Three";
			// 
			// laplacianEigenvectorThree
			// 
			this.laplacianEigenvectorThree.BackColor = System.Drawing.Color.White;
			this.laplacianEigenvectorThree.Location = new System.Drawing.Point(504, 3240);
			this.laplacianEigenvectorThree.Name = "laplacianEigenvectorThree";
			this.laplacianEigenvectorThree.Size = new System.Drawing.Size(450, 280);
			this.laplacianEigenvectorThree.Tag = "value";
			this.laplacianEigenvectorThree.TabIndex = 3;
			this.laplacianEigenvectorThree.TabStop = false;
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.rbLapE0Eigenvector);
			this.panel8.Controls.Add(this.label55);
			this.panel8.Controls.Add(this.rbLapE0Degree);
			this.panel8.Location = new System.Drawing.Point(504, 2488);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(448, 24);
			this.panel8.TabIndex = 6;
			// 
			// rbLapE0Eigenvector
			// 
			this.rbLapE0Eigenvector.Checked = true;
			this.rbLapE0Eigenvector.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbLapE0Eigenvector.Location = new System.Drawing.Point(72, 0);
			this.rbLapE0Eigenvector.Name = "rbLapE0Eigenvector";
			this.rbLapE0Eigenvector.TabIndex = 5;
			this.rbLapE0Eigenvector.TabStop = true;
			this.rbLapE0Eigenvector.Text = "Eigenvector";
			this.rbLapE0Eigenvector.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// label55
			// 
			this.label55.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label55.Location = new System.Drawing.Point(0, 0);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(56, 23);
			this.label55.TabIndex = 4;
			this.label55.Text = "Sort by:";
			// 
			// rbLapE0Degree
			// 
			this.rbLapE0Degree.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbLapE0Degree.Location = new System.Drawing.Point(192, 0);
			this.rbLapE0Degree.Name = "rbLapE0Degree";
			this.rbLapE0Degree.Size = new System.Drawing.Size(112, 24);
			this.rbLapE0Degree.TabIndex = 5;
			this.rbLapE0Degree.Text = "Node Degree";
			this.rbLapE0Degree.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.rbLapE1Degree);
			this.panel9.Controls.Add(this.rbLapE1Eigenvector);
			this.panel9.Controls.Add(this.label56);
			this.panel9.Location = new System.Drawing.Point(504, 2832);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(448, 24);
			this.panel9.TabIndex = 7;
			// 
			// rbLapE1Degree
			// 
			this.rbLapE1Degree.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbLapE1Degree.Location = new System.Drawing.Point(192, 0);
			this.rbLapE1Degree.Name = "rbLapE1Degree";
			this.rbLapE1Degree.Size = new System.Drawing.Size(112, 24);
			this.rbLapE1Degree.TabIndex = 5;
			this.rbLapE1Degree.Text = "Node Degree";
			this.rbLapE1Degree.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// rbLapE1Eigenvector
			// 
			this.rbLapE1Eigenvector.Checked = true;
			this.rbLapE1Eigenvector.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbLapE1Eigenvector.Location = new System.Drawing.Point(72, 0);
			this.rbLapE1Eigenvector.Name = "rbLapE1Eigenvector";
			this.rbLapE1Eigenvector.TabIndex = 5;
			this.rbLapE1Eigenvector.TabStop = true;
			this.rbLapE1Eigenvector.Text = "Eigenvector";
			this.rbLapE1Eigenvector.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// label56
			// 
			this.label56.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label56.Location = new System.Drawing.Point(0, 0);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(56, 23);
			this.label56.TabIndex = 4;
			this.label56.Text = "Sort by:";
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.rbLapE2Degree);
			this.panel10.Controls.Add(this.rbLapE2Eigenvector);
			this.panel10.Controls.Add(this.label57);
			this.panel10.Location = new System.Drawing.Point(504, 3176);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(448, 24);
			this.panel10.TabIndex = 7;
			// 
			// rbLapE2Degree
			// 
			this.rbLapE2Degree.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbLapE2Degree.Location = new System.Drawing.Point(192, 0);
			this.rbLapE2Degree.Name = "rbLapE2Degree";
			this.rbLapE2Degree.Size = new System.Drawing.Size(112, 24);
			this.rbLapE2Degree.TabIndex = 5;
			this.rbLapE2Degree.Text = "Node Degree";
			this.rbLapE2Degree.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// rbLapE2Eigenvector
			// 
			this.rbLapE2Eigenvector.Checked = true;
			this.rbLapE2Eigenvector.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbLapE2Eigenvector.Location = new System.Drawing.Point(72, 0);
			this.rbLapE2Eigenvector.Name = "rbLapE2Eigenvector";
			this.rbLapE2Eigenvector.TabIndex = 5;
			this.rbLapE2Eigenvector.TabStop = true;
			this.rbLapE2Eigenvector.Text = "Eigenvector";
			this.rbLapE2Eigenvector.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// label57
			// 
			this.label57.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label57.Location = new System.Drawing.Point(0, 0);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(56, 23);
			this.label57.TabIndex = 4;
			this.label57.Text = "Sort by:";
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.rbLapE3Degree);
			this.panel11.Controls.Add(this.rbLapE3Eigenvector);
			this.panel11.Controls.Add(this.label58);
			this.panel11.Location = new System.Drawing.Point(504, 3520);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(448, 24);
			this.panel11.TabIndex = 7;
			// 
			// rbLapE3Degree
			// 
			this.rbLapE3Degree.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbLapE3Degree.Location = new System.Drawing.Point(192, 0);
			this.rbLapE3Degree.Name = "rbLapE3Degree";
			this.rbLapE3Degree.Size = new System.Drawing.Size(112, 24);
			this.rbLapE3Degree.TabIndex = 5;
			this.rbLapE3Degree.Text = "Node Degree";
			this.rbLapE3Degree.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// rbLapE3Eigenvector
			// 
			this.rbLapE3Eigenvector.Checked = true;
			this.rbLapE3Eigenvector.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbLapE3Eigenvector.Location = new System.Drawing.Point(72, 0);
			this.rbLapE3Eigenvector.Name = "rbLapE3Eigenvector";
			this.rbLapE3Eigenvector.TabIndex = 5;
			this.rbLapE3Eigenvector.TabStop = true;
			this.rbLapE3Eigenvector.Text = "Eigenvector";
			this.rbLapE3Eigenvector.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// label58
			// 
			this.label58.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label58.Location = new System.Drawing.Point(0, 0);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(56, 23);
			this.label58.TabIndex = 4;
			this.label58.Text = "Sort by:";
			// 
			// laplacianEigenvalues
			// 
			this.laplacianEigenvalues.BackColor = System.Drawing.Color.White;
			this.laplacianEigenvalues.Location = new System.Drawing.Point(8, 2208);
			this.laplacianEigenvalues.Name = "laplacianEigenvalues";
			this.laplacianEigenvalues.Size = new System.Drawing.Size(450, 280);
			this.laplacianEigenvalues.TabIndex = 3;
			this.laplacianEigenvalues.TabStop = false;
			// 
			// label59
			// 
			this.label59.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label59.Location = new System.Drawing.Point(152, 2496);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(160, 23);
			this.label59.TabIndex = 4;
			this.label59.Text = "Laplacian Eigenvalues";
			// 
			// label60
			// 
			this.label60.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label60.Location = new System.Drawing.Point(8, 2176);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(168, 32);
			this.label60.TabIndex = 0;
			this.label60.Text = "Laplacian Matrix";
			// 
			// lapIVP
			// 
			this.lapIVP.BackColor = System.Drawing.Color.White;
			this.lapIVP.Location = new System.Drawing.Point(8, 2536);
			this.lapIVP.Name = "lapIVP";
			this.lapIVP.Size = new System.Drawing.Size(450, 280);
			this.lapIVP.TabIndex = 3;
			this.lapIVP.TabStop = false;
			// 
			// label61
			// 
			this.label61.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label61.Location = new System.Drawing.Point(88, 2824);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(288, 23);
			this.label61.TabIndex = 4;
			this.label61.Text = "Inverse Participation Ratio (λ vs. log(ivp(λ)))";
			// 
			// label62
			// 
			this.label62.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label62.Location = new System.Drawing.Point(136, 3152);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(184, 23);
			this.label62.TabIndex = 4;
			this.label62.Text = "Laplacian Spectral Density";
			// 
			// lapSpec
			// 
			this.lapSpec.BackColor = System.Drawing.Color.White;
			this.lapSpec.Location = new System.Drawing.Point(8, 2864);
			this.lapSpec.Name = "lapSpec";
			this.lapSpec.Size = new System.Drawing.Size(450, 280);
			this.lapSpec.TabIndex = 3;
			this.lapSpec.TabStop = false;
			// 
			// laplacianEigenvectorZero
			// 
			this.laplacianEigenvectorZero.BackColor = System.Drawing.Color.White;
			this.laplacianEigenvectorZero.Location = new System.Drawing.Point(504, 2208);
			this.laplacianEigenvectorZero.Name = "laplacianEigenvectorZero";
			this.laplacianEigenvectorZero.Size = new System.Drawing.Size(450, 280);
			this.laplacianEigenvectorZero.Tag = "value";
			this.laplacianEigenvectorZero.TabIndex = 3;
			this.laplacianEigenvectorZero.TabStop = false;
			// 
			// laplacianEigenvectorTwo
			// 
			this.laplacianEigenvectorTwo.BackColor = System.Drawing.Color.White;
			this.laplacianEigenvectorTwo.Location = new System.Drawing.Point(504, 2896);
			this.laplacianEigenvectorTwo.Name = "laplacianEigenvectorTwo";
			this.laplacianEigenvectorTwo.Size = new System.Drawing.Size(450, 280);
			this.laplacianEigenvectorTwo.Tag = "value";
			this.laplacianEigenvectorTwo.TabIndex = 3;
			this.laplacianEigenvectorTwo.TabStop = false;
			// 
			// laplacianEigenvectorOne
			// 
			this.laplacianEigenvectorOne.BackColor = System.Drawing.Color.White;
			this.laplacianEigenvectorOne.Location = new System.Drawing.Point(504, 2552);
			this.laplacianEigenvectorOne.Name = "laplacianEigenvectorOne";
			this.laplacianEigenvectorOne.Size = new System.Drawing.Size(450, 280);
			this.laplacianEigenvectorOne.Tag = "value";
			this.laplacianEigenvectorOne.TabIndex = 3;
			this.laplacianEigenvectorOne.TabStop = false;
			// 
			// label63
			// 
			this.label63.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label63.Location = new System.Drawing.Point(632, 2512);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(192, 23);
			this.label63.TabIndex = 4;
			this.label63.Text = "Laplacian Eigenvector Zero";
			// 
			// label64
			// 
			this.label64.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label64.Location = new System.Drawing.Point(632, 2856);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(184, 23);
			this.label64.TabIndex = 4;
			this.label64.Text = "Laplacian Eigenvector One";
			// 
			// label65
			// 
			this.label65.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label65.Location = new System.Drawing.Point(632, 3200);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(184, 23);
			this.label65.TabIndex = 4;
			this.label65.Text = "Laplacian Eigenvector Two";
			// 
			// label66
			// 
			this.label66.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label66.Location = new System.Drawing.Point(88, 4248);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(288, 23);
			this.label66.TabIndex = 4;
			this.label66.Text = "Inverse Participation Ratio (λ vs. log(ivp(λ)))";
			// 
			// label67
			// 
			this.label67.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label67.Location = new System.Drawing.Point(104, 4576);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(256, 23);
			this.label67.TabIndex = 4;
			this.label67.Text = "Normalized Laplacian Spectral Density";
			// 
			// normLapSpec
			// 
			this.normLapSpec.BackColor = System.Drawing.Color.White;
			this.normLapSpec.Location = new System.Drawing.Point(8, 4288);
			this.normLapSpec.Name = "normLapSpec";
			this.normLapSpec.Size = new System.Drawing.Size(450, 280);
			this.normLapSpec.TabIndex = 3;
			this.normLapSpec.TabStop = false;
			// 
			// normLaplacianEigenvectorZero
			// 
			this.normLaplacianEigenvectorZero.BackColor = System.Drawing.Color.White;
			this.normLaplacianEigenvectorZero.Location = new System.Drawing.Point(504, 3632);
			this.normLaplacianEigenvectorZero.Name = "normLaplacianEigenvectorZero";
			this.normLaplacianEigenvectorZero.Size = new System.Drawing.Size(450, 280);
			this.normLaplacianEigenvectorZero.Tag = "value";
			this.normLaplacianEigenvectorZero.TabIndex = 3;
			this.normLaplacianEigenvectorZero.TabStop = false;
			// 
			// normLaplacianEigenvectorTwo
			// 
			this.normLaplacianEigenvectorTwo.BackColor = System.Drawing.Color.White;
			this.normLaplacianEigenvectorTwo.Location = new System.Drawing.Point(504, 4320);
			this.normLaplacianEigenvectorTwo.Name = "normLaplacianEigenvectorTwo";
			this.normLaplacianEigenvectorTwo.Size = new System.Drawing.Size(450, 280);
			this.normLaplacianEigenvectorTwo.Tag = "value";
			this.normLaplacianEigenvectorTwo.TabIndex = 3;
			this.normLaplacianEigenvectorTwo.TabStop = false;
			// 
			// panel12
			// 
			this.panel12.Controls.Add(this.rbNormLapE2Degree);
			this.panel12.Controls.Add(this.rbNormLapE2Eigenvector);
			this.panel12.Controls.Add(this.label68);
			this.panel12.Location = new System.Drawing.Point(504, 4600);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(448, 24);
			this.panel12.TabIndex = 7;
			// 
			// rbNormLapE2Degree
			// 
			this.rbNormLapE2Degree.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbNormLapE2Degree.Location = new System.Drawing.Point(192, 0);
			this.rbNormLapE2Degree.Name = "rbNormLapE2Degree";
			this.rbNormLapE2Degree.Size = new System.Drawing.Size(112, 24);
			this.rbNormLapE2Degree.TabIndex = 5;
			this.rbNormLapE2Degree.Text = "Node Degree";
			this.rbNormLapE2Degree.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// rbNormLapE2Eigenvector
			// 
			this.rbNormLapE2Eigenvector.Checked = true;
			this.rbNormLapE2Eigenvector.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbNormLapE2Eigenvector.Location = new System.Drawing.Point(72, 0);
			this.rbNormLapE2Eigenvector.Name = "rbNormLapE2Eigenvector";
			this.rbNormLapE2Eigenvector.TabIndex = 5;
			this.rbNormLapE2Eigenvector.TabStop = true;
			this.rbNormLapE2Eigenvector.Text = "Eigenvector";
			this.rbNormLapE2Eigenvector.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// label68
			// 
			this.label68.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label68.Location = new System.Drawing.Point(0, 0);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(56, 23);
			this.label68.TabIndex = 4;
			this.label68.Text = "Sort by:";
			// 
			// label69
			// 
			this.label69.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label69.Location = new System.Drawing.Point(600, 3936);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(264, 23);
			this.label69.TabIndex = 4;
			this.label69.Text = "Normalized Laplacian Eigenvector Zero";
			// 
			// label70
			// 
			this.label70.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label70.Location = new System.Drawing.Point(600, 4624);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(256, 23);
			this.label70.TabIndex = 4;
			this.label70.Text = "Normalized Laplacian Eigenvector Two";
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.rbNormLapE3Degree);
			this.panel13.Controls.Add(this.rbNormLapE3Eigenvector);
			this.panel13.Controls.Add(this.label71);
			this.panel13.Location = new System.Drawing.Point(504, 4944);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(448, 24);
			this.panel13.TabIndex = 7;
			// 
			// rbNormLapE3Degree
			// 
			this.rbNormLapE3Degree.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbNormLapE3Degree.Location = new System.Drawing.Point(192, 0);
			this.rbNormLapE3Degree.Name = "rbNormLapE3Degree";
			this.rbNormLapE3Degree.Size = new System.Drawing.Size(112, 24);
			this.rbNormLapE3Degree.TabIndex = 5;
			this.rbNormLapE3Degree.Text = "Node Degree";
			this.rbNormLapE3Degree.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// rbNormLapE3Eigenvector
			// 
			this.rbNormLapE3Eigenvector.Checked = true;
			this.rbNormLapE3Eigenvector.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbNormLapE3Eigenvector.Location = new System.Drawing.Point(72, 0);
			this.rbNormLapE3Eigenvector.Name = "rbNormLapE3Eigenvector";
			this.rbNormLapE3Eigenvector.TabIndex = 5;
			this.rbNormLapE3Eigenvector.TabStop = true;
			this.rbNormLapE3Eigenvector.Text = "Eigenvector";
			this.rbNormLapE3Eigenvector.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// label71
			// 
			this.label71.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label71.Location = new System.Drawing.Point(0, 0);
			this.label71.Name = "label71";
			this.label71.Size = new System.Drawing.Size(56, 23);
			this.label71.TabIndex = 4;
			this.label71.Text = "Sort by:";
			// 
			// label72
			// 
			this.label72.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label72.Location = new System.Drawing.Point(600, 4968);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(264, 23);
			this.label72.TabIndex = 4;
			this.label72.Text = "Normalized Laplacian Eigenvector Three";
			// 
			// normLaplacianEigenvectorThree
			// 
			this.normLaplacianEigenvectorThree.BackColor = System.Drawing.Color.White;
			this.normLaplacianEigenvectorThree.Location = new System.Drawing.Point(504, 4664);
			this.normLaplacianEigenvectorThree.Name = "normLaplacianEigenvectorThree";
			this.normLaplacianEigenvectorThree.Size = new System.Drawing.Size(450, 280);
			this.normLaplacianEigenvectorThree.Tag = "value";
			this.normLaplacianEigenvectorThree.TabIndex = 3;
			this.normLaplacianEigenvectorThree.TabStop = false;
			// 
			// panel14
			// 
			this.panel14.Controls.Add(this.rbNormLapE0Eigenvector);
			this.panel14.Controls.Add(this.label73);
			this.panel14.Controls.Add(this.rbNormLapE0Degree);
			this.panel14.Location = new System.Drawing.Point(504, 3912);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(448, 24);
			this.panel14.TabIndex = 6;
			// 
			// rbNormLapE0Eigenvector
			// 
			this.rbNormLapE0Eigenvector.Checked = true;
			this.rbNormLapE0Eigenvector.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbNormLapE0Eigenvector.Location = new System.Drawing.Point(72, 0);
			this.rbNormLapE0Eigenvector.Name = "rbNormLapE0Eigenvector";
			this.rbNormLapE0Eigenvector.TabIndex = 5;
			this.rbNormLapE0Eigenvector.TabStop = true;
			this.rbNormLapE0Eigenvector.Text = "Eigenvector";
			this.rbNormLapE0Eigenvector.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// label73
			// 
			this.label73.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label73.Location = new System.Drawing.Point(0, 0);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(56, 23);
			this.label73.TabIndex = 4;
			this.label73.Text = "Sort by:";
			// 
			// rbNormLapE0Degree
			// 
			this.rbNormLapE0Degree.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbNormLapE0Degree.Location = new System.Drawing.Point(192, 0);
			this.rbNormLapE0Degree.Name = "rbNormLapE0Degree";
			this.rbNormLapE0Degree.Size = new System.Drawing.Size(112, 24);
			this.rbNormLapE0Degree.TabIndex = 5;
			this.rbNormLapE0Degree.Text = "Node Degree";
			this.rbNormLapE0Degree.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// normLaplacianEigenvalues
			// 
			this.normLaplacianEigenvalues.BackColor = System.Drawing.Color.White;
			this.normLaplacianEigenvalues.Location = new System.Drawing.Point(8, 3632);
			this.normLaplacianEigenvalues.Name = "normLaplacianEigenvalues";
			this.normLaplacianEigenvalues.Size = new System.Drawing.Size(450, 280);
			this.normLaplacianEigenvalues.TabIndex = 3;
			this.normLaplacianEigenvalues.TabStop = false;
			// 
			// label74
			// 
			this.label74.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label74.Location = new System.Drawing.Point(120, 3920);
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size(224, 23);
			this.label74.TabIndex = 4;
			this.label74.Text = "Normalized Laplacian Eigenvalues";
			// 
			// label75
			// 
			this.label75.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label75.Location = new System.Drawing.Point(8, 3600);
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size(280, 32);
			this.label75.TabIndex = 0;
			this.label75.Text = "Normalized Laplacian Matrix";
			// 
			// normLapIVP
			// 
			this.normLapIVP.BackColor = System.Drawing.Color.White;
			this.normLapIVP.Location = new System.Drawing.Point(8, 3960);
			this.normLapIVP.Name = "normLapIVP";
			this.normLapIVP.Size = new System.Drawing.Size(450, 280);
			this.normLapIVP.TabIndex = 3;
			this.normLapIVP.TabStop = false;
			// 
			// panel15
			// 
			this.panel15.Controls.Add(this.rbNormLapE1Degree);
			this.panel15.Controls.Add(this.rbNormLapE1Eigenvector);
			this.panel15.Controls.Add(this.label76);
			this.panel15.Location = new System.Drawing.Point(504, 4256);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(448, 24);
			this.panel15.TabIndex = 7;
			// 
			// rbNormLapE1Degree
			// 
			this.rbNormLapE1Degree.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbNormLapE1Degree.Location = new System.Drawing.Point(192, 0);
			this.rbNormLapE1Degree.Name = "rbNormLapE1Degree";
			this.rbNormLapE1Degree.Size = new System.Drawing.Size(112, 24);
			this.rbNormLapE1Degree.TabIndex = 5;
			this.rbNormLapE1Degree.Text = "Node Degree";
			this.rbNormLapE1Degree.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// rbNormLapE1Eigenvector
			// 
			this.rbNormLapE1Eigenvector.Checked = true;
			this.rbNormLapE1Eigenvector.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbNormLapE1Eigenvector.Location = new System.Drawing.Point(72, 0);
			this.rbNormLapE1Eigenvector.Name = "rbNormLapE1Eigenvector";
			this.rbNormLapE1Eigenvector.TabIndex = 5;
			this.rbNormLapE1Eigenvector.TabStop = true;
			this.rbNormLapE1Eigenvector.Text = "Eigenvector";
			this.rbNormLapE1Eigenvector.CheckedChanged += new System.EventHandler(this.Sort_Changed);
			// 
			// label76
			// 
			this.label76.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label76.Location = new System.Drawing.Point(0, 0);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(56, 23);
			this.label76.TabIndex = 4;
			this.label76.Text = "Sort by:";
			// 
			// normLaplacianEigenvectorOne
			// 
			this.normLaplacianEigenvectorOne.BackColor = System.Drawing.Color.White;
			this.normLaplacianEigenvectorOne.Location = new System.Drawing.Point(504, 3976);
			this.normLaplacianEigenvectorOne.Name = "normLaplacianEigenvectorOne";
			this.normLaplacianEigenvectorOne.Size = new System.Drawing.Size(450, 280);
			this.normLaplacianEigenvectorOne.Tag = "value";
			this.normLaplacianEigenvectorOne.TabIndex = 3;
			this.normLaplacianEigenvectorOne.TabStop = false;
			// 
			// label77
			// 
			this.label77.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label77.Location = new System.Drawing.Point(600, 4280);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(256, 23);
			this.label77.TabIndex = 4;
			this.label77.Text = "Normalized Laplacian Eigenvector One";
			// 
			// pnlOps
			// 
			this.pnlOps.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.pnlOps.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlOps.Controls.Add(this.btnResetDisplay);
			this.pnlOps.Controls.Add(this.cbDrawConnectedEdges);
			this.pnlOps.Controls.Add(this.ddlZoomFactor);
			this.pnlOps.Controls.Add(this.rbSelectNode);
			this.pnlOps.Controls.Add(this.btnCollapsePanel);
			this.pnlOps.Controls.Add(this.btnTextOutput);
			this.pnlOps.Controls.Add(this.btnExportVRML);
			this.pnlOps.Controls.Add(this.label26);
			this.pnlOps.Controls.Add(this.label28);
			this.pnlOps.Controls.Add(this.rbZoom);
			this.pnlOps.Controls.Add(this.label29);
			this.pnlOps.Controls.Add(this.label30);
			this.pnlOps.Controls.Add(this.cbDrawOtherEdges);
			this.pnlOps.Location = new System.Drawing.Point(8, 168);
			this.pnlOps.Name = "pnlOps";
			this.pnlOps.Size = new System.Drawing.Size(344, 208);
			this.pnlOps.TabIndex = 6;
			// 
			// btnResetDisplay
			// 
			this.btnResetDisplay.BackColor = System.Drawing.SystemColors.Control;
			this.btnResetDisplay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnResetDisplay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnResetDisplay.Location = new System.Drawing.Point(8, 120);
			this.btnResetDisplay.Name = "btnResetDisplay";
			this.btnResetDisplay.Size = new System.Drawing.Size(328, 23);
			this.btnResetDisplay.TabIndex = 5;
			this.btnResetDisplay.Text = "Reset Display";
			this.btnResetDisplay.Click += new System.EventHandler(this.btnResetDisplay_Click);
			// 
			// cbDrawConnectedEdges
			// 
			this.cbDrawConnectedEdges.Checked = true;
			this.cbDrawConnectedEdges.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbDrawConnectedEdges.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbDrawConnectedEdges.Location = new System.Drawing.Point(64, 182);
			this.cbDrawConnectedEdges.Name = "cbDrawConnectedEdges";
			this.cbDrawConnectedEdges.Size = new System.Drawing.Size(144, 24);
			this.cbDrawConnectedEdges.TabIndex = 4;
			this.cbDrawConnectedEdges.Text = "Connected Edges";
			this.cbDrawConnectedEdges.CheckedChanged += new System.EventHandler(this.cbDrawEdges_Changed);
			// 
			// ddlZoomFactor
			// 
			this.ddlZoomFactor.Location = new System.Drawing.Point(276, 152);
			this.ddlZoomFactor.Maximum = new System.Decimal(new int[] {
																		  10,
																		  0,
																		  0,
																		  0});
			this.ddlZoomFactor.Minimum = new System.Decimal(new int[] {
																		  25,
																		  0,
																		  0,
																		  131072});
			this.ddlZoomFactor.Name = "ddlZoomFactor";
			this.ddlZoomFactor.Size = new System.Drawing.Size(45, 20);
			this.ddlZoomFactor.TabIndex = 3;
			this.ddlZoomFactor.Value = new System.Decimal(new int[] {
																		2,
																		0,
																		0,
																		0});
			this.ddlZoomFactor.ValueChanged += new System.EventHandler(this.ddlZoomFactor_ValueChanged);
			// 
			// rbSelectNode
			// 
			this.rbSelectNode.Checked = true;
			this.rbSelectNode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbSelectNode.Location = new System.Drawing.Point(104, 152);
			this.rbSelectNode.Name = "rbSelectNode";
			this.rbSelectNode.TabIndex = 2;
			this.rbSelectNode.TabStop = true;
			this.rbSelectNode.Text = "Select Node";
			// 
			// btnCollapsePanel
			// 
			this.btnCollapsePanel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCollapsePanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCollapsePanel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCollapsePanel.Location = new System.Drawing.Point(8, 30);
			this.btnCollapsePanel.Name = "btnCollapsePanel";
			this.btnCollapsePanel.Size = new System.Drawing.Size(328, 24);
			this.btnCollapsePanel.TabIndex = 1;
			this.btnCollapsePanel.Text = "Collapse Vertices";
			this.btnCollapsePanel.Click += new System.EventHandler(this.btnCollapsePanel_Click);
			// 
			// btnTextOutput
			// 
			this.btnTextOutput.BackColor = System.Drawing.SystemColors.Control;
			this.btnTextOutput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTextOutput.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnTextOutput.Location = new System.Drawing.Point(8, 59);
			this.btnTextOutput.Name = "btnTextOutput";
			this.btnTextOutput.Size = new System.Drawing.Size(328, 24);
			this.btnTextOutput.TabIndex = 1;
			this.btnTextOutput.Text = "Export Connected Component Data";
			this.btnTextOutput.Click += new System.EventHandler(this.btnTextOutput_Click);
			// 
			// btnExportVRML
			// 
			this.btnExportVRML.BackColor = System.Drawing.SystemColors.Control;
			this.btnExportVRML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExportVRML.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnExportVRML.Location = new System.Drawing.Point(8, 88);
			this.btnExportVRML.Name = "btnExportVRML";
			this.btnExportVRML.Size = new System.Drawing.Size(328, 23);
			this.btnExportVRML.TabIndex = 1;
			this.btnExportVRML.Text = "(None)";
			this.btnExportVRML.Click += new System.EventHandler(this.btnExportVRML_Click);
			// 
			// label26
			// 
			this.label26.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label26.Location = new System.Drawing.Point(8, 5);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(112, 23);
			this.label26.TabIndex = 0;
			this.label26.Text = "Operations";
			// 
			// label28
			// 
			this.label28.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label28.Location = new System.Drawing.Point(8, 152);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(88, 23);
			this.label28.TabIndex = 0;
			this.label28.Text = "Graph click:";
			// 
			// rbZoom
			// 
			this.rbZoom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbZoom.Location = new System.Drawing.Point(214, 152);
			this.rbZoom.Name = "rbZoom";
			this.rbZoom.Size = new System.Drawing.Size(64, 24);
			this.rbZoom.TabIndex = 2;
			this.rbZoom.Text = "Zoom";
			// 
			// label29
			// 
			this.label29.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label29.Location = new System.Drawing.Point(324, 152);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(16, 23);
			this.label29.TabIndex = 0;
			this.label29.Text = "x";
			// 
			// label30
			// 
			this.label30.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label30.Location = new System.Drawing.Point(8, 182);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(48, 16);
			this.label30.TabIndex = 0;
			this.label30.Text = "Draw:";
			// 
			// cbDrawOtherEdges
			// 
			this.cbDrawOtherEdges.Checked = true;
			this.cbDrawOtherEdges.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbDrawOtherEdges.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbDrawOtherEdges.Location = new System.Drawing.Point(208, 182);
			this.cbDrawOtherEdges.Name = "cbDrawOtherEdges";
			this.cbDrawOtherEdges.TabIndex = 4;
			this.cbDrawOtherEdges.Text = "Other Edges";
			this.cbDrawOtherEdges.CheckedChanged += new System.EventHandler(this.cbDrawEdges_Changed);
			// 
			// rbDisplayMain
			// 
			this.rbDisplayMain.Checked = true;
			this.rbDisplayMain.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbDisplayMain.Location = new System.Drawing.Point(376, 624);
			this.rbDisplayMain.Name = "rbDisplayMain";
			this.rbDisplayMain.Size = new System.Drawing.Size(160, 24);
			this.rbDisplayMain.TabIndex = 3;
			this.rbDisplayMain.TabStop = true;
			this.rbDisplayMain.Text = "Fruchterman-Reingold";
			this.rbDisplayMain.CheckedChanged += new System.EventHandler(this.gDisplay_Change);
			// 
			// verticesLB
			// 
			this.verticesLB.Location = new System.Drawing.Point(8, 24);
			this.verticesLB.Name = "verticesLB";
			this.verticesLB.Size = new System.Drawing.Size(168, 134);
			this.verticesLB.TabIndex = 1;
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label24.Location = new System.Drawing.Point(8, 8);
			this.label24.Name = "label24";
			this.label24.TabIndex = 2;
			this.label24.Text = "Current Vertex:";
			// 
			// edgesLB
			// 
			this.edgesLB.Location = new System.Drawing.Point(184, 24);
			this.edgesLB.Name = "edgesLB";
			this.edgesLB.Size = new System.Drawing.Size(168, 134);
			this.edgesLB.TabIndex = 1;
			// 
			// label25
			// 
			this.label25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label25.Location = new System.Drawing.Point(184, 8);
			this.label25.Name = "label25";
			this.label25.TabIndex = 2;
			this.label25.Text = "Connected To:";
			// 
			// rbDisplayLaplacian
			// 
			this.rbDisplayLaplacian.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbDisplayLaplacian.Location = new System.Drawing.Point(544, 624);
			this.rbDisplayLaplacian.Name = "rbDisplayLaplacian";
			this.rbDisplayLaplacian.Size = new System.Drawing.Size(152, 24);
			this.rbDisplayLaplacian.TabIndex = 3;
			this.rbDisplayLaplacian.Text = "Laplacian Embedding";
			this.rbDisplayLaplacian.CheckedChanged += new System.EventHandler(this.gDisplay_Change);
			// 
			// rbDisplayPCA
			// 
			this.rbDisplayPCA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbDisplayPCA.Location = new System.Drawing.Point(704, 624);
			this.rbDisplayPCA.Name = "rbDisplayPCA";
			this.rbDisplayPCA.Size = new System.Drawing.Size(160, 24);
			this.rbDisplayPCA.TabIndex = 3;
			this.rbDisplayPCA.Text = "PCA Projection of Data";
			this.rbDisplayPCA.CheckedChanged += new System.EventHandler(this.gDisplay_Change);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.vName);
			this.panel1.Controls.Add(this.connInfo);
			this.panel1.Controls.Add(this.vDegree);
			this.panel1.Controls.Add(this.pnlVertexComponentInfo);
			this.panel1.Controls.Add(this.pnlShowComponent);
			this.panel1.Location = new System.Drawing.Point(8, 384);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(344, 272);
			this.panel1.TabIndex = 6;
			// 
			// vName
			// 
			this.vName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vName.Location = new System.Drawing.Point(8, 8);
			this.vName.Name = "vName";
			this.vName.Size = new System.Drawing.Size(328, 23);
			this.vName.TabIndex = 0;
			this.vName.Text = "vName";
			// 
			// connInfo
			// 
			this.connInfo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.connInfo.Location = new System.Drawing.Point(8, 40);
			this.connInfo.Name = "connInfo";
			this.connInfo.Size = new System.Drawing.Size(328, 32);
			this.connInfo.TabIndex = 0;
			this.connInfo.Text = "connInfo";
			// 
			// vDegree
			// 
			this.vDegree.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vDegree.Location = new System.Drawing.Point(8, 80);
			this.vDegree.Name = "vDegree";
			this.vDegree.Size = new System.Drawing.Size(328, 16);
			this.vDegree.TabIndex = 0;
			this.vDegree.Text = "connInfo";
			// 
			// pnlVertexComponentInfo
			// 
			this.pnlVertexComponentInfo.Controls.Add(this.vCC);
			this.pnlVertexComponentInfo.Controls.Add(this.vDist);
			this.pnlVertexComponentInfo.Controls.Add(this.label31);
			this.pnlVertexComponentInfo.Controls.Add(this.label32);
			this.pnlVertexComponentInfo.Controls.Add(this.label33);
			this.pnlVertexComponentInfo.Controls.Add(this.label34);
			this.pnlVertexComponentInfo.Controls.Add(this.label35);
			this.pnlVertexComponentInfo.Controls.Add(this.label36);
			this.pnlVertexComponentInfo.Controls.Add(this.label37);
			this.pnlVertexComponentInfo.Controls.Add(this.vAdjE0);
			this.pnlVertexComponentInfo.Controls.Add(this.vAdjE1);
			this.pnlVertexComponentInfo.Controls.Add(this.vAdjE2);
			this.pnlVertexComponentInfo.Controls.Add(this.vAdjE3);
			this.pnlVertexComponentInfo.Controls.Add(this.vLapE3);
			this.pnlVertexComponentInfo.Controls.Add(this.vLapE0);
			this.pnlVertexComponentInfo.Controls.Add(this.vLapE2);
			this.pnlVertexComponentInfo.Controls.Add(this.vLapE1);
			this.pnlVertexComponentInfo.Controls.Add(this.vNormLapE3);
			this.pnlVertexComponentInfo.Controls.Add(this.vNormLapE0);
			this.pnlVertexComponentInfo.Controls.Add(this.vNormLapE2);
			this.pnlVertexComponentInfo.Controls.Add(this.vNormLapE1);
			this.pnlVertexComponentInfo.Location = new System.Drawing.Point(0, 104);
			this.pnlVertexComponentInfo.Name = "pnlVertexComponentInfo";
			this.pnlVertexComponentInfo.Size = new System.Drawing.Size(344, 168);
			this.pnlVertexComponentInfo.TabIndex = 2;
			// 
			// vCC
			// 
			this.vCC.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vCC.Location = new System.Drawing.Point(8, 8);
			this.vCC.Name = "vCC";
			this.vCC.Size = new System.Drawing.Size(328, 16);
			this.vCC.TabIndex = 0;
			this.vCC.Text = "vCC";
			// 
			// vDist
			// 
			this.vDist.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vDist.Location = new System.Drawing.Point(8, 32);
			this.vDist.Name = "vDist";
			this.vDist.Size = new System.Drawing.Size(328, 16);
			this.vDist.TabIndex = 0;
			this.vDist.Text = "vDist";
			// 
			// label31
			// 
			this.label31.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label31.Location = new System.Drawing.Point(8, 75);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(24, 16);
			this.label31.TabIndex = 0;
			this.label31.Text = "λ0";
			// 
			// label32
			// 
			this.label32.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label32.Location = new System.Drawing.Point(8, 99);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(24, 16);
			this.label32.TabIndex = 0;
			this.label32.Text = "λ1";
			// 
			// label33
			// 
			this.label33.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label33.Location = new System.Drawing.Point(8, 123);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(24, 16);
			this.label33.TabIndex = 0;
			this.label33.Text = "λ2";
			// 
			// label34
			// 
			this.label34.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label34.Location = new System.Drawing.Point(40, 56);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(61, 16);
			this.label34.TabIndex = 0;
			this.label34.Text = "Adjacency";
			// 
			// label35
			// 
			this.label35.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label35.Location = new System.Drawing.Point(136, 56);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(72, 16);
			this.label35.TabIndex = 0;
			this.label35.Text = "Laplacian";
			// 
			// label36
			// 
			this.label36.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label36.Location = new System.Drawing.Point(236, 56);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(104, 16);
			this.label36.TabIndex = 0;
			this.label36.Text = "Norm. Laplacian";
			// 
			// label37
			// 
			this.label37.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label37.Location = new System.Drawing.Point(8, 147);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(24, 16);
			this.label37.TabIndex = 0;
			this.label37.Text = "λ3";
			// 
			// vAdjE0
			// 
			this.vAdjE0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vAdjE0.Location = new System.Drawing.Point(40, 75);
			this.vAdjE0.Name = "vAdjE0";
			this.vAdjE0.Size = new System.Drawing.Size(80, 16);
			this.vAdjE0.TabIndex = 0;
			this.vAdjE0.Text = "vAdjE0";
			// 
			// vAdjE1
			// 
			this.vAdjE1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vAdjE1.Location = new System.Drawing.Point(40, 99);
			this.vAdjE1.Name = "vAdjE1";
			this.vAdjE1.Size = new System.Drawing.Size(80, 16);
			this.vAdjE1.TabIndex = 0;
			this.vAdjE1.Text = "vAdjE1";
			// 
			// vAdjE2
			// 
			this.vAdjE2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vAdjE2.Location = new System.Drawing.Point(40, 123);
			this.vAdjE2.Name = "vAdjE2";
			this.vAdjE2.Size = new System.Drawing.Size(80, 16);
			this.vAdjE2.TabIndex = 0;
			this.vAdjE2.Text = "vAdjE2";
			// 
			// vAdjE3
			// 
			this.vAdjE3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vAdjE3.Location = new System.Drawing.Point(40, 147);
			this.vAdjE3.Name = "vAdjE3";
			this.vAdjE3.Size = new System.Drawing.Size(80, 16);
			this.vAdjE3.TabIndex = 0;
			this.vAdjE3.Text = "vAdjE3";
			// 
			// vLapE3
			// 
			this.vLapE3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vLapE3.Location = new System.Drawing.Point(136, 147);
			this.vLapE3.Name = "vLapE3";
			this.vLapE3.Size = new System.Drawing.Size(96, 21);
			this.vLapE3.TabIndex = 0;
			this.vLapE3.Text = "vLapE3";
			// 
			// vLapE0
			// 
			this.vLapE0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vLapE0.Location = new System.Drawing.Point(136, 75);
			this.vLapE0.Name = "vLapE0";
			this.vLapE0.Size = new System.Drawing.Size(96, 16);
			this.vLapE0.TabIndex = 0;
			this.vLapE0.Text = "vLapE0";
			// 
			// vLapE2
			// 
			this.vLapE2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vLapE2.Location = new System.Drawing.Point(136, 123);
			this.vLapE2.Name = "vLapE2";
			this.vLapE2.Size = new System.Drawing.Size(96, 16);
			this.vLapE2.TabIndex = 0;
			this.vLapE2.Text = "vLapE2";
			// 
			// vLapE1
			// 
			this.vLapE1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vLapE1.Location = new System.Drawing.Point(136, 99);
			this.vLapE1.Name = "vLapE1";
			this.vLapE1.Size = new System.Drawing.Size(96, 16);
			this.vLapE1.TabIndex = 0;
			this.vLapE1.Text = "vLapE1";
			// 
			// vNormLapE3
			// 
			this.vNormLapE3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vNormLapE3.Location = new System.Drawing.Point(236, 147);
			this.vNormLapE3.Name = "vNormLapE3";
			this.vNormLapE3.Size = new System.Drawing.Size(96, 16);
			this.vNormLapE3.TabIndex = 0;
			this.vNormLapE3.Text = "vNormLapE3";
			// 
			// vNormLapE0
			// 
			this.vNormLapE0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vNormLapE0.Location = new System.Drawing.Point(236, 75);
			this.vNormLapE0.Name = "vNormLapE0";
			this.vNormLapE0.Size = new System.Drawing.Size(96, 16);
			this.vNormLapE0.TabIndex = 0;
			this.vNormLapE0.Text = "vNormLapE0";
			// 
			// vNormLapE2
			// 
			this.vNormLapE2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vNormLapE2.Location = new System.Drawing.Point(236, 123);
			this.vNormLapE2.Name = "vNormLapE2";
			this.vNormLapE2.Size = new System.Drawing.Size(96, 16);
			this.vNormLapE2.TabIndex = 0;
			this.vNormLapE2.Text = "vNormLapE2";
			// 
			// vNormLapE1
			// 
			this.vNormLapE1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vNormLapE1.Location = new System.Drawing.Point(236, 99);
			this.vNormLapE1.Name = "vNormLapE1";
			this.vNormLapE1.Size = new System.Drawing.Size(96, 16);
			this.vNormLapE1.TabIndex = 0;
			this.vNormLapE1.Text = "vNormLapE1";
			// 
			// pnlShowComponent
			// 
			this.pnlShowComponent.Controls.Add(this.lblShowComponent);
			this.pnlShowComponent.Location = new System.Drawing.Point(0, 104);
			this.pnlShowComponent.Name = "pnlShowComponent";
			this.pnlShowComponent.Size = new System.Drawing.Size(344, 56);
			this.pnlShowComponent.TabIndex = 1;
			// 
			// lblShowComponent
			// 
			this.lblShowComponent.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblShowComponent.Location = new System.Drawing.Point(8, 8);
			this.lblShowComponent.Name = "lblShowComponent";
			this.lblShowComponent.Size = new System.Drawing.Size(328, 32);
			this.lblShowComponent.TabIndex = 0;
			this.lblShowComponent.Text = "Connected component insufficiently large to calculate data. ";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.laplacianDisplay);
			this.panel3.Controls.Add(this.graphDisplay);
			this.panel3.Controls.Add(this.pcaDisplay);
			this.panel3.Location = new System.Drawing.Point(360, 8);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(608, 608);
			this.panel3.TabIndex = 8;
			// 
			// laplacianDisplay
			// 
			this.laplacianDisplay.Location = new System.Drawing.Point(8, 8);
			this.laplacianDisplay.Name = "laplacianDisplay";
			this.laplacianDisplay.Size = new System.Drawing.Size(600, 600);
			this.laplacianDisplay.TabIndex = 4;
			this.laplacianDisplay.TabStop = false;
			this.laplacianDisplay.Visible = false;
			// 
			// graphDisplay
			// 
			this.graphDisplay.Location = new System.Drawing.Point(8, 8);
			this.graphDisplay.Name = "graphDisplay";
			this.graphDisplay.Size = new System.Drawing.Size(600, 600);
			this.graphDisplay.TabIndex = 0;
			this.graphDisplay.TabStop = false;
			// 
			// pcaDisplay
			// 
			this.pcaDisplay.Location = new System.Drawing.Point(8, 8);
			this.pcaDisplay.Name = "pcaDisplay";
			this.pcaDisplay.Size = new System.Drawing.Size(600, 600);
			this.pcaDisplay.TabIndex = 5;
			this.pcaDisplay.TabStop = false;
			this.pcaDisplay.Visible = false;
			// 
			// pnlCollapseNodes
			// 
			this.pnlCollapseNodes.Controls.Add(this.btnCollapse);
			this.pnlCollapseNodes.Controls.Add(this.tbCollapseLabel);
			this.pnlCollapseNodes.Controls.Add(this.label78);
			this.pnlCollapseNodes.Controls.Add(this.collapseLB);
			this.pnlCollapseNodes.Controls.Add(this.label79);
			this.pnlCollapseNodes.Controls.Add(this.btnCancelCollapse);
			this.pnlCollapseNodes.Location = new System.Drawing.Point(0, 0);
			this.pnlCollapseNodes.Name = "pnlCollapseNodes";
			this.pnlCollapseNodes.Size = new System.Drawing.Size(992, 664);
			this.pnlCollapseNodes.TabIndex = 9;
			this.pnlCollapseNodes.Visible = false;
			// 
			// btnCollapse
			// 
			this.btnCollapse.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCollapse.Location = new System.Drawing.Point(32, 456);
			this.btnCollapse.Name = "btnCollapse";
			this.btnCollapse.Size = new System.Drawing.Size(136, 23);
			this.btnCollapse.TabIndex = 3;
			this.btnCollapse.Text = "Collapse nodes";
			this.btnCollapse.Click += new System.EventHandler(this.btnCollapse_Click);
			// 
			// tbCollapseLabel
			// 
			this.tbCollapseLabel.Location = new System.Drawing.Point(176, 408);
			this.tbCollapseLabel.Name = "tbCollapseLabel";
			this.tbCollapseLabel.Size = new System.Drawing.Size(208, 20);
			this.tbCollapseLabel.TabIndex = 2;
			this.tbCollapseLabel.Text = "";
			// 
			// label78
			// 
			this.label78.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label78.Location = new System.Drawing.Point(32, 32);
			this.label78.Name = "label78";
			this.label78.Size = new System.Drawing.Size(336, 23);
			this.label78.TabIndex = 1;
			this.label78.Text = "Choose nodes to collapse:";
			// 
			// collapseLB
			// 
			this.collapseLB.Location = new System.Drawing.Point(32, 72);
			this.collapseLB.Name = "collapseLB";
			this.collapseLB.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.collapseLB.Size = new System.Drawing.Size(176, 303);
			this.collapseLB.TabIndex = 0;
			// 
			// label79
			// 
			this.label79.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label79.Location = new System.Drawing.Point(32, 408);
			this.label79.Name = "label79";
			this.label79.Size = new System.Drawing.Size(136, 23);
			this.label79.TabIndex = 1;
			this.label79.Text = "New node\'s label:";
			// 
			// btnCancelCollapse
			// 
			this.btnCancelCollapse.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancelCollapse.Location = new System.Drawing.Point(184, 456);
			this.btnCancelCollapse.Name = "btnCancelCollapse";
			this.btnCancelCollapse.Size = new System.Drawing.Size(136, 23);
			this.btnCancelCollapse.TabIndex = 3;
			this.btnCancelCollapse.Text = "Cancel";
			this.btnCancelCollapse.Click += new System.EventHandler(this.btnCancelCollapse_Click);
			// 
			// pnlExport
			// 
			this.pnlExport.Controls.Add(this.outAdjEigenvalue);
			this.pnlExport.Controls.Add(this.label81);
			this.pnlExport.Controls.Add(this.btnExportAdjacency);
			this.pnlExport.Controls.Add(this.btnExportDone);
			this.pnlExport.Controls.Add(this.label80);
			this.pnlExport.Controls.Add(this.btnExportLaplacian);
			this.pnlExport.Controls.Add(this.btnExportNormLaplacian);
			this.pnlExport.Controls.Add(this.btnExportAdjacencyEigenInformation);
			this.pnlExport.Controls.Add(this.outAdjIVP);
			this.pnlExport.Controls.Add(this.outAdjSpec);
			this.pnlExport.Controls.Add(this.outAdjEigenvector);
			this.pnlExport.Controls.Add(this.outLapIVP);
			this.pnlExport.Controls.Add(this.outLapEigenvector);
			this.pnlExport.Controls.Add(this.outLapEigenvalue);
			this.pnlExport.Controls.Add(this.outLapSpec);
			this.pnlExport.Controls.Add(this.btnExportLaplacianEigenInformation);
			this.pnlExport.Controls.Add(this.btnExportNormalizedLaplacianEigenInformation);
			this.pnlExport.Controls.Add(this.outNormLapIVP);
			this.pnlExport.Controls.Add(this.outNormLapEigenvector);
			this.pnlExport.Controls.Add(this.outNormLapEigenvalue);
			this.pnlExport.Controls.Add(this.outNormLapSpec);
			this.pnlExport.Controls.Add(this.btnExportNodeInformation);
			this.pnlExport.Controls.Add(this.outNodeLabel);
			this.pnlExport.Controls.Add(this.outNodeID);
			this.pnlExport.Controls.Add(this.outNodeDegree);
			this.pnlExport.Controls.Add(this.outNodeCK);
			this.pnlExport.Controls.Add(this.outNodeAvgDist);
			this.pnlExport.Controls.Add(this.outNodeMaxDist);
			this.pnlExport.Controls.Add(this.outNodeAdjEig);
			this.pnlExport.Controls.Add(this.outNodeLapEig);
			this.pnlExport.Controls.Add(this.outNodeNormLapEig);
			this.pnlExport.Controls.Add(this.btnExportNodeNodeWeight);
			this.pnlExport.Location = new System.Drawing.Point(0, 0);
			this.pnlExport.Name = "pnlExport";
			this.pnlExport.Size = new System.Drawing.Size(992, 664);
			this.pnlExport.TabIndex = 10;
			this.pnlExport.Visible = false;
			// 
			// outAdjEigenvalue
			// 
			this.outAdjEigenvalue.Checked = true;
			this.outAdjEigenvalue.CheckState = System.Windows.Forms.CheckState.Checked;
			this.outAdjEigenvalue.Enabled = false;
			this.outAdjEigenvalue.Location = new System.Drawing.Point(304, 152);
			this.outAdjEigenvalue.Name = "outAdjEigenvalue";
			this.outAdjEigenvalue.TabIndex = 4;
			this.outAdjEigenvalue.Text = "Eigenvalue";
			// 
			// label81
			// 
			this.label81.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label81.Location = new System.Drawing.Point(16, 80);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(288, 23);
			this.label81.TabIndex = 3;
			this.label81.Text = "Click on a button to export the desired file:";
			// 
			// btnExportAdjacency
			// 
			this.btnExportAdjacency.Location = new System.Drawing.Point(32, 120);
			this.btnExportAdjacency.Name = "btnExportAdjacency";
			this.btnExportAdjacency.Size = new System.Drawing.Size(184, 23);
			this.btnExportAdjacency.TabIndex = 2;
			this.btnExportAdjacency.Text = "Adjacency matrix";
			this.btnExportAdjacency.Click += new System.EventHandler(this.btnExportAdjacency_Click);
			// 
			// btnExportDone
			// 
			this.btnExportDone.Location = new System.Drawing.Point(368, 16);
			this.btnExportDone.Name = "btnExportDone";
			this.btnExportDone.Size = new System.Drawing.Size(128, 23);
			this.btnExportDone.TabIndex = 1;
			this.btnExportDone.Text = "Done";
			this.btnExportDone.Click += new System.EventHandler(this.btnExportDone_Click);
			// 
			// label80
			// 
			this.label80.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label80.Location = new System.Drawing.Point(16, 16);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(312, 23);
			this.label80.TabIndex = 0;
			this.label80.Text = "Export data as tab-delimited text";
			// 
			// btnExportLaplacian
			// 
			this.btnExportLaplacian.Location = new System.Drawing.Point(32, 160);
			this.btnExportLaplacian.Name = "btnExportLaplacian";
			this.btnExportLaplacian.Size = new System.Drawing.Size(184, 23);
			this.btnExportLaplacian.TabIndex = 2;
			this.btnExportLaplacian.Text = "Laplacian matrix";
			this.btnExportLaplacian.Click += new System.EventHandler(this.btnExportLaplacian_Click);
			// 
			// btnExportNormLaplacian
			// 
			this.btnExportNormLaplacian.Location = new System.Drawing.Point(32, 200);
			this.btnExportNormLaplacian.Name = "btnExportNormLaplacian";
			this.btnExportNormLaplacian.Size = new System.Drawing.Size(184, 23);
			this.btnExportNormLaplacian.TabIndex = 2;
			this.btnExportNormLaplacian.Text = "Normalized Laplacian matrix";
			this.btnExportNormLaplacian.Click += new System.EventHandler(this.btnExportNormLaplacian_Click);
			// 
			// btnExportAdjacencyEigenInformation
			// 
			this.btnExportAdjacencyEigenInformation.Location = new System.Drawing.Point(288, 120);
			this.btnExportAdjacencyEigenInformation.Name = "btnExportAdjacencyEigenInformation";
			this.btnExportAdjacencyEigenInformation.Size = new System.Drawing.Size(272, 23);
			this.btnExportAdjacencyEigenInformation.TabIndex = 2;
			this.btnExportAdjacencyEigenInformation.Text = "Adjacency eigenvalue information";
			this.btnExportAdjacencyEigenInformation.Click += new System.EventHandler(this.btnExportAdjacencyEigenInformation_Click);
			// 
			// outAdjIVP
			// 
			this.outAdjIVP.Location = new System.Drawing.Point(304, 176);
			this.outAdjIVP.Name = "outAdjIVP";
			this.outAdjIVP.Size = new System.Drawing.Size(160, 24);
			this.outAdjIVP.TabIndex = 4;
			this.outAdjIVP.Text = "Inverse participation ratio";
			// 
			// outAdjSpec
			// 
			this.outAdjSpec.Location = new System.Drawing.Point(304, 200);
			this.outAdjSpec.Name = "outAdjSpec";
			this.outAdjSpec.Size = new System.Drawing.Size(224, 24);
			this.outAdjSpec.TabIndex = 4;
			this.outAdjSpec.Text = "Spectral Density (will be two columns)";
			// 
			// outAdjEigenvector
			// 
			this.outAdjEigenvector.Location = new System.Drawing.Point(304, 224);
			this.outAdjEigenvector.Name = "outAdjEigenvector";
			this.outAdjEigenvector.Size = new System.Drawing.Size(224, 24);
			this.outAdjEigenvector.TabIndex = 4;
			this.outAdjEigenvector.Text = "Eigenvector";
			// 
			// outLapIVP
			// 
			this.outLapIVP.Location = new System.Drawing.Point(296, 336);
			this.outLapIVP.Name = "outLapIVP";
			this.outLapIVP.Size = new System.Drawing.Size(160, 24);
			this.outLapIVP.TabIndex = 4;
			this.outLapIVP.Text = "Inverse participation ratio";
			// 
			// outLapEigenvector
			// 
			this.outLapEigenvector.Location = new System.Drawing.Point(296, 384);
			this.outLapEigenvector.Name = "outLapEigenvector";
			this.outLapEigenvector.Size = new System.Drawing.Size(224, 24);
			this.outLapEigenvector.TabIndex = 4;
			this.outLapEigenvector.Text = "Eigenvector";
			// 
			// outLapEigenvalue
			// 
			this.outLapEigenvalue.Checked = true;
			this.outLapEigenvalue.CheckState = System.Windows.Forms.CheckState.Checked;
			this.outLapEigenvalue.Enabled = false;
			this.outLapEigenvalue.Location = new System.Drawing.Point(296, 312);
			this.outLapEigenvalue.Name = "outLapEigenvalue";
			this.outLapEigenvalue.TabIndex = 4;
			this.outLapEigenvalue.Text = "Eigenvalue";
			// 
			// outLapSpec
			// 
			this.outLapSpec.Location = new System.Drawing.Point(296, 360);
			this.outLapSpec.Name = "outLapSpec";
			this.outLapSpec.Size = new System.Drawing.Size(224, 24);
			this.outLapSpec.TabIndex = 4;
			this.outLapSpec.Text = "Spectral Density (will be two columns)";
			// 
			// btnExportLaplacianEigenInformation
			// 
			this.btnExportLaplacianEigenInformation.Location = new System.Drawing.Point(280, 280);
			this.btnExportLaplacianEigenInformation.Name = "btnExportLaplacianEigenInformation";
			this.btnExportLaplacianEigenInformation.Size = new System.Drawing.Size(272, 23);
			this.btnExportLaplacianEigenInformation.TabIndex = 2;
			this.btnExportLaplacianEigenInformation.Text = "Laplacian eigenvalue information";
			this.btnExportLaplacianEigenInformation.Click += new System.EventHandler(this.btnExportLaplacianEigenInformation_Click);
			// 
			// btnExportNormalizedLaplacianEigenInformation
			// 
			this.btnExportNormalizedLaplacianEigenInformation.Location = new System.Drawing.Point(280, 440);
			this.btnExportNormalizedLaplacianEigenInformation.Name = "btnExportNormalizedLaplacianEigenInformation";
			this.btnExportNormalizedLaplacianEigenInformation.Size = new System.Drawing.Size(272, 23);
			this.btnExportNormalizedLaplacianEigenInformation.TabIndex = 2;
			this.btnExportNormalizedLaplacianEigenInformation.Text = "Normalized Laplacian eigenvalue information";
			this.btnExportNormalizedLaplacianEigenInformation.Click += new System.EventHandler(this.btnExportNormalizedLaplacianEigenInformation_Click);
			// 
			// outNormLapIVP
			// 
			this.outNormLapIVP.Location = new System.Drawing.Point(296, 496);
			this.outNormLapIVP.Name = "outNormLapIVP";
			this.outNormLapIVP.Size = new System.Drawing.Size(160, 24);
			this.outNormLapIVP.TabIndex = 4;
			this.outNormLapIVP.Text = "Inverse participation ratio";
			// 
			// outNormLapEigenvector
			// 
			this.outNormLapEigenvector.Location = new System.Drawing.Point(296, 544);
			this.outNormLapEigenvector.Name = "outNormLapEigenvector";
			this.outNormLapEigenvector.Size = new System.Drawing.Size(224, 24);
			this.outNormLapEigenvector.TabIndex = 4;
			this.outNormLapEigenvector.Text = "Eigenvector";
			// 
			// outNormLapEigenvalue
			// 
			this.outNormLapEigenvalue.Checked = true;
			this.outNormLapEigenvalue.CheckState = System.Windows.Forms.CheckState.Checked;
			this.outNormLapEigenvalue.Enabled = false;
			this.outNormLapEigenvalue.Location = new System.Drawing.Point(296, 472);
			this.outNormLapEigenvalue.Name = "outNormLapEigenvalue";
			this.outNormLapEigenvalue.TabIndex = 4;
			this.outNormLapEigenvalue.Text = "Eigenvalue";
			// 
			// outNormLapSpec
			// 
			this.outNormLapSpec.Location = new System.Drawing.Point(296, 520);
			this.outNormLapSpec.Name = "outNormLapSpec";
			this.outNormLapSpec.Size = new System.Drawing.Size(224, 24);
			this.outNormLapSpec.TabIndex = 4;
			this.outNormLapSpec.Text = "Spectral Density (will be two columns)";
			// 
			// btnExportNodeInformation
			// 
			this.btnExportNodeInformation.Location = new System.Drawing.Point(600, 120);
			this.btnExportNodeInformation.Name = "btnExportNodeInformation";
			this.btnExportNodeInformation.Size = new System.Drawing.Size(272, 23);
			this.btnExportNodeInformation.TabIndex = 2;
			this.btnExportNodeInformation.Text = "Node Information";
			this.btnExportNodeInformation.Click += new System.EventHandler(this.btnExportNodeInformation_Click);
			// 
			// outNodeLabel
			// 
			this.outNodeLabel.Checked = true;
			this.outNodeLabel.CheckState = System.Windows.Forms.CheckState.Checked;
			this.outNodeLabel.Enabled = false;
			this.outNodeLabel.Location = new System.Drawing.Point(616, 152);
			this.outNodeLabel.Name = "outNodeLabel";
			this.outNodeLabel.TabIndex = 4;
			this.outNodeLabel.Text = "Label";
			// 
			// outNodeID
			// 
			this.outNodeID.Location = new System.Drawing.Point(616, 176);
			this.outNodeID.Name = "outNodeID";
			this.outNodeID.TabIndex = 4;
			this.outNodeID.Text = "ID Numer";
			// 
			// outNodeDegree
			// 
			this.outNodeDegree.Location = new System.Drawing.Point(616, 200);
			this.outNodeDegree.Name = "outNodeDegree";
			this.outNodeDegree.Size = new System.Drawing.Size(160, 24);
			this.outNodeDegree.TabIndex = 4;
			this.outNodeDegree.Text = "Degree";
			// 
			// outNodeCK
			// 
			this.outNodeCK.Location = new System.Drawing.Point(616, 224);
			this.outNodeCK.Name = "outNodeCK";
			this.outNodeCK.Size = new System.Drawing.Size(160, 24);
			this.outNodeCK.TabIndex = 4;
			this.outNodeCK.Text = "Clustering coefficient";
			// 
			// outNodeAvgDist
			// 
			this.outNodeAvgDist.Location = new System.Drawing.Point(616, 248);
			this.outNodeAvgDist.Name = "outNodeAvgDist";
			this.outNodeAvgDist.Size = new System.Drawing.Size(160, 24);
			this.outNodeAvgDist.TabIndex = 4;
			this.outNodeAvgDist.Text = "Distance -- Average";
			// 
			// outNodeMaxDist
			// 
			this.outNodeMaxDist.Location = new System.Drawing.Point(616, 272);
			this.outNodeMaxDist.Name = "outNodeMaxDist";
			this.outNodeMaxDist.Size = new System.Drawing.Size(160, 24);
			this.outNodeMaxDist.TabIndex = 4;
			this.outNodeMaxDist.Text = "Distance -- Maximum";
			// 
			// outNodeAdjEig
			// 
			this.outNodeAdjEig.Location = new System.Drawing.Point(616, 296);
			this.outNodeAdjEig.Name = "outNodeAdjEig";
			this.outNodeAdjEig.Size = new System.Drawing.Size(248, 24);
			this.outNodeAdjEig.TabIndex = 4;
			this.outNodeAdjEig.Text = "Primary adjacency eigenvector components";
			// 
			// outNodeLapEig
			// 
			this.outNodeLapEig.Location = new System.Drawing.Point(616, 320);
			this.outNodeLapEig.Name = "outNodeLapEig";
			this.outNodeLapEig.Size = new System.Drawing.Size(248, 24);
			this.outNodeLapEig.TabIndex = 4;
			this.outNodeLapEig.Text = "Primary Laplacian eigenvector components";
			// 
			// outNodeNormLapEig
			// 
			this.outNodeNormLapEig.Location = new System.Drawing.Point(616, 344);
			this.outNodeNormLapEig.Name = "outNodeNormLapEig";
			this.outNodeNormLapEig.Size = new System.Drawing.Size(304, 24);
			this.outNodeNormLapEig.TabIndex = 4;
			this.outNodeNormLapEig.Text = "Primary normalized Laplacian eigenvector components";
			// 
			// btnExportNodeNodeWeight
			// 
			this.btnExportNodeNodeWeight.Location = new System.Drawing.Point(32, 240);
			this.btnExportNodeNodeWeight.Name = "btnExportNodeNodeWeight";
			this.btnExportNodeNodeWeight.Size = new System.Drawing.Size(184, 23);
			this.btnExportNodeNodeWeight.TabIndex = 2;
			this.btnExportNodeNodeWeight.Text = "Node node weight file";
			this.btnExportNodeNodeWeight.Click += new System.EventHandler(this.btnExportNodeNodeWeight_Click);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(992, 662);
			this.Controls.Add(this.pnlStepTwo);
			this.Controls.Add(this.pnlCollapseNodes);
			this.Controls.Add(this.pnlExport);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.pnlStepOne);
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Text = "SpectralNet";
			this.pnlStepOne.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel16.ResumeLayout(false);
			this.pnlStepTwo.ResumeLayout(false);
			this.pnlProgress.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numSimilarities)).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.pnlComponent.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel11.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.panel14.ResumeLayout(false);
			this.panel15.ResumeLayout(false);
			this.pnlOps.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ddlZoomFactor)).EndInit();
			this.panel1.ResumeLayout(false);
			this.pnlVertexComponentInfo.ResumeLayout(false);
			this.pnlShowComponent.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.pnlCollapseNodes.ResumeLayout(false);
			this.pnlExport.ResumeLayout(false);
			this.ResumeLayout(false);

		} 

	}
}
