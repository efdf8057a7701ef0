using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using CenterSpace.NMath.Stats;

namespace SpectralNET
{
	public partial class DataAnalyzer : System.Web.UI.Page
	{
		#region Additional List Managers
		/// <summary>
		/// Orders vertices by sortValue from largest to smallest; the return values are reversed so
		/// that ArrayList.Sort puts the highest value first.
		/// </summary>
		public class sortDescendingNodeDoubleVectorSortValue : System.Collections.IComparer
		{
			int System.Collections.IComparer.Compare(Object x, Object y)
			{
				double xv = ((NodeDoubleVector)x).sortValue;
				double yv = ((NodeDoubleVector)y).sortValue;

				if (xv > yv)
					return -1;
				else if (xv == yv)
					return 0;
				else
					return 1;
			}
		}

		/// <summary>
		/// Orders vertices by sortValue from smallest to largest, the mirror of the descending
		/// comparer above.
		/// </summary>
		public class sortAscendingNodeDoubleVectorSortValue : System.Collections.IComparer
		{
			int System.Collections.IComparer.Compare(Object x, Object y)
			{
				double xv = ((NodeDoubleVector)x).sortValue;
				double yv = ((NodeDoubleVector)y).sortValue;

				if (xv < yv)
					return -1;
				else if (xv == yv)
					return 0;
				else
					return 1;
			}
		}
		#endregion
	}

	/// <summary>
	/// A graph node. It holds layout coordinates for several views, distance and clustering
	/// statistics, and the edges that touch it. It can also be folded into a parent node as a
	/// child.
	/// </summary>
	public class Vertex
	{
		private int _id;
		private string _label;
		private double _minDist, _maxDist, _avgDist;
		private double _xAvgDist, _yAvgDist;
		private bool _isChemical;
		private bool _isPeripheral;
		public bool marked;

		private double _xpos, _ypos;
		private double _xdisp, _ydisp;
		private double _xposOrig, _yposOrig;
		private double _xLap, _yLap;
		private double _xLapOrig, _yLapOrig;
		private double _xPca, _yPca;
		private double _xPcaOrig, _yPcaOrig;

		private double _xVRML, _yVRML, _zVRML;

		private double _clusterCoeff;
		private double _xCC;
		private double _yCC;
		private ArrayList _inEdges, _childVertices;
		private bool _isChild;
		private ArrayList _wasConnectedTo;

		private EigenInformation _adjEigen, _lapEigen, _normLapEigen;

		/// <summary>
		/// Looks up this vertex's row in the graph-wide PCA score matrix by its position in the
		/// component's sorted vertex list. This only works if the matrix rows follow that same key
		/// order.
		/// </summary>
		public double getPcaValue(int which)
		{
			return _connComp.Graph.pcaScores[_connComp.Vertices.IndexOfKey(_id), which];
		}

		/// <summary>
		/// Reads column `which` of this vertex's row in the component's adjacency eigenvector
		/// matrix. The row is the index of this ID among the component's vertices.
		/// </summary>
		public double getAdjacencyEigenvalue(int which)
		{
			return _connComp.adjEigenvectors[_connComp.Vertices.IndexOfKey(_id), which];
		}

		public double getLaplacianEigenvalue(int which)
		{
			return _connComp.lapEigenvectors[_connComp.Vertices.IndexOfKey(_id), which];
		}

		public double getNormalizedLaplacianEigenvalue(int which)
		{
			return _connComp.normLapEigenvectors[_connComp.Vertices.IndexOfKey(_id), which];
		}

		/// <summary>
		/// Element 0 is left at its default. Elements 1 to 3 take the last three Laplacian columns.
		/// For a component of 10 vertices these are columns 9, 8 and 7.
		/// </summary>
		public NodeDoubleVector getLaplacianAsNodeDoubleVector()
		{
			NodeDoubleVector temp = new NodeDoubleVector(4);

			for (int i = 1; i < 4; i++)
			{
				temp.Values[i] = this.getLaplacianEigenvalue(
				  this.ConnectedComponent.Vertices.Count - i);
			}

			return temp;
		}


		//Child-related code
		public ArrayList WasConnectedTo
		{
			// Only a child vertex has this list. It is filled when the vertex is collapsed into a
			// parent.
			get
			{
				if (!_isChild)
					throw new System.Exception("Trying to get WasConnectedTo nodes for a vertex that is not a child.");
				return _wasConnectedTo;
			}
			set
			{
				if (!_isChild)
					throw new System.Exception("Trying to set WasConnectedTo nodes for a vertex that is not a child.");
				_wasConnectedTo = value;
			}
		}



