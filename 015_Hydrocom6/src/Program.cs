/*
 * Starts the application. When the first argument is RESET it deletes the stored settings and
 * layout XML files, then loads the settings, sets the PDF font resolver and the UI culture, and
 * scans the framework assemblies while a splash screen shows the progress. Unless the
 * special-version check skips it, a named mutex limits the program to one running instance before
 * the main form runs. The two static handlers pass the reflector's counts to the splash screen, so
 * they are attached before InitReflector and detached after the splash screen is disposed. Any
 * exception that escapes is shown in a message box with a stack trace.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Hydrocom6.Forms;
using Hydrocom6.Intern;
using ReflectionSample;

namespace Hydrocom6
{
    internal static class Program
    {
        /// <summary>
        /// Splash screen shared with the two event handlers; it exists only between its creation
        /// and Dispose around InitReflector.
        /// </summary>
        private static FrmSplashScreen fss;
        /// <summary>
        /// Held in a static field so the named mutex stays referenced while Application.Run is
        /// active; a second process then fails WaitOne(0).
        /// </summary>
        private static Mutex myMutex;

        [STAThread]
        private static void Main(string[] args)
        {
            try
            {
                AssemblyReflector reflector;

                // Einstellungen und Layouts zurücksetzen
                if (args.Length != 0)
                {
                    // Only the first argument is checked, and the comparison is case-sensitive;
                    // the full args array still goes to FrmMain.
                    if (args[0] == "RESET")
                    {
                        if (File.Exists(General.AppDataFolder + "General.xml"))
                            File.Delete(General.AppDataFolder + "General.xml");
                        if (File.Exists(General.AppDataFolder + "Main.xml"))
                            File.Delete(General.AppDataFolder + "Main.xml");

                        // Each deletion has its own try, so one locked or read-only layout file
                        // does not stop the remaining files from being deleted.
                        string[] files = Directory.GetFiles(General.DefLayoutFolder, "*.xml");
                        foreach (string file in files)
                        {
                            try
                            {
                                File.Delete(file);
                            }
                            catch
                            {
                            }
                        }

                        files = Directory.GetFiles(General.DefLayoutFolderUpper, "*.xml");
                        foreach (string file in files)
                        {
                            try
                            {
                                File.Delete(file);
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                // Runs after the reset step, so any deletion has finished before the settings are
                // loaded.
                General.Load();
                // Set once, globally, before the main form runs, so every later PdfSharp rendering
                // uses this resolver.
                PdfSharp.Fonts.GlobalFontSettings.FontResolver = new PdfFontResolver();

                // Sprache
                if (General.Language != "")
                {
                    try
                    {
                        // An unknown culture name makes the constructor throw; the catch then
                        // clears Language and leaves the UI culture unchanged.
                        CultureInfo culture = new CultureInfo(General.Language);
                        Thread.CurrentThread.CurrentUICulture = culture;
                    }
                    catch
                    {
                        General.Language = "";
                    }
                }
                else
                {
                    try
                    {
                        // This branch only records the two-letter name of the current culture (for
                        // example "de" for de-DE) and does not change CurrentUICulture.
                        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                        General.Language = culture.TwoLetterISOLanguageName;
                    }
                    catch
                    {
                        General.Language = "";
                    }
                }

                // Must run before any form is created, which is why it comes before the splash
                // screen.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                fss = new FrmSplashScreen();
                reflector = new AssemblyReflector();
                // Subscribed before InitReflector because the count event and the per-file events
                // are raised during that call.
                reflector.AssemblyFilesCounted += new AssemblyFilesCountedEventHandler(Event_AssemblyFilesCounted);
                reflector.NextAssembly += new EventHandler(Event_NextAssembly);
                fss.Show();
                // Runs synchronously and returns only after every DLL in the framework folder has
                // been tried.
                reflector.InitReflector();
                // Disposed before the single-instance check, so a second instance shows its
                // message only after its own scan.
                fss.Dispose();
                // Removal with new delegate instances works because delegates compare equal when
                // they have the same target and method.
                reflector.AssemblyFilesCounted -= new AssemblyFilesCountedEventHandler(Event_AssemblyFilesCounted);
                reflector.NextAssembly -= new EventHandler(Event_NextAssembly);

                // Nur eine Instanz erlaubt
                if (General.SpecialVersion != "Bauer")
                {
                    // Every instance uses the same fixed name. With initiallyOwned false,
                    // WaitOne(0) tries to acquire the mutex without waiting, and false means
                    // another process already holds it.
                    myMutex = new Mutex(false, "ac0b6352-9eda-4869-9670-970eae98b50c");
                    if (!myMutex.WaitOne(0, false))
                    {
                        try
                        {
                            MessageBox.Show(Hydrocom6.Resources.RMain.ApplicationRunOnce, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        catch
                        {
                            // Fallback text, used if the resource lookup throws.
                            MessageBox.Show("This application is still running.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        return;
                    }
                }

                Application.Run(new FrmMain(args));
            }
            catch (Exception x)
            {
                if (x.InnerException != null)
                    MessageBox.Show(x.Message + "\n" + x.InnerException.StackTrace);
                else
                    MessageBox.Show(x.Message + "\n" + x.StackTrace);
            }
        }

        private static void Event_AssemblyFilesCounted(object sender, CountedEventArgs e)
        {
            // ItemCount is the number of DLL files found, including files that will fail to load.
            fss.MaxValue = e.ItemCount;
        }

        private static void Event_NextAssembly(object sender, EventArgs e)
        {
            // Raised once for each file, whether or not it loaded, so Value ends equal to
            // MaxValue.
            fss.Value++;
        }
    }
}
