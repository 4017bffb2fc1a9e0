/*
 * Starts the Windows Forms application and returns 0 after the main form closes, or -1 if the D2XX
 * native library cannot be loaded. It first hooks a resolver that serves missing assemblies from
 * embedded resources, then stores one FTDI instance in Globals for other code to use. Next it
 * reads an optional "factory" switch and its first value, and passes both to the main form.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;
using FTD2XX_NET;

namespace muArt
{
    static class Program
    {

        /// <summary>
        /// The main entry point for the application.
        /// </summary>        


        [STAThread]
        static int Main(string[] args)
      {
            // used to load assemblies embedded
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            try
            {
                Globals.ftdi = new FTDI();
            }
            catch (DllNotFoundException)
            {
                MessageBox.Show("Failed to load D2XX library. Please install driver from: \n\ndriver-download.example",
                      "Missing driver", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            CmdLineParser parser = new CmdLineParser(args);
            bool enableFactory = parser.Contains("factory");

            string factoryKey=String.Empty;
            // The switch may appear with no value, so the key stays empty and only the flag is
            // passed on.
            if(enableFactory && parser.Arguments["factory"].Length!=0)
            {
                factoryKey = parser.Arguments["factory"][0];
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(enableFactory,factoryKey));
            return 0;
        }

        static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
      {
            string assemblyName = args.Name.Contains(",") ? args.Name.Substring(0, args.Name.IndexOf(',')) : args.Name.Replace(".dll", "");

            assemblyName = assemblyName.Replace(".", "_");

            // Satellite resource assemblies are not embedded, so returning null lets the runtime
            // fall back to its usual lookup.
            if (assemblyName.EndsWith("_resources"))
            {
                return null;
            }

            byte[] data = (byte[])Properties.Resources.ResourceManager.GetObject(assemblyName);

            if (data != null)
            {
                return Assembly.Load(data);
            }

            return null;
        }

   
    }
}
