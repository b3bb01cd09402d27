namespace BelleVo
{
	/// <summary>
	/// Platform-specific check of the network availability.
	/// </summary>
	public interface INetworkConnection
	{
		/// <summary>
		/// Called before each store list load to choose between downloading and reading the cache.
		/// </summary>
		bool CheckNetworkConnection ();
	}
}
