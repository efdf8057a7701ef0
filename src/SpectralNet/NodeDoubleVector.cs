/*
 * Provides a fixed-length vector of doubles, optionally labelled with a graph node, with Euclidean
 * magnitude, distance, unit normalization and Pearson correlation against another vector.
 */
using System;

namespace SpectralNet
{
	/// A Vector of Doubles, optionally tied to a node of the graph
	public class NodeDoubleVector
	{
		public double[] Values;
		public string correspondingNodeLabel;	//node label corresponding to the vector (toLower for standardization). This is set to the empty string if it does not correspond to a node in the graph.
		public Vertex correspondingNode;		// the vertex in the graph
		public double sortValue;
		public NodeDoubleVector( int numComponents )
		{
			Values = new double[numComponents];
			correspondingNodeLabel = "";
			correspondingNode = null;
		}

		public NodeDoubleVector( string nodeLabel, int numComponents )
		{
			Values = new double[numComponents];
			correspondingNodeLabel = nodeLabel;
			correspondingNode = null;
		}

		/// <summary>
		/// The square root of the sum of squares; for example, (3,4) gives 5.
		/// </summary>
		public double Magnitude
		{
			get
			{
				double mag = 0;
				for( int i=0; i<this.Values.Length; i++ )
				{
					mag += Math.Pow(this.Values[i],2);
				}
				mag = Math.Sqrt( mag );
				return mag;
			}
		}

		/// <summary>
		/// Unlike calculateDistance, this does no length check and loops over this vector's length,
		/// so b needs at least as many values.
		/// </summary>
		public double distance( NodeDoubleVector b ) 
		{
			double distance = 0;
			for( int i=0; i<this.Values.Length; i++ )
			{
				distance += Math.Pow( (Values[i]-b.Values[i]), 2 );
			}
			distance = Math.Sqrt( distance );
			return distance;
		}

		public void normalize()
		{
			// Magnitude is read once before the loop because it is recomputed from Values; (3,4)
			// becomes (0.6,0.8), and a zero vector becomes NaN.
			double magnitude = this.Magnitude;
			for( int i=0; i<this.Values.Length; i++ )
			{
				Values[i] = Values[i]/magnitude;
			}
		}

		public double calculateCorrelation( NodeDoubleVector b )
		{
			double corr = 0;
			
			if( this.Values.Length != b.Values.Length )
			{
				throw( new Exception( "Cannot calculate correlation between two vectors of different size." ) );
			}

			double n = (double) this.Values.Length;
			double sum_X = 0, sum_Y = 0, sum_XY = 0;
			double sum_X2 = 0, sum_Y2 = 0;

			for (int i=0; i<n; i++)
			{
				double x = this.Values[ i ]; 
				double y = b.Values[ i ]; 

				sum_X = sum_X + x;
				sum_Y = sum_Y + y;
				
				sum_XY = sum_XY + (x*y);
				
				sum_X2 = sum_X2 + (x*x);
				sum_Y2 = sum_Y2 + (y*y);
			}

			// These are single-pass Pearson sums. For example, x=(1,2,3) and y=(2,4,6) give a
			// numerator of 84-72=12 and a denominator of sqrt(6*24)=12, so the result is 1. A
			// constant vector gives 0/0, which is NaN.
			double numerator = (n*sum_XY - (sum_X*sum_Y));
			double denomenator = Math.Sqrt( (n*sum_X2 - sum_X*sum_X) * (n*sum_Y2 - sum_Y*sum_Y) );

			corr = numerator / denomenator;
			return corr;
		}

		public double calculateDistance( NodeDoubleVector b )
		{
			double diff = 0;

			if( this.Values.Length != b.Values.Length )
			{
				throw( new Exception( "Cannot calculate distance between two vectors of different size." ) );
			}

			for (int i=0; i<this.Values.Length; i++)
			{
				double x = this.Values[ i ]; 
				double y = b.Values[ i ]; 

				diff += (x-y)*(x-y);
			}
			return Math.Sqrt( diff );
		}



	}
}
