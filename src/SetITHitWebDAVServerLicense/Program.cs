using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ITHit.WebDAV.Server.Wizard5_7_3625_12;


namespace SetITHitWebDAVServerLicense
{
    static class Program
    {

        /// <summary>
        /// Set ITHit WebDAV Server license
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1) return 1; //At least 1 parameter: license

            // Ordinal, case-sensitive match; any other first argument exits with 0 and does
            // nothing.
            if (String.CompareOrdinal(args[0], "license") == 0)
            {

                try
                {
                    //Setup resolver for ITHit.WebDAV.Server.Wizard.dll
                    AppDomain.CurrentDomain.AssemblyResolve += currentDomain_AssemblyResolve;

                    Application.EnableVisualStyles();
                    // This must run before any window is created, or it throws.
                    Application.SetCompatibleTextRenderingDefault(false);
                    
                    // The wizard call stays in its own method so its assembly is bound when that
                    // method is JIT-compiled, after the resolver is attached.
                    RunRegWizard();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

                // Exit code is 0 even when the wizard throws; the error only appears in the
                // message box.
                return 0;
            }

          
            return 0;
            
        }


        /// <summary>
        /// Load dependent assembly ITHit.WebDAV.Server.Wizard.dll for the
        /// versioned wizard assembly.
        /// </summary>
        static Assembly currentDomain_AssemblyResolve(Object sender,
                                                      ResolveEventArgs args)
        {
            //If ITHit.WebDAV.Server.Wizard.dll is loaded by version assembly, load it from
            //the same folder.
            if (args.Name.StartsWith("ITHit.WebDAV.Server.Wizard", StringComparison.InvariantCultureIgnoreCase))
            {
                string assemblyFileName = @"ITHit.WebDAV.Server.Wizard.dll";
                string assemblyDirectory = Path.GetDirectoryName(
                   new Uri(Assembly.GetExecutingAssembly().EscapedCodeBase).LocalPath);
                // EscapedCodeBase goes through Uri so escaped characters become a real file path.
                return Assembly.LoadFrom(Path.Combine(assemblyDirectory, assemblyFileName));
            }

            return null;
        }

        /// <summary>
        /// Open license manager and register license
        /// </summary>
        static void RunRegWizard()
        {
            WebDavWizard.RegistrationRun();
        }

    
    }
}