		//This is a bit of a hack. It might be more consistent if this was a Child class instead. But
		//...how would you ux it?
		public bool IsChild
		{
			get { return _isChild; }
			set { _isChild = value; }
		}

		//These are nodes to whom you will re-assign edges when you collapse a bunch of nodes together.
		public ArrayList ChildVertices
		{
			get { return _childVertices; }
			set { _childVertices = value; }
		}




		public double XLap
		{
			get { return _xLap; }
			set { _xLap = value; }
		}
		public double YLap
		{
			get { return _yLap; }
			set { _yLap = value; }
		}
		public double XLapOrig
		{
			get { return _xLapOrig; }
			set { _xLapOrig = value; }
		}
		public double YLapOrig
		{
			get { return _yLapOrig; }
			set { _yLapOrig = value; }
		}

		public double XPca
		{
			get { return _xPca; }
			set { _xPca = value; }
		}
		public double YPca
		{
			get { return _yPca; }
			set { _yPca = value; }
		}
		public double XPcaOrig
		{
			get { return _xPcaOrig; }
			set { _xPcaOrig = value; }
		}
		public double YPcaOrig
		{
			get { return _yPcaOrig; }
			set { _yPcaOrig = value; }
		}

		public double XVRML
		{
			get { return _xVRML; }
			set { _xVRML = value; }
		}
		public double YVRML
		{
			get { return _yVRML; }
			set { _yVRML = value; }
		}
		public double ZVRML
		{
			get { return _zVRML; }
			set { _zVRML = value; }
		}

		public bool IsPeripheral
		{
			get { return _isPeripheral; }
			set { _isPeripheral = value; }
		}

		public double MinDist
		{
			get { return _minDist; }
			set { _minDist = value; }
		}

		public double MaxDist
		{
			get { return _maxDist; }
			set { _maxDist = value; }
		}

		public double AvgDist
		{
			get { return _avgDist; }
			set { _avgDist = value; }
		}

		public double ClusterCoeff
		{
			get { return _clusterCoeff; }
			set { _clusterCoeff = value; }
		}

		public ConnectedComponent ConnectedComponent
		{
			get { return _connComp; }
			set { _connComp = value; }
		}

		public EigenInformation AdjacencyEigenInformation
		{
			get { return _adjEigen; }
			set { _adjEigen = value; }
		}

		public EigenInformation LaplacianEigenInformation
		{
			get { return _lapEigen; }
			set { _lapEigen = value; }
		}

		public EigenInformation NormalizedLaplacianEigenInformation
		{
			get { return _normLapEigen; }
			set { _normLapEigen = value; }
		}

		public bool isChemical
		{
			get { return _isChemical; }
			set { _isChemical = value; }
		}

		public string Label
		{
			get { return _label; }
			set { _label = value; }
		}

		public int ID
		{
			get { return _id; }
			set { _id = value; }
		}

		public double X
		{
			get { return _xpos; }
			set { _xpos = value; }
		}

		public double Y
		{
			get { return _ypos; }
			set { _ypos = value; }
		}

		public double XOrig
		{
			get { return _xposOrig; }
			set { _xposOrig = value; }
		}

		public double YOrig
		{
			get { return _yposOrig; }
			set { _yposOrig = value; }
		}

		public double xCC
		{
			get { return _xCC; }
			set { _xCC = value; }
		}

		public double yCC
		{
			get { return _yCC; }
			set { _yCC = value; }
		}

		public double xAverageDistance
		{
			get { return _xAvgDist; }
			set { _xAvgDist = value; }
		}

		public double yAverageDistance
		{
			get { return _yAvgDist; }
			set { _yAvgDist = value; }
		}

		public double dispX
		{
			get { return _xdisp; }
			set { _xdisp = value; }
		}

		public double dispY
		{
			get { return _ydisp; }
			set { _ydisp = value; }
		}

		/// <summary>
		/// This is the weighted degree, the sum of the weights on every incident edge. A self-loop
		/// is stored once in InEdges, so it counts its weight once.
		/// </summary>
		public double Degree
		{
			get
			{
				double val = 0;
				foreach (Edge ed in InEdges)
				{
					val += ed.weight;
				}
				return val;
			}
		}

