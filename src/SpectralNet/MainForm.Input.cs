/*
 * Turns the user's input choice into a ChemGraph and moves the form from the input steps to the
 * main display. The file-chooser handlers only copy a path into a text box. btnSubmit_Click locks
 * the inputs and calls createGraphFromUIChoice, which dispatches on the checked radio button to a
 * file parser or a random generator. It then applies the chosen options, runs layout, adds PCA
 * coordinates when they exist and reattaches the list-box selection handler. skipToDisplayScreen
 * does the same for a node-node-weight file with all three analysis options on, and resetUI
 * returns everything to step one. The parsers read their file twice: once to count lines for the
 * graph's capacity, then again to build vertices and edges.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.IO;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Stats;
using System.Text.RegularExpressions;

namespace SpectralNet
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Windows Forms needs the UI thread in a single-threaded apartment, which dialogs such as
		/// the OpenFileDialogs below rely on.
		/// </summary>
		[STAThread]
		static void Main(string[] args) 
		{
			// Run blocks until this form closes, so the process lives exactly as long as the main
			// window.
			Application.Run(new MainForm(args));
		}

		/// <summary>
		/// Only the chosen path is stored in the text box; the file is not opened until Submit, so
		/// a bad file is reported there.
		/// </summary>
		private void btnChooseFileRaw_Click(object sender, System.EventArgs e) 
		{
			if(this.openFileRaw.ShowDialog() == DialogResult.OK)
			{
				this.inputRawDataUpload.Text = this.openFileRaw.FileName;
			}
		}


		private void btnChooseFileAdjacency_Click(object sender, System.EventArgs e) 
		{
			if(this.openFileAdjacency.ShowDialog() == DialogResult.OK)
			{
				this.inputCorrelationMatrixUpload.Text = this.openFileAdjacency.FileName;
			}
		}
		private void btnChooseFilePajek_Click(object sender, System.EventArgs e) 
		{
			if(this.openFilePajek.ShowDialog() == DialogResult.OK)
			{
				this.inputFileUpload.Text = this.openFilePajek.FileName;
			}
		}

		private void btnChooseFileNodeNodeWeight_Click(object sender, System.EventArgs e) 
		{
			if(this.openFileNodeNodeWeight.ShowDialog() == DialogResult.OK)
			{
				this.inputNodeEdgesUpload.Text = this.openFileNodeNodeWeight.FileName;
			}
		}

		
		/// <summary>
		/// Only panel visibility changes here; nothing entered in step one is validated or read
		/// yet.
		/// </summary>
		private void btnNextStep1_Click(object sender, System.EventArgs e) 
		{
			this.pnlStepOne.Visible = false;
			this.pnlStepTwo.Visible = true;
		}

		/// <summary>
		/// Builds the display straight from a node-node-weight file whose first line is skipped,
		/// with force-directed layout, Dijkstra and clustering coefficient always enabled. It does
		/// not go through createGraphFromUIChoice, so a parse exception reaches the caller instead
		/// of being shown in an error box.
		/// </summary>
		private void skipToDisplayScreen(string filename)
		{
			// The old vertex list is emptied before the new graph is built, so the list box never
			// shows vertices of the graph being replaced.
			verticesLB.DataSource = new ArrayList();
			verticesLB.Refresh();
			// Passing true makes the parser discard the file's first line in both of its passes.
			this.graph = this.generateGraphFromNodeNodeWeightFile(filename, true);	
			this.graph.submittedViaCommandLine = true;
			if(this.graph == null){
				throw new System.Exception("Input file not in the correct format.  Please see documentation for how to create a properly formatted nodenodeweight file.");
			}else{
				this.graph.options.doFR = true;
				this.graph.options.doDijkstra = true;
				this.graph.options.doClusterCoeff = true;
				
				this.graph.UpdateComponents();
				// The loop exits after one entry, so the selected vertex is whichever entry the
				// Vertices collection enumerates first; on an empty graph nothing is selected.
				foreach (DictionaryEntry de in this.graph.Vertices)
				{
					this.graph.SelectedVertex = (Vertex)(de.Value);
					break;
				}
				this.updateVertexListBox();
				ChemGraph.frGraph(this.graph);
				ChemGraph.setupGraph(this.graph);
				this.graph.setOriginalCoords();
				// This path never computes PCA, so the PCA view is hidden.
				this.rbDisplayPCA.Visible = false;
				this.graph.DisplayType = displayType.Normal;
				this.changeVertexToCurrent();
				this.btnExportVRML.Text = "Export Embedding as VRML";
				// Export starts disabled for every new graph, whatever state the previous graph
				// left it in.
				this.btnExportVRML.Enabled = false;
				
				this.pnlMain.Visible = true;
				this.pnlStepTwo.Visible = false;

				// Selection is cleared before Vertex_Select is attached, so this clearing cannot
				// trigger the handler.
				this.edgesLB.ClearSelected();
				// Removing before adding keeps exactly one subscription per list box even when an
				// earlier graph already attached the handler; removing a delegate that is not
				// attached does nothing.
				this.verticesLB.SelectedIndexChanged -= new EventHandler(this.Vertex_Select);
				this.edgesLB.SelectedIndexChanged -= new EventHandler(this.Vertex_Select);
				this.verticesLB.SelectedIndexChanged += new EventHandler(this.Vertex_Select);
				this.edgesLB.SelectedIndexChanged += new EventHandler(this.Vertex_Select);
			}
			

		}

		/// <summary>
		/// Locks the option controls for the run and advances the progress bar to 10, 80 and 90 at
		/// fixed steps. If no graph comes back, the error has already been shown, and resetUI
		/// returns to step one with all upload paths cleared.
		/// </summary>
		private void btnSubmit_Click(object sender, System.EventArgs e)
		{
			this.doFR.Enabled = false;
			this.cbDoDijkstra.Enabled = false;
			this.cbDoClusterCoefficient.Enabled = false;

			this.chemchem.Enabled = false;
			this.numSimilarities.Enabled = false;
			this.chemRegex.Enabled = false;
			this.btnSubmit.Enabled = false;

			this.pnlProgress.Visible = true;
			this.lblProgress.Visible = true;
			this.lblProgress.Refresh();
			this.pbMain.Visible = true;

			// Same reason as in skipToDisplayScreen: the list box is emptied before the new graph
			// exists.
			verticesLB.DataSource = new ArrayList();
			verticesLB.Refresh();

			// convert file into graph
			this.graph = createGraphFromUIChoice();
			

			if(this.graph == null){
				this.resetUI();
				return;
			}

			this.pbMain.Value = 10;

			
			// chemChemGraph returns a graph that replaces the loaded one, so the progress bar and
			// options below attach to the replacement.
			if (this.chemchem.Checked) {
					this.graph = ChemGraph.chemChemGraph(this.graph, int.Parse(this.numSimilarities.Value.ToString()));
			}
			this.graph.pb = pbMain;

		
			
			// Options are only ever set to true here; an unchecked box leaves whatever value the
			// graph already holds.
			if(this.doFR.Checked){
				this.graph.options.doFR = true;
			}

			if(this.cbDoDijkstra.Checked){
				this.graph.options.doDijkstra = true;
			}

			if(this.cbDoClusterCoefficient.Checked){
				this.graph.options.doClusterCoeff = true;
			}

			this.graph.UpdateComponents();
			foreach (DictionaryEntry de in this.graph.Vertices)
			{
				this.graph.SelectedVertex = (Vertex)(de.Value);
				break;
			}
			this.updateVertexListBox();

			
			this.pbMain.Value = 80;

			// setupGraph runs in both branches; only the force-directed pass depends on the
			// checkbox.
			if(this.doFR.Checked){
				ChemGraph.frGraph(this.graph);
				ChemGraph.setupGraph(this.graph);
			}else{
				ChemGraph.setupGraph(this.graph);
			}

			this.graph.setOriginalCoords();
			
			this.pbMain.Value = 90;

			// Within this file pcaCalculated is set only by generateGraphFromRawInput when its PCA
			// box is checked.
			if (graph.pcaCalculated)	{
				
				graph.calculatePcaGraphCoords();
				this.rbDisplayPCA.Visible = true;

				// The PCA coordinates just computed are copied into the Orig fields of every
				// vertex.
				foreach(DictionaryEntry de in this.graph.Vertices){
					Vertex v = (Vertex)de.Value;
					v.XPcaOrig = v.XPca;
					v.YPcaOrig = v.YPca;
				}
			}else{
				this.rbDisplayPCA.Visible = false;
			}

			// A graph built after Return to start opens on the main view, whatever view the last
			// one showed.
			this.rbDisplayMain.Checked = true;
			this.graph.DisplayType = displayType.Normal;
			this.changeVertexToCurrent();

			this.btnExportVRML.Text = "Export Embedding as VRML";
			this.btnExportVRML.Enabled = false;
			
			this.pnlMain.Visible = true;
			this.pnlStepTwo.Visible = false;

			this.edgesLB.ClearSelected();
			this.verticesLB.SelectedIndexChanged -= new EventHandler(this.Vertex_Select);
			this.edgesLB.SelectedIndexChanged -= new EventHandler(this.Vertex_Select);
			this.verticesLB.SelectedIndexChanged += new EventHandler(this.Vertex_Select);
			this.edgesLB.SelectedIndexChanged += new EventHandler(this.Vertex_Select);
		}

		/// <summary>
		/// Drops the graph, shows step one, re-selects raw-data input, clears all four upload paths
		/// and re-enables the controls that Submit locked. Vertex_Select is detached so that
		/// selection changes on the emptied list boxes do not reach it.
		/// </summary>
		private void resetUI(){
			this.pnlStepTwo.Visible = false;
			this.pnlMain.Visible = false;
			this.pnlCollapseNodes.Visible = false;
			this.pnlMain.Visible = false;
			this.pnlExport.Visible = false;
			this.pnlStepOne.Visible = true;
			this.graph = null;

			this.inputRawData.Checked = true;
			this.inputRawDataUpload.Text = "";
			this.inputCorrelationMatrixUpload.Text = "";
			this.inputFileUpload.Text = "";
			this.inputNodeEdgesUpload.Text = "";
			this.doFR.Enabled = true;
			this.cbDoDijkstra.Enabled = true;
			this.cbDoClusterCoefficient.Enabled = true;
			this.chemchem.Enabled = true;
			this.numSimilarities.Enabled = true;
			this.chemRegex.Enabled = true;
			this.btnSubmit.Enabled = true;
			this.pnlProgress.Visible = false;
			this.lblProgress.Visible = false;
			this.lblProgress.Refresh();
			this.verticesLB.SelectedIndexChanged -= new EventHandler(this.Vertex_Select);
			this.edgesLB.SelectedIndexChanged -= new EventHandler(this.Vertex_Select);
		}

		/// <summary>
		/// throwingInput is set only for the four file-based inputs, so the catch can tell file
		/// problems apart from generator problems. Every exception ends in an error box and a null
		/// return. A bad number typed in a generator's text box is reported as a generation error.
		/// For the adjacency matrix, the threshold is parsed after the flag is set, so a threshold
		/// like "abc" is reported as an input file error.
		/// </summary>
		private ChemGraph createGraphFromUIChoice() {
			bool throwingInput = false;
			try{
				if (this.inputFile.Checked){
					throwingInput = true;
					return generateGraphFromPajekFile(this.inputFileUpload.Text);
				}else if (this.inputNodeEdges.Checked){
					throwingInput = true;
					return generateGraphFromNodeNodeWeightFile(this.inputNodeEdgesUpload.Text);
				}else if (this.inputCorrelationMatrix.Checked){
					throwingInput = true;
					return generateGraphFromAdjacencyMatrixFile(this.inputCorrelationMatrixUpload.Text, this.cbSquareAdjacencyMatrix.Checked, double.Parse(this.tbRelevanceThreshold.Text));
				}else if (this.inputRawData.Checked){
					throwingInput = true;
					return generateGraphFromRawInput(this.inputRawDataUpload.Text);
				}else if (this.inputRandomER.Checked){
					return generateERGraph(int.Parse(this.erNumNodes.Text), double.Parse(this.erProbability.Text));
				}else if (this.inputRandomScaleFree.Checked){
					return generateScaleFreeGraph(int.Parse(this.sfNumNodes.Text), double.Parse(this.sfM.Text));
				}else if (this.inputRandomScaleFreeRewiring.Checked){
					return generateRewiringScaleFreeGraph(int.Parse(this.sfrwT.Text), int.Parse(this.sfrwM.Text), double.Parse(this.sfrwNewEdges.Text), double.Parse(this.sfrwRewire.Text));
				}else if (this.inputRandomHierarchical.Checked){
					return generateHierarchicalGraph(int.Parse(this.hierCS.Text), int.Parse(this.hierN.Text));
				}else if (this.inputRandomSmallWorld.Checked){
					return generateSmallWorldGraph(int.Parse(this.swN.Text), int.Parse(this.swK.Text), double.Parse(this.swP.Text));
				}else{
					// Reached only when none of the input radio buttons is checked.
					throw new System.Exception("What kind of graph are you asking for?");
				}
			}catch (Exception ex){
				if(throwingInput){
					showSeriousError("Error processing input file.  Make sure the file you uploaded is in the correct format.\n\nError message: "+ex.Message);
					return null;
				}else{
					showSeriousError("Serious error generating graph.\n\nError message: "+ex.Message);
					return null;
				}
			}
		}
		
		#region input methods

		/// <summary>
		/// Two modes. Correlation or eigenmap reads a tab-separated table with one header line;
		/// each later row is a node, labelled by column 0, or each column is a node when transpose
		/// is on. Edges come from pairwise r squared or distance. Bipartite mode makes header
		/// columns and data rows into two vertex sets, linked by cell values above a threshold.
		/// </summary>
		protected ChemGraph generateGraphFromRawInput(string filename) {
			ChemGraph G=null;
			StreamReader rawfile = new StreamReader(filename);
			int numberSimilarities = 0;
			if (rawCorrelate.Checked) {
				numberSimilarities = int.Parse(this.tbNearestNeighborsRawData.Text);
			}
			// If both radio buttons were somehow checked, the eigenmap neighbour count would win
			// because it is assigned last.
			if (rbEigenmap.Checked) {
				numberSimilarities = int.Parse(this.tbKEigenmap.Text);
			}

			string[] splitTab = null;
			char[] tt = new char[1] { '\t' };

			sortDescendingNodeDoubleVectorSortValue sortDescendingNodeDoubleVector = new sortDescendingNodeDoubleVectorSortValue();
			sortAscendingNodeDoubleVectorSortValue sortAscendingNodeDoubleVector = new sortAscendingNodeDoubleVectorSortValue();

			int lineCount = 0;
			int numDataPoints = 0;
			string thisLine = null;


			NodeDoubleVector[] nodeArray = null;
			string[] labelArray = null;

			if (rawCorrelate.Checked || rbEigenmap.Checked) {
				double relevanceThreshold = double.Parse(this.tbRelevanceThresholdRawData.Text.ToString());
				// For eigenmap the threshold is forced to 0, and the test below admits every pair
				// anyway, so the neighbour count alone limits edges.
				if (rbEigenmap.Checked) relevanceThreshold = 0;
				// The counting pass skips blank lines. numDataPoints is the field count of the
				// second non-blank line, the first data row. For a header plus three rows
				// "x\t1\t2\t3\t4", lineCount is 4 and numDataPoints is 5, giving a 3 by 4 matrix.
				while( (thisLine = rawfile.ReadLine()) != null ) {
					thisLine = thisLine.Trim();
					if (thisLine != "") {
						if (lineCount == 1) {
							numDataPoints = thisLine.Split(tt).Length;
						}
						lineCount += 1;
					}
				}
				//reset file and read contents.
				rawfile.BaseStream.Seek(0, SeekOrigin.Begin);
				rawfile.Close();
				// A fresh reader is opened so the second pass starts again at the first line.
				rawfile = new StreamReader(filename);

				
				// The first physical line is taken as the header; on an empty file ReadLine
				// returns null and the ToString call throws.
				thisLine = rawfile.ReadLine().ToString().Trim();
				// In transposed mode the header supplies node labels. With rows of 5 fields, a
				// header of 4 fields is used as is, and a header of 5 fields has its first corner
				// cell dropped. Any other count is rejected.
				if ((rawCorrelate.Checked && this.cbTransposeRawData.Checked) || (rbEigenmap.Checked && this.cbTransposeEigenmap.Checked)){
					int numElements = thisLine.Split(tt).Length;
					if( numElements == numDataPoints -1) {
						labelArray = thisLine.Split(tt);
					}else if (numElements == numDataPoints) {
						string[] tempLabelArray = thisLine.Split(tt);
						labelArray = new string[numDataPoints-1];
						for(int i = 1; i < tempLabelArray.Length; i++) {
							labelArray[i-1] = tempLabelArray[i];
						}
					}else{
						throw new Exception("Number of columns in header row does not match first data row.");
					}
				}else{
					// Without transpose there is one label slot per data row, filled from column 0
					// as rows are read.
					labelArray = new string[lineCount-1];
				}

				// One matrix row per data row and one column per value after the label column.
				DoubleMatrix inputData = new DoubleMatrix(lineCount-1, numDataPoints-1);

				int nodeCount = 1;
				// The header line was already consumed, and nodeCount starts at 1, so nodeCount-1
				// is the zero-based matrix row.
				while ( rawfile.Peek() >= 0 ) {
					thisLine = rawfile.ReadLine().ToString();
					if (thisLine.Trim() == "") continue;
					splitTab = thisLine.Trim().Split(tt);

					if ((rawCorrelate.Checked && !this.cbTransposeRawData.Checked) || (rbEigenmap.Checked && !this.cbTransposeEigenmap.Checked)) {
						labelArray[nodeCount-1] = splitTab[0];
					}
					for (int dataPoint = 1; dataPoint < splitTab.Length; dataPoint++) {
						inputData[nodeCount-1, dataPoint-1] = double.Parse(splitTab[dataPoint]);
					}
					nodeCount += 1;
				}

				if ((rawCorrelate.Checked && this.cbTransposeRawData.Checked) || (rbEigenmap.Checked && this.cbTransposeEigenmap.Checked)) {
					// Transpose data matrix.
					inputData = inputData.Transpose();
				}

				G = new ChemGraph(inputData.Rows, this.graphDisplay.Width, this.graphDisplay.Height);

				// Did user request PCA of raw data?
				if ((rawCorrelate.Checked && this.cbPCARawData.Checked) || (rbEigenmap.Checked && this.cbPCAEigenmap.Checked)) {
					// The PCA scores replace the data, so correlations and distances are computed
					// in score space; the scores are also kept on G for the PCA view.
					PrincipalComponentAnalysis pca = new PrincipalComponentAnalysis(inputData, true, true);
					inputData = pca.Scores;
					G.pcaScores = pca.Scores;
					G.pcaCalculated = true;
				}

				// Create node objects (NodeDoubleVector) out of rows of inputData matrix and put
				// them in nodeArray.
				nodeArray = new NodeDoubleVector[inputData.Rows];
				if (inputData.Rows != labelArray.Length) {
					throw new Exception("Mismatch in number of nodes and labels (code error?)");
				}
				for (int i = 0; i < inputData.Rows; i++) {
					nodeArray[i] = new NodeDoubleVector(labelArray[i],inputData.Cols);
					for (int j = 0; j < inputData.Cols; j++) {
						nodeArray[i].Values[j] = inputData[i,j];
					}
				}
				
				// Add nodes to the graph
				int nodeId = 0;
				// Vertex ids run 0..n-1 in matrix row order, and correspondingNode ties each
				// vector back to its vertex.
				for (int i = 0; i < nodeArray.Length; i++) {
					nodeArray[i].correspondingNode = G.addVertex(nodeId, nodeArray[i].correspondingNodeLabel, false);
					nodeId += 1;
				}
				
				// Compute edges between pairs of nodes.
				for (int i = 0; i < nodeArray.Length; i++) {
					NodeDoubleVector node1 = nodeArray[i];
					ArrayList tempArrayList = new ArrayList(nodeArray.Length);
					// Every other node not yet linked to this one is scored, so each node picks
					// its neighbours among all the others.
					for (int j = 0; j < nodeArray.Length; j++) {
						NodeDoubleVector node2 = nodeArray[j];
						double weightValue = 0;
						// sortValue is stored on node2 itself and is overwritten for each node1,
						// so it is only meaningful inside this iteration of i, where tempArrayList
						// is consumed.
						if (node1.correspondingNode!=node2.correspondingNode && !node1.correspondingNode.ConnectedTo.Contains(node2.correspondingNode)) {
							if(rawCorrelate.Checked) {
								double correlation = node1.calculateCorrelation(node2);
								// Squaring makes strong negative correlation count as strong: r =
								// -0.9 gives 0.81, the same as r = 0.9.
								weightValue = System.Math.Pow(correlation, 2);	
							}else{
								weightValue = node1.calculateDistance(node2);
							}

							if (weightValue > relevanceThreshold || rbEigenmap.Checked) {
								node2.sortValue = weightValue;
								tempArrayList.Add(node2);
							}
						}
					}

					//sort nodes array
					if(rawCorrelate.Checked) tempArrayList.Sort(sortDescendingNodeDoubleVector);
					else tempArrayList.Sort(sortAscendingNodeDoubleVector);
					// Correlation without the nearest-neighbour box links every pair above the
					// threshold. Otherwise only the first numberSimilarities entries are linked:
					// with 3 requested and 10 candidates that is 3 edges, with 2 candidates it is
					// 2.
					if (rawCorrelate.Checked && !this.cbNearestNeighborsRawData.Checked) {
						foreach (NodeDoubleVector thisNode in tempArrayList) {
							G.addEdge(node1.correspondingNode, thisNode.correspondingNode, "", thisNode.sortValue);
						}
					}else{
						for (int count = 0; count < Math.Min(numberSimilarities, tempArrayList.Count); count++) {
							NodeDoubleVector thisNode = (NodeDoubleVector) tempArrayList[count];
							double similarity = thisNode.sortValue;
							G.addEdge(node1.correspondingNode, thisNode.correspondingNode, "", similarity);
						}
					}
				}

				if (rbEigenmap.Checked) {
					if (this.rbEdgeWeightsHeatKernel.Checked) {
						double t = double.Parse(this.tbTEigenmap.Text);
						foreach (Edge e in G.Edges) {
							// Heat kernel turns a distance d into e^(-d²/t); for d = 2 and t = 4
							// the weight is e^-1, about 0.368, so nearer pairs get weights closer
							// to 1.
							e.weight = Math.Pow(Math.E, -((e.weight*e.weight)/t));
						}
					}else if (this.rbEdgeWeightsSimple.Checked) {
						foreach (Edge e in G.Edges) {
							e.weight = 1.0;
						}
					}else{
						throw new Exception("Unknown edge weight assignment method.");
					}
				}
			}else if (rawBipartite.Checked) {
				int nodeId = 0;
				double relevanceThreshold = double.Parse(this.tbRelevanceThresholdRawDataBipartite.Text.ToString());


				splitTab = rawfile.ReadLine().Trim().Split(tt);
				int totalVertices = splitTab.Length - 1;
					
				while( (thisLine = rawfile.ReadLine()) != null ) {
					totalVertices += 1;
				}

				G = new ChemGraph(totalVertices, this.graphDisplay.Width, this.graphDisplay.Height);

				for (int i = 1; i < splitTab.Length; i++) {
					G.addVertex(nodeId, splitTab[i], false);
					nodeId += 1;
				}

				//reset and parse out data for real.
				rawfile.BaseStream.Seek(0, SeekOrigin.Begin);
				rawfile.Close();
				rawfile = new StreamReader(filename);
				// The header line is read and discarded, since its column vertices already exist.
				thisLine = rawfile.ReadLine().ToString();
				while( rawfile.Peek() >= 0 ) {
					thisLine = rawfile.ReadLine().ToString();
					if (thisLine.Trim() == "") continue;
					splitTab = thisLine.Trim().Split(tt);
					G.addVertex(nodeId, splitTab[0], false);
					for (int i = 1; i < splitTab.Length; i++) {
						double edgeWeight = double.Parse(splitTab[i]);
						if (edgeWeight > relevanceThreshold) {
							G.addEdge(nodeId, i-1, "", edgeWeight);
						}
					}
					nodeId += 1;
				}
			}
				
			rawfile.Close();
			return G;
		}


		#region Random Graph Methods

		/// <summary>
		/// Vertices get ids 1..n, and each unordered pair i &lt; j gets an edge with probability
		/// pConnectNodes. For n = 4 that is 6 draws; p ≥ 1 gives the complete graph.
		/// </summary>
		protected ChemGraph generateERGraph(int numberNodes, double pConnectNodes) {
			int numberVertices = numberNodes;
			double pEdge = pConnectNodes;
			ChemGraph chChemicalNetwork = null;

			if (numberVertices < 2) {
				throw new Exception("Random E-R graph must have at least two vertices.");
			}
			chChemicalNetwork = new ChemGraph(numberVertices, this.graphDisplay.Width, this.graphDisplay.Height);

			for (int i = 1; i <= numberVertices; i++) {
				chChemicalNetwork.addVertex(i, "ER " + i.ToString(), false);
			}

			// One generator, seeded from the clock, draws every pair's value in turn, so the pairs
			// are independent.
			long tickCount = System.DateTime.Now.Ticks % 1000000;
			Random randomGenerator = new Random((int) (tickCount));

			for (int i = 1; i <= numberVertices; i++)	{
				for (int j = i+1; j <= numberVertices; j++) {
					double randomNumber;
		
					randomNumber = randomGenerator.NextDouble();
					if (randomNumber <= pEdge) {
						chChemicalNetwork.addEdge((Vertex)chChemicalNetwork.Vertices[i], (Vertex)chChemicalNetwork.Vertices[j], "", 1.0);
					}
				}
			}

			

			return chChemicalNetwork;
		}

		/// <summary>
		/// Preferential attachment from a three-vertex seed with edges 0-1 and 0-2. K starts at 4,
		/// that seed's degree sum, and grows by 2 per added edge. Each new vertex i tries every
		/// earlier j with probability m·deg(j)/K. For i = 3 and m = 1, vertex 0 gets 2/4 = 0.5 and
		/// vertex 1 gets 1/4. A vertex that ends up with no edges keeps probability 0 for all later
		/// vertices.
		/// </summary>
		protected ChemGraph generateScaleFreeGraph(int numberNodes, double averageDegree) {
			ChemGraph chChemicalNetwork=null;
			int n = numberNodes;
			double m = averageDegree;

			if (n < 3) {
				throw new Exception("Random scale-free graph must have at least three vertices.");
			}
			// m multiplies each attachment probability, and 3 is the seed size.
			if (m > 3.0){
				throw new Exception("The value of m cannot be larger than the size of m0, which is 3.");
			}

			chChemicalNetwork = new ChemGraph(n, this.graphDisplay.Width, this.graphDisplay.Height);

			chChemicalNetwork.addVertex(0, "SF 0", false);
			chChemicalNetwork.addVertex(1, "SF 1", false);
			chChemicalNetwork.addVertex(2, "SF 2", false);

			chChemicalNetwork.addEdge(0,1, "", 1);
			chChemicalNetwork.addEdge(0,2, "", 1);

			double K = 4;

			long tickCount = System.DateTime.Now.Ticks % 1000000;
			Random randomGenerator = new Random((int) (tickCount));

			for (int i = 3; i < n; i++) {
				chChemicalNetwork.addVertex(i, "SF " + i.ToString(), false);
				for (int j = 0; j < i; j++){
					double probability = m * (((Vertex)chChemicalNetwork.Vertices[j]).ConnectedTo.Count / K);

					double randomNumber = randomGenerator.NextDouble();

					if (randomNumber <= probability) {
						chChemicalNetwork.addEdge(i, j, "", 1);
						K = K + 2;
					}
				}
			}
			return chChemicalNetwork;
		}


		/// <summary>
		/// Each of t steps draws r once. If r ≤ pAdd, m rounds pick a random vertex and try to link
		/// it to every other vertex. If r falls in (pAdd, pAdd+pRewire], m rounds pick a vertex,
		/// drop one of its edges, then relink it the same way. Otherwise a new vertex joins by
		/// preferential attachment. K again tracks twice the number of edges.
		/// </summary>
		protected ChemGraph generateRewiringScaleFreeGraph(int numberIterations, int averageDegree, double probabilityAddAverageDegreeNewVertices, double probabilityRewireNode) {
			int t = numberIterations;
			int m = averageDegree;
			double pAddVertices = probabilityAddAverageDegreeNewVertices;
			double pRewire = probabilityRewireNode;
			ChemGraph chChemicalNetwork=null;

			if (t < 3) {
				throw new Exception("Random scale-free re-wiring graph must have at least 3 time steps.");
			}
			if (m > 3){
				throw new Exception("The value of m cannot be larger than the size of m0, which is 3.");
			}

			chChemicalNetwork = new ChemGraph(t, this.graphDisplay.Width, this.graphDisplay.Height);

			chChemicalNetwork.addVertex(0, "SFRW 0", false);
			chChemicalNetwork.addVertex(1, "SFRW 1", false);
			chChemicalNetwork.addVertex(2, "SFRW 2", false);

			chChemicalNetwork.addEdge(0,1, "", 1);
			chChemicalNetwork.addEdge(0,2, "", 1);

			int nodeId = 3;
			double probabilityAdd, probability;
			double K = 4.0f;

			long tickCount = System.DateTime.Now.Ticks % 1000000;
			Random randomGenerator = new Random((int) (tickCount));
			
			for (int i = 0; i < t; i++) {
				probabilityAdd = randomGenerator.NextDouble();

				if (probabilityAdd <= pAddVertices) {

					for (int j = 0; j < m; j++) {
						// Vertex ids are exactly 0..Count-1, contiguous, so a random integer below
						// Count is always an existing key.
						Vertex newNode = (Vertex)chChemicalNetwork.Vertices[randomGenerator.Next(chChemicalNetwork.Vertices.Count)];
						foreach(DictionaryEntry de in chChemicalNetwork.Vertices){
							Vertex v = (Vertex)de.Value;
							if (newNode != v) {
								// The +1 keeps isolated vertices reachable. With degree 2, K = 4
								// and 3 vertices, the chance is 3/7, about 0.43.
								probability = (v.ConnectedTo.Count+1) / (K + chChemicalNetwork.Vertices.Count);
								probabilityAdd = randomGenerator.NextDouble();
								if (probabilityAdd <= probability) {
									chChemicalNetwork.addEdge(newNode, v, "", 1);
									K = K + 2;
								}
							}
						}
					}
				}else if (probabilityAdd > pAddVertices && probabilityAdd <= (pAddVertices+pRewire)) {
					for (int j = 0; j < m; j++) {
						Vertex preferredNode = (Vertex)chChemicalNetwork.Vertices[randomGenerator.Next(chChemicalNetwork.Vertices.Count)];
						if(preferredNode.ConnectedTo.Count > 0){
							bool replacedNode = false;
							// Passes over the neighbours repeat, each neighbour removed with
							// chance 1/degree, until one edge goes. The break leaves the foreach
							// right after removeEdge, so the neighbour collection is not
							// enumerated after it changes.
							while(!replacedNode){
								foreach(Vertex neighbor in preferredNode.ConnectedTo){
									probability = 1.0 / preferredNode.ConnectedTo.Count;
									probabilityAdd = randomGenerator.NextDouble();
									if (probabilityAdd <= probability) {
										chChemicalNetwork.removeEdge(preferredNode, neighbor);
										K = K - 2;
										replacedNode = true;
										break;
									}
								}
							}
						}
						foreach(DictionaryEntry de in chChemicalNetwork.Vertices){
							Vertex newEdge = (Vertex)de.Value;
							if (preferredNode!=newEdge) {
								probability = (newEdge.ConnectedTo.Count+1) / (K + chChemicalNetwork.Vertices.Count);
								probabilityAdd = randomGenerator.NextDouble();
								if (probabilityAdd <= probability) {
									chChemicalNetwork.addEdge(preferredNode, newEdge, "", 1);
									K = K + 2;
								}
							}
						}
					}
				}else{
					chChemicalNetwork.addVertex(nodeId, "SFRW " + nodeId.ToString(), false);
					for (int j = 0; j < nodeId; j++){
						// Unlike the other two actions there is no +1 here, so a vertex with no
						// edges cannot attract the new vertex.
						probability = ((Vertex)chChemicalNetwork.Vertices[j]).ConnectedTo.Count / K;
						probabilityAdd = randomGenerator.NextDouble();
						if (probabilityAdd <= probability) {
							chChemicalNetwork.addEdge(nodeId, j, "", 1);
							K = K + 2;
						}
					}
					nodeId++;
				}
			}

			return chChemicalNetwork;
		}

		#endregion

		/// <summary>
		/// The first non-blank line's first space-separated token must contain "Vertices", and the
		/// first positive integer after it sets the capacity. A non-numeric token shows an error
		/// box but parsing continues. Lines up to the one containing "Edges" are vertices; after
		/// that, each line is an edge of weight 1.
		/// </summary>
		protected ChemGraph generateGraphFromPajekFile(string filename) {
			StreamReader pajekFile = new StreamReader(filename);
			string[] genericSplit = null;
			char[] spaceSplit = new char[1] { ' ' };
			
			string vertexLine = pajekFile.ReadLine().ToString();
			while (vertexLine.Trim() == "")	{
				vertexLine = pajekFile.ReadLine().ToString();
			}
			genericSplit = vertexLine.Split(spaceSplit);
			ChemGraph chChemicalNetwork = null;
			if (genericSplit[0].IndexOf("Vertices") < 0)	{
				throw new Exception("Couldn't parse out '*Vertices'.");
			}
			for (int i = 1; i < genericSplit.Length; i++) {
				try{	
					if (int.Parse(genericSplit[i]) > 0) {
						chChemicalNetwork = new ChemGraph(int.Parse(genericSplit[i]), this.graphDisplay.Width, this.graphDisplay.Height);
						break;
					}
				}catch(FormatException fe) {
					this.showSeriousError(fe.Message);
				}
			}	
			if (chChemicalNetwork == null) {
				throw new Exception("Parse error: Couldn't find the number of vertices to parse.");
			}
			vertexLine = pajekFile.ReadLine().ToString();
			for (; vertexLine.IndexOf("Edges") < 0; vertexLine = pajekFile.ReadLine().ToString()) {
				while (vertexLine.Trim() == "") {
					vertexLine = pajekFile.ReadLine().ToString();
				}
				StringBuilder names = new StringBuilder("");
				// Tokens after the id are joined with no separator and quotes are removed, so `1
				// "benzene ring"` gives id 1 and name benzenering.
				genericSplit = vertexLine.Split(spaceSplit);
				int tempcount=0;
				foreach(string sss in genericSplit){
					if (tempcount != 0){
						names.Append(sss);
						tempcount ++;
					}
					tempcount ++;
				}

				string nameToUse = names.ToString().Replace("\"", "");
					
				// Names matching the pattern typed in chemRegex are added with true as addVertex's
				// third argument, the others with false.
				Regex clusterRegex = new Regex(this.chemRegex.Text);
				if (clusterRegex.IsMatch(nameToUse))
				{
					chChemicalNetwork.addVertex(int.Parse(genericSplit[0]), nameToUse, true);
				}
				else
				{
					chChemicalNetwork.addVertex(int.Parse(genericSplit[0]), nameToUse, false);
				}
			}

			while (vertexLine.Trim() == "") {
				vertexLine = pajekFile.ReadLine().ToString();
			}
			if (vertexLine.IndexOf("Edges") < 0) {
				throw new Exception("Couldn't parse out '*Edges'.");
			}
			while (pajekFile.Peek() >= 0) {
				vertexLine = pajekFile.ReadLine().ToString();
				if (vertexLine.Trim() == "") continue;
				genericSplit = vertexLine.Split(spaceSplit);
				// Only the first two tokens are read, as vertex ids; any further tokens such as
				// weights are ignored.
				chChemicalNetwork.addEdge(int.Parse(genericSplit[0]), int.Parse(genericSplit[1]), "", 1);
			}
			pajekFile.Close();
			return chChemicalNetwork;
		}

		/// <summary>
		/// Keeps the file's first line as data.
		/// </summary>
		protected ChemGraph generateGraphFromNodeNodeWeightFile(string filename) {
			return generateGraphFromNodeNodeWeightFile(filename, false);
		}


		/// <summary>
		/// Each line is "a\tb" or "a\tb\tweight". Capacity is the number of lines, blank ones
		/// included. A label becomes a vertex with the next sequential id the first time it appears
		/// in either column. A repeated pair is skipped once the first vertex lists the second as
		/// connected. A line with no tab throws when reading the second field.
		/// </summary>
		protected ChemGraph generateGraphFromNodeNodeWeightFile(string filename, bool fromCommandLine) {
			StreamReader nodeNodeWeightFile = new StreamReader(filename);
			// The first line is discarded in both passes, so it is neither counted nor parsed.
			if (fromCommandLine) {
				nodeNodeWeightFile.ReadLine();
			}

			string[] genericSplit = null;
			char[] tabSplit = new char[1] { '\t' };
			string nodeLine = null;
						
			int countLines = 0;
			while (nodeNodeWeightFile.Peek() >= 0) {
				nodeLine = nodeNodeWeightFile.ReadLine().ToString();
				countLines++;
			}
			nodeNodeWeightFile.BaseStream.Seek(0, SeekOrigin.Begin);
			nodeNodeWeightFile.Close();
			nodeNodeWeightFile = new StreamReader(filename);
			if (fromCommandLine) {
				nodeNodeWeightFile.ReadLine();
			}

			ChemGraph chChemicalNetwork = new ChemGraph(countLines, this.graphDisplay.Width, this.graphDisplay.Height);
			int nodeId = 0;
			while (nodeNodeWeightFile.Peek() > 0) {		
				double edgeWeight = 0;
				bool edgeWeightDefined = false;
				
				nodeLine = nodeNodeWeightFile.ReadLine().ToString();
				if (nodeLine.Trim() == "") continue;
				
				genericSplit = nodeLine.Split(tabSplit);
				string nodeSymbol = genericSplit[0];
				string connectsTo = genericSplit[1];
				if (genericSplit.Length > 2) {
					edgeWeight = double.Parse(genericSplit[2]);
					edgeWeightDefined = true;
				}

				Vertex theFirstVertex = chChemicalNetwork.getVertex(nodeSymbol);
				if (theFirstVertex == null) {
					theFirstVertex = chChemicalNetwork.addVertex(nodeId, nodeSymbol, false);
					nodeId += 1;
				}

				Vertex theSecondVertex = chChemicalNetwork.getVertex(connectsTo);
				if (theSecondVertex == null) {
					theSecondVertex = chChemicalNetwork.addVertex(nodeId, connectsTo, false);
					nodeId += 1;
				}

				if (theFirstVertex.ConnectedTo.Contains(theSecondVertex)) continue;

				// A weight of zero or less adds no edge, though both vertices are still created:
				// "A\tB\t0" leaves A and B unconnected.
				if (edgeWeightDefined) {
					if (edgeWeight > 0) {
						chChemicalNetwork.addEdge(theFirstVertex,theSecondVertex, "", edgeWeight);
					}
				} else {
					chChemicalNetwork.addEdge(theFirstVertex,theSecondVertex, "", 1);
				}
			}

			nodeNodeWeightFile.Close();
			return chChemicalNetwork;
		}	

		#endregion
	
	}
}
