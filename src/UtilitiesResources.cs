/*
 * Gives this assembly's resource lookups a fixed "Utilities" name and a ResourceManager that is
 * kept once created.
 */
namespace Talrelor.DALLENOR
{
	using System.Reflection;
	using System.Resources;
	using System.Windows.Forms;

	internal class UtilitiesResources : DallenorResources
	{
		private const string name = "Utilities";
		private static ResourceManager rm = null;
		private static Assembly assy = null;

		public static void Initialize(Assembly a)
		{
			// Only the first call stores the assembly; later calls are ignored.
			if(rm == null)
			{
				assy = a;
				rm = DallenorResources.Initialize(name, assy);
			}
		}

		public static string GetString(string resourceName)
		{
			// Passes rm by reference, so the base lookup may set it.
			return GetString(resourceName, name, assy, ref rm);
		}
	}
}
