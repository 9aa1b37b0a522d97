/*
 * Loads and saves three settings in settings.dat, one per line: the delete-temporary-files flag,
 * the check-for-updates flag and the game folder path. Other code reads these static fields. Both
 * methods return 1 on success and 0 after an error message.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LittleFighter2___Utility
{
    class class_Settings
    {
        public static bool checkForUpdates = false;
        public static bool deleteTemporaryFiles = false;
        public static string folderPath = "";
        public static string settingsPath = "settings.dat";
        public static string line = "";
        public static StreamReader objReader;
        public static int count = 0;
        public static int loadSettings()
        {
            try
            {
                if (File.Exists(settingsPath))
                {
                    objReader = new StreamReader(settingsPath);
                    // count selects which setting the current line sets. Only the exact text
                    // "True" or "False", as bool.ToString writes it, changes a flag.
                    while (count < 3)
                    {
                        // A file with fewer than three lines gives null here, so Trim throws and
                        // the catch returns 0.
                        line = objReader.ReadLine();
                        line = line.Trim();
                        if (count == 0 && line == "False") { deleteTemporaryFiles = false; }
                        if (count == 0 && line == "True") { deleteTemporaryFiles = true; }
                        if (count == 1 && line == "False") { checkForUpdates = false; }
                        if (count == 1 && line == "True") { checkForUpdates = true; }
                        if (count == 2) { folderPath = line; }
                        count++;
                    }
                }
                objReader?.Dispose();
                // Resetting the shared counter lets a later call start from the first line again.
                count = 0;
                return 1;
            }
            catch
            {
                MessageBox.Show("Error in function: loadSettings()");
                return 0;
            }
        }
        public static int saveSettings(bool temp, bool updates, string path)
        {
            try
            {
                deleteTemporaryFiles = temp;
                checkForUpdates = updates;
                folderPath = path;
                // The fields are assigned before the write, so they hold the new values even if
                // writing fails.
                File.WriteAllText(settingsPath, temp.ToString() + Environment.NewLine + updates.ToString() + Environment.NewLine + path);
                return 1;
            }
            catch
            {
                MessageBox.Show("Error in function: saveSettings()");
                return 0;
            }
        }
    }
}
