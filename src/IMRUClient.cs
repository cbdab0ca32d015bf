namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Description of IMRUClient.
	/// </summary>
	public interface IMRUClient
	{
		/// <summary>
		/// Implementers open the file named by fileName.
		/// </summary>
		void OpenMRUFile(string fileName);
	}
}
