/*
 * Handles the main form's command state: enabling or disabling its bars and trees, keeping the
 * Loupe menu item and the expand toolbar button in step, and opening help and the about dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using MWCLibrary;
using Hydrocom6.Forms.Extras;
using Newtonsoft.Json;
using Hydrocom6.Intern;

namespace Hydrocom6.Forms
{
    public partial class FrmMain : Form
    {
        private void EnableAll(Boolean enable)
        {
            tstMain.Enabled = enable;
            tstWork.Enabled = enable;
            menMain.Enabled = enable;
            // Only a visible tree is touched, so a hidden tree keeps its enabled state.
            if (trvExplorer.Visible) trvExplorer.Enabled = enable;
            if (trvCurrentFolder.Visible) trvCurrentFolder.Enabled = enable;
        }

        private void mitViewer_Loupe_CheckedChanged(object sender, EventArgs e)
        {
            SetWorktoolbar(workstatus);
            SetLicence();
            viewer.Loup = mitViewer_Loupe.Checked;
            // This fires tbuViewerExpand_CheckedChanged, which writes the same value back to the
            // menu item; since the value does not change, CheckedChanged does not fire again and
            // there is no loop.
            tbuViewerExpand.Checked = mitViewer_Loupe.Checked;
        }

        private void tbuViewerExpand_CheckedChanged(object sender, EventArgs e)
        {
            mitViewer_Loupe.Checked = tbuViewerExpand.Checked;
        }

        private void mitViewer_CopyAll_Click(object sender, EventArgs e)
        {
            viewer.CopyAllToClopboard();
        }

        private void mitViewer_DropDownClosed(object sender, EventArgs e)
        {
            Application.DoEvents();
        }

        private void mitHelp_Show_Click(object sender, EventArgs e)
        {
           // The help file name is built from the language code, with the plain Hydrocom6.chm used
           // when no file for that language exists.
           if (!System.IO.File.Exists(Application.StartupPath + "\\Help\\Hydrocom6" + General.Language + ".chm"))
              Help.ShowHelp(this, "Help\\Hydrocom6.chm");
           else 
              Help.ShowHelp(this, "Help\\Hydrocom6" + General.Language + ".chm");
           if (General.Mainoptions.UseEventprotocol)
              HTTracer.Writeln("Help\\Hydrocom6" + General.Language + ".chm");
        }

        private void mitHelp_Online_Click(object sender, EventArgs e)
        {
           System.Diagnostics.Process.Start("www.vendor-site.example");
        }

        private void mitHelp_Info_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks the main form until the about box closes.
            FrmAbout news = new FrmAbout();
            news.ShowDialog();
        }
    }
}
