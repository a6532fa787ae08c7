/*
 * Starts the key test form, passing command-line arguments when there are any, and exits with 0 if
 * building or running the form throws. It first registers a resolver that loads referenced
 * assemblies from a Common folder beside the startup folder.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace KeyTest
{
    static class Program
    {
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);

            try
            {
                // One to seven arguments still pick the argument constructor, which then throws.
                if (args.Length > 0)
                {
                    Application.Run(new KeyForm(args));
                }
                else
                {
                    Application.Run(new KeyForm());
                }
            }
            catch (System.Exception)
            {
                System.Environment.Exit(0);
            }
        }

        
        private static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            Assembly tmpAssembly = null;
            Assembly myAssembly;
            string DllFileName = "";

            myAssembly = Assembly.GetExecutingAssembly();
            AssemblyName[] AssemblyNames = myAssembly.GetReferencedAssemblies();

            // With a startup path of C:\Tools\KeyTest this is C:\Tools\Common\.
            string str = Application.StartupPath.Substring(0, Application.StartupPath.LastIndexOf('\\')) + @"\Common" + @"\";
            foreach (var item in AssemblyNames)
            {
                // Only referenced assemblies resolve, matched by the simple name before the first
                // comma; anything else returns null and the load fails.
                if (item.FullName.Substring(0, item.FullName.IndexOf(",")) == args.Name.Substring(0, args.Name.IndexOf(",")))
                {
                    DllFileName = str + args.Name.Substring(0, args.Name.IndexOf(",")) + ".dll";
                    break;
                }
            }
            if (!string.IsNullOrWhiteSpace(DllFileName))
            {
                tmpAssembly = Assembly.LoadFrom(DllFileName);
            }
            return tmpAssembly;
        }
    }
}
