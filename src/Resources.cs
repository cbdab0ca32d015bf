namespace Talrelor.DALLENOR
{
	using System.Resources;

	/// <summary>
	/// Looks up the program's own strings (the "Resources" set) in this assembly; the resource
	/// manager is created on the first lookup.
	/// </summary>
	internal class Resources : DallenorResources
	{
		private const string name = "Resources";
		private static ResourceManager rm = null;

		public static string GetString(string resourceName)
		{
			return GetString(resourceName, name, typeof(Resources).Assembly, ref rm);
		}
	}
}
