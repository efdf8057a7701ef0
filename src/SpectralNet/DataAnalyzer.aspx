<%@ Page Language="C#" Inherits="SpectralNet.DataAnalyzer, SpectralNet" AutoEventWireup="false" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title id="pageTitle" runat="server">SpectralNET</title>
</head>
<body>
<form id="DataAnalyzerForm" runat="server" enctype="multipart/form-data">

<asp:Panel ID="parseError" runat="server" Visible="false"><asp:Label ID="lblError" runat="server" ForeColor="Red" /></asp:Panel>

<asp:Panel ID="importFile" runat="server">
	<h3>Step 1: choose the input</h3>
	<asp:RadioButton ID="inputRawData" runat="server" GroupName="input" Checked="true" Text="Upload raw data:" />
	<input type="file" id="inputRawDataUpload" runat="server" /><br>
	&nbsp;&nbsp;<asp:RadioButton ID="rawCorrelate" runat="server" GroupName="rawMode" Text="Correlate rows to each other based on column values (edge weight is r squared)" /><br>
	&nbsp;&nbsp;&nbsp;&nbsp;Relevance threshold: <asp:TextBox ID="tbRelevanceThresholdRawData" runat="server" Text="0.0" Columns="5" />
	<asp:CheckBox ID="cbNearestNeighborsRawData" runat="server" Text="Keep K-nearest neighbors only: K=" /><asp:TextBox ID="tbNearestNeighborsRawData" runat="server" Text="7" Columns="3" />
	<asp:CheckBox ID="cbTransposeRawData" runat="server" Text="Transpose Data" />
	<asp:CheckBox ID="cbPCARawData" runat="server" Checked="true" Text="Perform PCA on raw data first" /><br>
	&nbsp;&nbsp;<asp:RadioButton ID="rbEigenmap" runat="server" GroupName="rawMode" Checked="true" Text="Connect nodes (one per row) to each other based on Euclidean distance (Eigenmap algorithm)" /><br>
	&nbsp;&nbsp;&nbsp;&nbsp;K=<asp:TextBox ID="tbKEigenmap" runat="server" Text="7" Columns="3" />
	Edge weights: <asp:RadioButton ID="rbEdgeWeightsHeatKernel" runat="server" GroupName="edgeWeights" Text="Heat kernel t =" /><asp:TextBox ID="tbTEigenmap" runat="server" Text="100" Columns="5" />
	<asp:RadioButton ID="rbEdgeWeightsSimple" runat="server" GroupName="edgeWeights" Checked="true" Text="Simple (all = 1)" />
	<asp:CheckBox ID="cbTransposeEigenmap" runat="server" Text="Transpose Data" />
	<asp:CheckBox ID="cbPCAEigenmap" runat="server" Checked="true" Text="Perform PCA on raw data first" /><br>
	&nbsp;&nbsp;<asp:RadioButton ID="rawBipartite" runat="server" GroupName="rawMode" Text="Create a bipartite graph with row elements connected to column elements (edge weight is the cell value)" />
	threshold: <asp:TextBox ID="tbRelevanceThresholdRawDataBipartite" runat="server" Text="0.0" Columns="5" /><br>
	<asp:RadioButton ID="inputFile" runat="server" GroupName="input" Text="Upload Pajek file:" />
	<input type="file" id="inputFileUpload" runat="server" /><br>
	<asp:RadioButton ID="inputNodeEdges" runat="server" GroupName="input" Text="Upload node-node-weight file:" />
	<input type="file" id="inputNodeEdgesUpload" runat="server" /><br>
	<asp:RadioButton ID="inputCorrelationMatrix" runat="server" GroupName="input" Text="Upload adjacency matrix file:" />
	<input type="file" id="inputCorrelationMatrixUpload" runat="server" />
	<asp:CheckBox ID="cbSquareAdjacencyMatrix" runat="server" Text="Square the values" />
	threshold: <asp:TextBox ID="tbRelevanceThreshold" runat="server" Text="0.0" Columns="5" /><br>
	<asp:RadioButton ID="inputRandomER" runat="server" GroupName="input" Text="Generate a random Erdös-Rényi graph" />
	n=<asp:TextBox ID="erNumNodes" runat="server" Text="50" Columns="4" /> p=<asp:TextBox ID="erProbability" runat="server" Text=".08" Columns="4" /><br>
	<asp:RadioButton ID="inputRandomScaleFree" runat="server" GroupName="input" Text="Generate a random (Barabási-Albert) scale-free graph" />
	n=<asp:TextBox ID="sfNumNodes" runat="server" Text="300" Columns="4" /> m=<asp:TextBox ID="sfM" runat="server" Text="1" Columns="4" /><br>
	<asp:RadioButton ID="inputRandomScaleFreeRewiring" runat="server" GroupName="input" Text="Generate a random, re-wiring, scale-free graph" />
	t=<asp:TextBox ID="sfrwT" runat="server" Text="350" Columns="4" /> m=<asp:TextBox ID="sfrwM" runat="server" Text="1" Columns="4" />
	p[new edges]=<asp:TextBox ID="sfrwNewEdges" runat="server" Text=".05" Columns="4" /> p[rewire]=<asp:TextBox ID="sfrwRewire" runat="server" Text=".05" Columns="4" /><br>
	<asp:RadioButton ID="inputRandomHierarchical" runat="server" GroupName="input" Text="Generate a hierarchical graph" />
	(Clique size =<asp:TextBox ID="hierCS" runat="server" Text="5" Columns="4" />, n=<asp:TextBox ID="hierN" runat="server" Text="2" Columns="4" />) Warning: creates cs^(n+1) nodes, choose low n.<br>
	<asp:RadioButton ID="inputRandomSmallWorld" runat="server" GroupName="input" Text="Generate a random (Watts-Strogatz) small-world graph" />
	n=<asp:TextBox ID="swN" runat="server" Text="300" Columns="4" /> k=<asp:TextBox ID="swK" runat="server" Text="4" Columns="4" /> p=<asp:TextBox ID="swP" runat="server" Text="0.2" Columns="4" />
	<h3>Step 2: options</h3>
	<asp:CheckBox ID="doFR" runat="server" Checked="true" Text="Apply Fruchterman-Reingold algorithm" /><br>
	<asp:CheckBox ID="chemchem" runat="server" Text="Produce the n-mode projection of the graph where each node has at least" />
	<asp:DropDownList ID="numSimilarities" runat="server" /> neighbours in common with its neighbours; chemical node labels match
	<asp:TextBox ID="chemRegex" runat="server" Text="^[0-9][A-Z][0-9]+$" /><br>
	<asp:Button ID="btnSubmit" runat="server" Text="Begin graph analysis..." OnClick="Submit_Click" />
