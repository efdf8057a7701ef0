namespace SpectralNET
{
	public class UserOptions
	{
		/// <summary>
		/// The default constructor leaves every option off, which skips path lengths and cluster
		/// coefficients in ConnectedComponent.
		/// </summary>
		public bool	doFR;
		public bool doDijkstra;
		public bool doClusterCoeff;

		public UserOptions(bool	fr, bool	dijkstra, bool docc)
		{
			this.doFR = fr;
			this.doDijkstra = dijkstra;
			this.doClusterCoeff = docc;
		}

		public	UserOptions()
		{
			this.doFR = false;
			this.doDijkstra = false;
			this.doClusterCoeff = false;
		}
	}
}