		public System.Collections.ArrayList InEdges
		{
			get { return _inEdges; }
		}

		//these should be private, but I want to access them quickly in the debugger
		private int _numRefs = 0;
		public Vertex partnerVertex;
		public double parallelDistance;
		public bool hasComponentInfo;
		private ConnectedComponent _connComp;
		#region Methods in Vertex
		/// <summary>
		/// The starting position is random, in the range -0.5 to 0.5 on each axis. Adding the ID to
		/// the seed keeps vertices created in the same clock tick from getting identical positions.
		/// </summary>
		public Vertex(int id, string n, bool isChemical)
		{
			long ticksval = System.DateTime.Now.Ticks % 1000000;
			Random r = new Random(id + (int)ticksval);

			_id = id;
			_label = n;
			_isChemical = isChemical;
			_inEdges = new ArrayList();
			_xpos = r.NextDouble() - 0.5;
			_ypos = r.NextDouble() - 0.5;
			_xdisp = 0.0;
			_ydisp = 0.0;
			partnerVertex = null;
			parallelDistance = 0.0;
			_childVertices = new ArrayList();
			_isChild = false;
			hasComponentInfo = false;
			marked = false;
			r = null;
		}

		/// <summary>
		/// Adding the same edge twice does nothing, so _numRefs stays equal to the number of
		/// distinct incident edges.
		/// </summary>
		public void addRefToEdge(Edge ed)
		{
			if (!_inEdges.Contains(ed))
			{
				_inEdges.Add(ed);
				_numRefs++;
			}
		}

		public void removeRefToEdge(Edge ed)
		{
			if (_inEdges.Contains(ed))
			{
				_inEdges.Remove(ed);
				_numRefs--;
			}
		}

		/// <summary>
		/// Neighbours are found by comparing labels, not references. Two different vertices with
		/// the same label would be treated as one and the same vertex.
		/// </summary>
		public ArrayList ConnectedTo
		{
			get
			{
				ArrayList temp = new ArrayList();
				foreach (Edge ed in _inEdges)
				{
					if (ed.v1.Label == Label && ed.v2.Label != Label)
					{
						temp.Add(ed.v2);
					}
					else if (ed.v2.Label == Label && ed.v1.Label != Label)
					{
						temp.Add(ed.v1);
					}
					else if (ed.v1.Label == Label && ed.v2.Label == Label)
					{
						// A self-loop makes the vertex list itself as its own neighbour.
						temp.Add(ed.v1); //it's an edge between me and myself.
					}
					else
					{
						// If an edge in this list touches neither end at this label, the
						// bookkeeping is inconsistent, and the vertex refuses to continue.
						throw new System.Exception("Vertex " + Label + " has an edge in _inEdges that it doesn't belong to.");
					}
				}
				return temp;
			}
		}

		/// <summary>
		/// The self-loop needs both ends to equal v. For any other v, the first edge with v at
		/// either end is returned. The method throws if no such edge exists instead of returning
		/// null.
		/// </summary>
		public Edge getEdgeWithVertex(Vertex v)
		{
			if (v.Label == Label)
			{
				foreach (Edge ed in _inEdges)
				{
					if (ed.v1 == v && ed.v2 == v)
						return ed;
				}
			}
			else
			{
				foreach (Edge ed in _inEdges)
				{
					if (ed.v1 == v || ed.v2 == v)
						return ed;
				}
			}

			throw new System.Exception("Cannot find vertex " + v.Label + " connected to vertex " + Label);
		}
		#endregion
	}

	public class Edge
	{
		public Vertex v1, v2;
		private string _type;
		public double weight;

		public string Type
		{
			get { return _type; }
			set { _type = value; }
		}

		public string Display()
		{
			return v1.Label + "/" + v2.Label;
		}

		public Edge(Vertex node1, Vertex node2, string type, double edgeWeight)
		{
			v1 = node1;
			v2 = node2;
			// Check to make sure this doesn't already exist in either of the vertices!
			if (!v1.ConnectedTo.Contains(v2))
			{
				v1.addRefToEdge(this);
			}
			if (!v2.ConnectedTo.Contains(v1))
			{
				v2.addRefToEdge(this);
			}

			weight = edgeWeight;
			_type = type;
		}
	}
}
