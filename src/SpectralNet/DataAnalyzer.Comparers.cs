/*
 * Two comparers order NodeDoubleVector items by their sortValue, one largest first and one
 * smallest first, for the non-generic sort methods that take an IComparer.
 */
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
		public class sortDescendingNodeDoubleVectorSortValue : System.Collections.IComparer
		{
			int System.Collections.IComparer.Compare(Object x, Object y)
			{
				double xv = ((NodeDoubleVector)x).sortValue;
				double yv = ((NodeDoubleVector)y).sortValue;

				// Returning -1 when x is larger puts larger values first, e.g. 5.0 before 2.0; a
				// NaN on either side fails both tests and returns 1.
				if (xv > yv)
					return -1;
				else if (xv == yv)
					return 0;
				else
					return 1;
			}
		}

		public class sortAscendingNodeDoubleVectorSortValue : System.Collections.IComparer
		{
			int System.Collections.IComparer.Compare(Object x, Object y)
			{
				double xv = ((NodeDoubleVector)x).sortValue;
				double yv = ((NodeDoubleVector)y).sortValue;

				// Mirrors the descending comparer, so 2.0 sorts before 5.0.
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
}
