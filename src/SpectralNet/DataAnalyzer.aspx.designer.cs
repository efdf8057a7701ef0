namespace SpectralNet
{
	// The controls of DataAnalyzer.aspx that the code-behind uses
	public partial class DataAnalyzer
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl pageTitle;
		protected System.Web.UI.HtmlControls.HtmlInputFile inputRawDataUpload, inputFileUpload, inputNodeEdgesUpload,
			inputCorrelationMatrixUpload;
		protected System.Web.UI.WebControls.Panel parseError, importFile, analysisDisplay, pnlLaplacianRadio,
			normalPanel, laplacianPanel, pcaPanel, pnlVertex, pnlShowComponent, pnlVertexComponentInfo, pnlComponent,
			pnlCollapse, pnlTextOutput, pnlExportLinks, pnlGraphCompare;
		protected System.Web.UI.WebControls.Label lblError, vName, vDegree, connInfo, vCC, vDist, vAdjE0, vAdjE1,
			vAdjE2, vAdjE3, vLapE0, vLapE1, vLapE2, vLapE3, vNormLapE0, vNormLapE1, vNormLapE2, vNormLapE3, lblAdjIVP,
			lblLapIVP, lblNormLapIVP, lblAdjEigens, lblLapEigens, lblNormLapEigens;
		protected System.Web.UI.WebControls.RadioButton inputRawData, rawCorrelate, rbEigenmap,
			rbEdgeWeightsHeatKernel, rbEdgeWeightsSimple, rawBipartite, inputFile, inputNodeEdges, inputCorrelationMatrix,
			inputRandomER, inputRandomScaleFree, inputRandomScaleFreeRewiring, inputRandomHierarchical,
			inputRandomSmallWorld, rbDisplayLaplacian, rbDisplayPCA, rbSelectNode, adjE0Vec, lapE0Vec,
			normLapE0Vec, adjE1Vec, lapE1Vec, normLapE1Vec, adjE2Vec, lapE2Vec, normLapE2Vec, adjE3Vec, lapE3Vec,
			normLapE3Vec;
		protected System.Web.UI.WebControls.TextBox tbRelevanceThresholdRawData, tbNearestNeighborsRawData,
			tbKEigenmap, tbTEigenmap, tbRelevanceThresholdRawDataBipartite, tbRelevanceThreshold, erNumNodes,
			erProbability, sfNumNodes, sfM, sfrwT, sfrwM, sfrwNewEdges, sfrwRewire, hierCS, hierN, swN, swK, swP,
			chemRegex, newNodeName;
		protected System.Web.UI.WebControls.CheckBox cbNearestNeighborsRawData, cbTransposeRawData, cbPCARawData,
			cbTransposeEigenmap, cbPCAEigenmap, cbSquareAdjacencyMatrix, doFR, chemchem, outNode, outNodeDegree,
			outNodeCK, outNodeAvgDist, outNodeMaxDist, outNodeAdjEig, outNodeLapEig, outNodeNormLapEig, outNodeLLE,
			outAdjEigenvalueInfo, outAdjIVP, outAdjSpec, outAdjEigenvector, outLapEigenvalueInfo, outLapIVP, outLapSpec,
			outLapEigenvector, outNormLapEigenvalueInfo, outNormLapIVP, outNormLapSpec, outNormLapEigenvector, outAdjMat,
			outLapMat, outNormLapMat, outNodeNodeWeight;
		protected System.Web.UI.WebControls.DropDownList numSimilarities, ddlZoomFactor;
		protected System.Web.UI.WebControls.ImageButton graphDisplay, laplacianDisplay, pcaDisplay,
			graphClusterCoefficient, graphPathLength, adjacencyEigenvalues, laplacianEigenvalues,
			normLaplacianEigenvalues, adjSpec, lapSpec, normLapSpec, adjIVP, lapIVP, normLapIVP, adjacencyEigenvectorZero,
			laplacianEigenvectorZero, normLaplacianEigenvectorZero, adjacencyEigenvectorOne, laplacianEigenvectorOne,
			normLaplacianEigenvectorOne, adjacencyEigenvectorTwo, laplacianEigenvectorTwo, normLaplacianEigenvectorTwo,
			adjacencyEigenvectorThree, laplacianEigenvectorThree, normLaplacianEigenvectorThree;
		protected System.Web.UI.WebControls.ListBox verticesLB, edgesLB, collapseLB;
		protected System.Web.UI.WebControls.Button btnTextOutput;
		protected System.Web.UI.WebControls.Image graphDegreeDistribution;
		protected System.Web.UI.WebControls.HyperLink linkNodeInfo, linkAdjEigenvalueInfo, linkLapEigenvalueInfo,
			linkNormLapEigenvalueInfo, linkAdjMat, linkLapMat, linkNormLapMat, linkNodeNodeWeight;
	}
}
