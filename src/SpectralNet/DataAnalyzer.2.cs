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
using CenterSpace.NMath.Stats;

namespace SpectralNet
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