</asp:Panel>

<asp:Panel ID="analysisDisplay" runat="server">
	<table><tr><td valign="top">
		<asp:Panel ID="pnlLaplacianRadio" runat="server">
			<asp:RadioButton ID="rbDisplayMain" runat="server" GroupName="display" Checked="true" AutoPostBack="true" OnCheckedChanged="gDisplay_Change" Text="Fruchterman-Reingold" />
			<asp:RadioButton ID="rbDisplayLaplacian" runat="server" GroupName="display" AutoPostBack="true" OnCheckedChanged="gDisplay_Change" Text="Laplacian Embedding" />
			<asp:RadioButton ID="rbDisplayPCA" runat="server" GroupName="display" AutoPostBack="true" OnCheckedChanged="gDisplay_Change" Text="PCA Projection of Data" />
		</asp:Panel>
		<asp:RadioButton ID="rbSelectNode" runat="server" GroupName="clickMode" Checked="true" Text="Select Node" />
		<asp:RadioButton ID="rbZoom" runat="server" GroupName="clickMode" Text="Zoom" />
		<asp:DropDownList ID="ddlZoomFactor" runat="server">
			<asp:ListItem>0.25</asp:ListItem><asp:ListItem>0.5</asp:ListItem><asp:ListItem Selected="True">2</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>10</asp:ListItem>
		</asp:DropDownList>
		<asp:Button ID="btnResetDisplay" runat="server" Text="Reset Display" OnClick="btnResetDisplay_Clicked" /><br>
		<asp:Panel ID="normalPanel" runat="server"><asp:ImageButton ID="graphDisplay" runat="server" Width="600" Height="600" OnClick="Image_Clicked" /></asp:Panel>
		<asp:Panel ID="laplacianPanel" runat="server"><asp:ImageButton ID="laplacianDisplay" runat="server" Width="600" Height="600" OnClick="Image_Clicked" /></asp:Panel>
		<asp:Panel ID="pcaPanel" runat="server"><asp:ImageButton ID="pcaDisplay" runat="server" Width="600" Height="600" OnClick="Image_Clicked" /></asp:Panel>
	</td><td valign="top">
		<asp:Panel ID="pnlVertex" runat="server">
			<asp:ListBox ID="verticesLB" runat="server" Rows="12" AutoPostBack="true" OnSelectedIndexChanged="Vertex_Select" />
			<asp:ListBox ID="edgesLB" runat="server" Rows="12" AutoPostBack="true" OnSelectedIndexChanged="Vertex_Select" />
		</asp:Panel>
		<b><asp:Label ID="vName" runat="server" /></b> <asp:Label ID="vDegree" runat="server" /><br>
		<asp:Label ID="connInfo" runat="server" /><br>
		<asp:Button ID="btnCollapsePanel" runat="server" Text="Collapse Vertices" OnClick="Collapse_Panel" />
		<asp:Button ID="btnTextOutput" runat="server" Text="Export Connected Component Data" OnClick="TextOutput_Panel" />
		<asp:Panel ID="pnlShowComponent" runat="server">Select a node in a connected component of more than three nodes to see its spectral information.</asp:Panel>
		<asp:Panel ID="pnlVertexComponentInfo" runat="server">
			<asp:Label ID="vCC" runat="server" /><br><asp:Label ID="vDist" runat="server" /><br>
			Adjacency eigenvector components: <asp:Label ID="vAdjE0" runat="server" />, <asp:Label ID="vAdjE1" runat="server" />, <asp:Label ID="vAdjE2" runat="server" />, <asp:Label ID="vAdjE3" runat="server" /><br>
			Laplacian eigenvector components: <asp:Label ID="vLapE0" runat="server" />, <asp:Label ID="vLapE1" runat="server" />, <asp:Label ID="vLapE2" runat="server" />, <asp:Label ID="vLapE3" runat="server" /><br>
			Normalized Laplacian eigenvector components: <asp:Label ID="vNormLapE0" runat="server" />, <asp:Label ID="vNormLapE1" runat="server" />, <asp:Label ID="vNormLapE2" runat="server" />, <asp:Label ID="vNormLapE3" runat="server" />
		</asp:Panel>
	</td></tr></table>
	<asp:Panel ID="pnlComponent" runat="server">
		<table>
		<tr><td>Degree Distribution<br><asp:Image ID="graphDegreeDistribution" runat="server" Width="450" Height="280" /></td>
			<td>C(k)<br><asp:ImageButton ID="graphClusterCoefficient" runat="server" Width="450" Height="280" OnClick="ClusterCoefficient_Clicked" /></td>
			<td>Average Path Length<br><asp:ImageButton ID="graphPathLength" runat="server" Width="450" Height="280" OnClick="PathLength_Clicked" /></td></tr>
		<tr><td>Adjacency Eigenvalues<br><asp:ImageButton ID="adjacencyEigenvalues" runat="server" Width="450" Height="280" /></td>
			<td>Laplacian Eigenvalues<br><asp:ImageButton ID="laplacianEigenvalues" runat="server" Width="450" Height="280" /></td>
			<td>Normalized Laplacian Eigenvalues<br><asp:ImageButton ID="normLaplacianEigenvalues" runat="server" Width="450" Height="280" /></td></tr>
		<tr><td>Adjacency Spectral Density<br><asp:ImageButton ID="adjSpec" runat="server" Width="450" Height="280" /></td>
			<td>Laplacian Spectral Density<br><asp:ImageButton ID="lapSpec" runat="server" Width="450" Height="280" /></td>
			<td>Normalized Laplacian Spectral Density<br><asp:ImageButton ID="normLapSpec" runat="server" Width="450" Height="280" /></td></tr>
		<tr><td><asp:Label ID="lblAdjIVP" runat="server" /><br><asp:ImageButton ID="adjIVP" runat="server" Width="450" Height="280" /></td>
			<td><asp:Label ID="lblLapIVP" runat="server" /><br><asp:ImageButton ID="lapIVP" runat="server" Width="450" Height="280" /></td>
			<td><asp:Label ID="lblNormLapIVP" runat="server" /><br><asp:ImageButton ID="normLapIVP" runat="server" Width="450" Height="280" /></td></tr>
		<tr><td>Adjacency Eigenvector Zero <asp:RadioButton ID="adjE0Vec" runat="server" GroupName="adjE0" Checked="true" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Eigenvector" /><asp:RadioButton ID="adjE0Degree" runat="server" GroupName="adjE0" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Node Degree" /><br>
				<asp:ImageButton ID="adjacencyEigenvectorZero" runat="server" Width="450" Height="280" OnClick="eigenGraph_Clicked" /></td>
			<td>Laplacian Eigenvector Zero <asp:RadioButton ID="lapE0Vec" runat="server" GroupName="lapE0" Checked="true" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Eigenvector" /><asp:RadioButton ID="lapE0Degree" runat="server" GroupName="lapE0" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Node Degree" /><br>
				<asp:ImageButton ID="laplacianEigenvectorZero" runat="server" Width="450" Height="280" OnClick="eigenGraph_Clicked" /></td>
			<td>Normalized Laplacian Eigenvector Zero <asp:RadioButton ID="normLapE0Vec" runat="server" GroupName="normLapE0" Checked="true" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Eigenvector" /><asp:RadioButton ID="normLapE0Degree" runat="server" GroupName="normLapE0" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Node Degree" /><br>
				<asp:ImageButton ID="normLaplacianEigenvectorZero" runat="server" Width="450" Height="280" OnClick="eigenGraph_Clicked" /></td></tr>
		<tr><td>Adjacency Eigenvector One <asp:RadioButton ID="adjE1Vec" runat="server" GroupName="adjE1" Checked="true" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Eigenvector" /><asp:RadioButton ID="adjE1Degree" runat="server" GroupName="adjE1" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Node Degree" /><br>
				<asp:ImageButton ID="adjacencyEigenvectorOne" runat="server" Width="450" Height="280" OnClick="eigenGraph_Clicked" /></td>
			<td>Laplacian Eigenvector One <asp:RadioButton ID="lapE1Vec" runat="server" GroupName="lapE1" Checked="true" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Eigenvector" /><asp:RadioButton ID="lapE1Degree" runat="server" GroupName="lapE1" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Node Degree" /><br>
				<asp:ImageButton ID="laplacianEigenvectorOne" runat="server" Width="450" Height="280" OnClick="eigenGraph_Clicked" /></td>
			<td>Normalized Laplacian Eigenvector One <asp:RadioButton ID="normLapE1Vec" runat="server" GroupName="normLapE1" Checked="true" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Eigenvector" /><asp:RadioButton ID="normLapE1Degree" runat="server" GroupName="normLapE1" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Node Degree" /><br>
				<asp:ImageButton ID="normLaplacianEigenvectorOne" runat="server" Width="450" Height="280" OnClick="eigenGraph_Clicked" /></td></tr>
		<tr><td>Adjacency Eigenvector Two <asp:RadioButton ID="adjE2Vec" runat="server" GroupName="adjE2" Checked="true" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Eigenvector" /><asp:RadioButton ID="adjE2Degree" runat="server" GroupName="adjE2" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Node Degree" /><br>
				<asp:ImageButton ID="adjacencyEigenvectorTwo" runat="server" Width="450" Height="280" OnClick="eigenGraph_Clicked" /></td>
			<td>Laplacian Eigenvector Two <asp:RadioButton ID="lapE2Vec" runat="server" GroupName="lapE2" Checked="true" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Eigenvector" /><asp:RadioButton ID="lapE2Degree" runat="server" GroupName="lapE2" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Node Degree" /><br>
				<asp:ImageButton ID="laplacianEigenvectorTwo" runat="server" Width="450" Height="280" OnClick="eigenGraph_Clicked" /></td>
			<td>Normalized Laplacian Eigenvector Two <asp:RadioButton ID="normLapE2Vec" runat="server" GroupName="normLapE2" Checked="true" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Eigenvector" /><asp:RadioButton ID="normLapE2Degree" runat="server" GroupName="normLapE2" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Node Degree" /><br>
				<asp:ImageButton ID="normLaplacianEigenvectorTwo" runat="server" Width="450" Height="280" OnClick="eigenGraph_Clicked" /></td></tr>
		<tr><td>Adjacency Eigenvector Three <asp:RadioButton ID="adjE3Vec" runat="server" GroupName="adjE3" Checked="true" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Eigenvector" /><asp:RadioButton ID="adjE3Degree" runat="server" GroupName="adjE3" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Node Degree" /><br>
				<asp:ImageButton ID="adjacencyEigenvectorThree" runat="server" Width="450" Height="280" OnClick="eigenGraph_Clicked" /></td>
			<td>Laplacian Eigenvector Three <asp:RadioButton ID="lapE3Vec" runat="server" GroupName="lapE3" Checked="true" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Eigenvector" /><asp:RadioButton ID="lapE3Degree" runat="server" GroupName="lapE3" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Node Degree" /><br>
				<asp:ImageButton ID="laplacianEigenvectorThree" runat="server" Width="450" Height="280" OnClick="eigenGraph_Clicked" /></td>
			<td>Normalized Laplacian Eigenvector Three <asp:RadioButton ID="normLapE3Vec" runat="server" GroupName="normLapE3" Checked="true" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Eigenvector" /><asp:RadioButton ID="normLapE3Degree" runat="server" GroupName="normLapE3" AutoPostBack="true" OnCheckedChanged="Sort_Changed" Text="Node Degree" /><br>
				<asp:ImageButton ID="normLaplacianEigenvectorThree" runat="server" Width="450" Height="280" OnClick="eigenGraph_Clicked" /></td></tr>
		<tr><td valign="top">Adjacency Eigenvalues<br><asp:Label ID="lblAdjEigens" runat="server" /></td>
			<td valign="top">Laplacian Eigenvalues<br><asp:Label ID="lblLapEigens" runat="server" /></td>
			<td valign="top">Normalized Laplacian Eigenvalues<br><asp:Label ID="lblNormLapEigens" runat="server" /></td></tr>
		</table>
	</asp:Panel>
