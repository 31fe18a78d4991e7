/*
 * Runs the main window as a single instance, using a mutex named after the entry assembly. The
 * first instance opens the form only if text entry 0 is not null; otherwise it shows an error. It
 * releases the mutex once Run returns or the error box closes. A later instance shows only a
 * warning. Each message is picked by whether the installed UI culture is zh-CN.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;

internal static class Program
{
    [STAThread]
    internal static void Main()
    {
        bool createNew;
        Mutex mutex = new Mutex(true, Assembly.GetEntryAssembly().GetName().Name, out createNew);
        if (createNew)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (Strings.GetText(0) != null)
            {
                Application.Run(new MainForm());
            }
            else
            {
                if (System.Globalization.CultureInfo.InstalledUICulture.Name == "zh-CN")
                {
                    MessageBoxHelper.Show(null, StringTable.Get(-531604965));
                }
                else
                {
                    MessageBoxHelper.Show(null, StringTable.Get(-531604946));
                }
            }
            mutex.ReleaseMutex();
        }
        else
        {
            if (System.Globalization.CultureInfo.InstalledUICulture.Name == "zh-CN")
            {
                MessageBoxHelper.Show(null, StringTable.Get(-531604500), StringTable.Get(-531604589), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MessageBoxHelper.Show(null, StringTable.Get(-531604608), StringTable.Get(-531604566), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
