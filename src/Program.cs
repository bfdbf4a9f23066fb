using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace DOSBoxLauncher
{
    class Program
    {
        public static string assembPath = new Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath;
        /// <summary>
        /// AbsolutePath keeps URI escaping, so spaces come back as %20 and are turned back into
        /// spaces here, along with every other escape sequence.
        /// </summary>
        public static string gamePath = Uri.UnescapeDataString(Path.GetDirectoryName(assembPath));
        /// <summary>
        /// This path is built on gamePath, not on the current working directory.
        /// </summary>
        public static string dosboxPath = gamePath + @"\..\DOSBox\dosbox.exe";
        static void Main(string[] args)
        {
            if (File.Exists(gamePath + @"\dosbox.conf"))
            {
                if (File.Exists(dosboxPath))
                {
                    try
                    {
                        // The config path is quoted so a game folder containing spaces stays one
                        // argument.
                        Process.Start(dosboxPath, "-conf \"" + gamePath + "\\dosbox.conf\" -noconsole");
                    }
                    catch (Exception ex)
                    {
                        // Opened in append mode, so earlier errors are kept.
                        using (StreamWriter writer = new StreamWriter(gamePath + @"\error.log", true))
                        {
                            writer.WriteLine(ex.Message);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("DOSBox not found. Please reinstall.");
                    return;
                }
                
            }
            else
            {
                MessageBox.Show("dosbox.conf not found. Please run configuration.");
            }
        }
    }
}
