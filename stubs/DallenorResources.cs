// Stand-in for the missing outside console-control library: only the members this program calls.
namespace Talrelor.DALLENOR
{
	using System.Globalization;
	using System.Reflection;
	using System.Resources;

	/// <summary>
	/// Number format of the current culture and the string tables embedded as
	/// Talrelor.DALLENOR.{name}.resources.
	/// </summary>
	public class DallenorResources
	{
		public static NumberFormatInfo numericFormat = CultureInfo.CurrentCulture.NumberFormat;

		public static NumberFormatInfo NumericFormat
		{
			get
			{
				return numericFormat;
			}
		}

		public static void SetCulture()
		{
			numericFormat = CultureInfo.CurrentCulture.NumberFormat;
		}

		public static ResourceManager Initialize(string name, Assembly assembly)
		{
			return new ResourceManager("Talrelor.DALLENOR." + name, assembly);
		}

		protected static string GetString(string resourceName, string name, Assembly assembly, ref ResourceManager rm)
		{
			if (rm == null)
				rm = Initialize(name, assembly ?? Assembly.GetEntryAssembly());
			return rm.GetString(resourceName);
		}
	}
}