</asp:Panel>

<asp:Panel ID="pnlCollapse" runat="server">
	Choose nodes to collapse:<br>
	<asp:ListBox ID="collapseLB" runat="server" Rows="15" SelectionMode="Multiple" /><br>
	New node name: <asp:TextBox ID="newNodeName" runat="server" />
	<asp:Button ID="btnCollapse" runat="server" Text="Collapse nodes" OnClick="Collapse_Vertices" />
	<asp:Button ID="btnCancelCollapse" runat="server" Text="Cancel" OnClick="Cancel_Collapse" />
</asp:Panel>

<asp:Panel ID="pnlTextOutput" runat="server">
	<asp:CheckBox ID="outNode" runat="server" Text="Node information" AutoPostBack="true" OnCheckedChanged="Unclick_outNode" /><br>
	&nbsp;&nbsp;<asp:CheckBox ID="outNodeDegree" runat="server" Text="Degree" />
	<asp:CheckBox ID="outNodeCK" runat="server" Text="Clustering coefficient" />
	<asp:CheckBox ID="outNodeAvgDist" runat="server" Text="Distance -- Average" />
	<asp:CheckBox ID="outNodeMaxDist" runat="server" Text="Distance -- Maximum" />
	<asp:CheckBox ID="outNodeAdjEig" runat="server" Text="Primary adjacency eigenvector components" />
	<asp:CheckBox ID="outNodeLapEig" runat="server" Text="Primary Laplacian eigenvector components" />
	<asp:CheckBox ID="outNodeNormLapEig" runat="server" Text="Primary normalized Laplacian eigenvector components" />
	<asp:CheckBox ID="outNodeLLE" runat="server" Text="Laplacian embedding coordinates" /><br>
	<asp:CheckBox ID="outAdjEigenvalueInfo" runat="server" Text="Adjacency eigenvalues" AutoPostBack="true" OnCheckedChanged="Unclick_outAdjEigenvalueInfo" /><br>
	&nbsp;&nbsp;<asp:CheckBox ID="outAdjIVP" runat="server" Text="Inverse participation ratio" />
	<asp:CheckBox ID="outAdjSpec" runat="server" />
	<asp:CheckBox ID="outAdjEigenvector" runat="server" Text="Eigenvector" /><br>
	<asp:CheckBox ID="outLapEigenvalueInfo" runat="server" Text="Laplacian eigenvalues" AutoPostBack="true" OnCheckedChanged="Unclick_outLapEigenvalueInfo" /><br>
	&nbsp;&nbsp;<asp:CheckBox ID="outLapIVP" runat="server" Text="Inverse participation ratio" />
	<asp:CheckBox ID="outLapSpec" runat="server" />
	<asp:CheckBox ID="outLapEigenvector" runat="server" Text="Eigenvector" /><br>
	<asp:CheckBox ID="outNormLapEigenvalueInfo" runat="server" Text="Normalized Laplacian eigenvalues" AutoPostBack="true" OnCheckedChanged="Unclick_outNormLapEigenvalueInfo" /><br>
	&nbsp;&nbsp;<asp:CheckBox ID="outNormLapIVP" runat="server" Text="Inverse participation ratio" />
	<asp:CheckBox ID="outNormLapSpec" runat="server" />
	<asp:CheckBox ID="outNormLapEigenvector" runat="server" Text="Eigenvector" /><br>
	<asp:CheckBox ID="outAdjMat" runat="server" Text="Adjacency matrix" /><br>
	<asp:CheckBox ID="outLapMat" runat="server" Text="Laplacian matrix" /><br>
	<asp:CheckBox ID="outNormLapMat" runat="server" Text="Normalized Laplacian matrix" /><br>
	<asp:CheckBox ID="outNodeNodeWeight" runat="server" Text="Node-node-weight file" /><br>
	<asp:Button ID="btnExport" runat="server" Text="Export" OnClick="Click_Export" />
</asp:Panel>

<asp:Panel ID="pnlExportLinks" runat="server">
	<asp:HyperLink ID="linkNodeInfo" runat="server" Text="Node information" /><br>
	<asp:HyperLink ID="linkAdjEigenvalueInfo" runat="server" Text="Adjacency eigenvalues" /><br>
	<asp:HyperLink ID="linkLapEigenvalueInfo" runat="server" Text="Laplacian eigenvalues" /><br>
	<asp:HyperLink ID="linkNormLapEigenvalueInfo" runat="server" Text="Normalized Laplacian eigenvalues" /><br>
	<asp:HyperLink ID="linkAdjMat" runat="server" Text="Adjacency matrix" /><br>
	<asp:HyperLink ID="linkLapMat" runat="server" Text="Laplacian matrix" /><br>
	<asp:HyperLink ID="linkNormLapMat" runat="server" Text="Normalized Laplacian matrix" /><br>
	<asp:HyperLink ID="linkNodeNodeWeight" runat="server" Text="Node-node-weight file" />
</asp:Panel>

<asp:Panel ID="pnlGraphCompare" runat="server" />

</form>
</body>
</html>
