/*
 * The form copies the loaded class_Settings values into its controls when it is built. The Install
 * and Uninstall handlers put the typed name into Variables.Variables.charName before calling the
 * routines, which take no name argument. Install shows its message only when readData returns
 * something other than the text "null" and processData returns 1. Save hands the current control
 * values to class_Settings.saveSettings.
 */
using System;
using System.Windows.Forms;

namespace LittleFighter2___Utility
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            // These fields are filled by class_Settings.loadSettings, which Program.Main calls
            // before the form is built.
            checkBoxDeleteTemporaryFiles.Checked = class_Settings.deleteTemporaryFiles;
            checkBoxCheckForUpdates.Checked = class_Settings.checkForUpdates;
            textBoxFolderPath.Text = class_Settings.folderPath;
        }

        private void buttonInstall_Click(object sender, EventArgs e)
        {
            Variables.Variables.charName = textBoxCharName.Text;
            string data = InstallChar.readData();
            // && skips processData when readData returned "null".
            if (data != "null" && InstallChar.processData(data) == 1)
            {
                // This reads the saved setting, not the checkbox, so an unsaved tick has no effect
                // until Save is pressed.
                if (class_Settings.deleteTemporaryFiles) { InstallChar.deleteFiles(); }
                MessageBox.Show(Variables.Variables.charName + " has been installed.");
            }
        }

        private void buttonUninstall_Click(object sender, EventArgs e)
        {
            Variables.Variables.charName = textBoxCharName.Text;
            if (class_Uninstall.uninstall() == 1) { MessageBox.Show(Variables.Variables.charName + " has been uninstalled."); }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            class_Settings.saveSettings(checkBoxDeleteTemporaryFiles.Checked, checkBoxCheckForUpdates.Checked, textBoxFolderPath.Text);
        }
    }
}
