/*
 * Runs a Windows Forms application whose libraries may be embedded as ".dll" manifest resources.
 * Main registers an AssemblyResolve handler, then loads such resources into a dictionary keyed by
 * simple name, which the handler consults whenever the runtime cannot locate an assembly itself.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

namespace Talrelor.DALLENOR
{
    static class Program
    {
        private static Dictionary<string, Assembly> cachedAssemblies = new Dictionary<string, Assembly>();
        private static bool AssembliesCached = false;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The handler is attached before MainForm is created, so types the form uses from
            // embedded libraries can be resolved.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            CacheAssembliesFromResources();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DallenorResources.SetCulture();
            Application.Run(new MainForm(Environment.GetCommandLineArgs()));

        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string _assemblyName = args.Name.Substring(0, args.Name.IndexOf(','));
            if (cachedAssemblies.ContainsKey(_assemblyName))
                return cachedAssemblies[_assemblyName];
            // Null lets the runtime report the load failure as usual.
            return null;
        }

        private static void CacheAssembliesFromResources()
        {
            Assembly _assembly = Assembly.GetExecutingAssembly();
            foreach (String _resName in _assembly.GetManifestResourceNames())
            {
                // A resource that fails to read or load is skipped by the empty catch, and for
                // duplicate simple names the first loaded assembly wins.
                if (_resName.EndsWith(".dll"))
                    try
                    {
                        Stream _assemblyStream = _assembly.GetManifestResourceStream(_resName);
                        byte[] _tempRawAssembly = new byte[_assemblyStream.Length];
                        _assemblyStream.Read(_tempRawAssembly, 0, _tempRawAssembly.Length);
                        _assemblyStream.Close();

                        Assembly _newAssembly = Assembly.Load(_tempRawAssembly);
                        if (!cachedAssemblies.ContainsKey(_newAssembly.GetName().Name))
                            cachedAssemblies.Add(_newAssembly.GetName().Name, _newAssembly);
                    }
                    catch { }
            }
            AssembliesCached = true;
        }
    }
}
