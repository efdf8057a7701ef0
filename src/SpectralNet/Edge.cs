namespace SpectralNet
{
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
