/*
 * Installs a downloaded character by extracting its zip and reading a matching text file. That
 * text is then used to create folders, move the extracted files and append lines under the
 * configured game folder. processData drives the run, and each parse step starts at the character
 * position returned by the step before it. The sections must therefore be read in file order: an
 * @-wrapped path, then #-wrapped folders, !-wrapped files and quote-wrapped data lines. Shared
 * state lives in Variables.Variables and class_Settings.folderPath.
 */
using System;
using System.Windows.Forms;

using System.IO;
using Ionic.Zip;

namespace LittleFighter2___Utility
{
    class InstallChar
    {
        /// <summary>
        /// Extracts downloads/&lt;charName&gt;.zip into downloads. A return of 1 is what
        /// processData checks before parsing.
        /// </summary>
        public static int unpackCharDownload()
        {
            using (ZipFile zip = ZipFile.Read("downloads/" + Variables.Variables.charName + ".zip"))
            {
                zip.ExtractAll("downloads");
            }
            if (Variables.Variables.showReports) { MessageBox.Show("unpackCharDownload() successfull"); }
            return 1;
        }
        /// <summary>
        /// Returns the whole .dat text, or the literal string "null" after a message when the file
        /// is missing. The parse steps call this again rather than reuse the text passed to
        /// processData.
        /// </summary>
        public static string readData()
        {
            if (File.Exists("data/" + Variables.Variables.charName + ".dat"))
            {
                string data = File.ReadAllText("data/" + Variables.Variables.charName + ".dat");
                if (Variables.Variables.showReports) { MessageBox.Show("readData() successfull"); }
                return data;
            }
            else
            {
                MessageBox.Show("Cannot find the .dat file for " + Variables.Variables.charName);
                return "null";
            }
        }
        public static int processData(string data)
        {
            if (unpackCharDownload() == 1)
            {
                // Arguments run left to right, so createFilePath sets filePath before moveFiles
                // uses it. Each returned position feeds the next step: folders, then files, then
                // data lines.
                appendDataLines(moveFiles(createFolders(createFolderCount(data), createFilePath()), createFileCount(data)), createDataCount(data));
                lfuDat();
                return 1;
            }
            else
            {
                MessageBox.Show("Could not unpack " + Variables.Variables.charName + ".zip!\nPlease make sure the specific file exists.");
                return 0;
            }
        }
        /// <summary>
        /// Each folder entry is wrapped in a pair of '#' characters, so the count is halved: six
        /// '#' give 3 folders, and integer division drops an odd leftover.
        /// </summary>
        public static int createFolderCount(string data)
        {
            int count = 0;
            char[] charArray = data.ToCharArray();
            for (int i = 0; i < data.Length; i++)
            {
                if (charArray[i] == '#') { count++; }
            }
            count = count / 2;
            
            if (Variables.Variables.showReports) { MessageBox.Show("createFolderCount() successfull"); }
            return count;
        }
        /// <summary>
        /// Same halving as createFolderCount, with '!' pairs around file names.
        /// </summary>
        public static int createFileCount(string data)
        {
            int count = 0;
            char[] charArray = data.ToCharArray();
            for (int i = 0; i < data.Length; i++)
            {
                if (charArray[i] == '!') { count++; }
            }
            count = count / 2;
            
            if (Variables.Variables.showReports) { MessageBox.Show("createFileCount() successfull"); }
            return count;
        }
        /// <summary>
        /// Same halving, with double-quote pairs around lines bound for data.txt.
        /// </summary>
        public static int createDataCount(string data)
        {
            int count = 0;
            char[] charArray = data.ToCharArray();
            for (int i = 0; i < data.Length; i++)
            {
                if (charArray[i] == '"') { count++; }
            }
            count = count / 2;

            if (Variables.Variables.showReports) { MessageBox.Show("createDataCount() successfull"); }
            return count;
        }
        public static int createFilePath()
        {
            int count = 0;
            Variables.Variables.filePath = "";
            char[] charArray1 = readData().ToCharArray();
            for (int i = count; i != 999; i++)
            {
                if (charArray1[i + 1] != '@')
                {
                    Variables.Variables.filePath += charArray1[i + 1];
                }
                else { i = 998; }
                count++;
            }
            count = count + 3;
            Variables.Variables.filePath = "downloads/" + Variables.Variables.filePath;

            if (Variables.Variables.showReports) { MessageBox.Show("createFilePath() successfull"); }
            return count;
        }
        /// <summary>
        /// position indexes an entry's opening '#', and the name is read from the next character up
        /// to the closing '#'. z ends on that closing '#', and z + 3 lands on the next entry's
        /// opening delimiter.
        /// </summary>
        public static int createFolders(int count, int position)
        {
            int z = position;
            for (int x = 0; x < count; x++)
            {
                char[] charArray = readData().ToCharArray();
                string placedString = "";
                for (int i = z; i != 99999; i++)
                {
                    if (charArray[i + 1] != '#')
                    {
                        placedString += charArray[i + 1];
                    }
                    else { i = 99998; }
                    z++;
                }
                Directory.CreateDirectory(class_Settings.folderPath + "/" + placedString);
                
                if (Variables.Variables.showReports) { MessageBox.Show("createFolders() successfull"); }
                z = z + 3;
            }
            return z;
        }
        /// <summary>
        /// Uses the same position walk with '!' delimiters. Each name is moved from the extracted
        /// folder in filePath to the same relative path under folderPath.
        /// </summary>
        public static int moveFiles(int position, int count)
        {
            int z = position;
            for (int x = 0; x < count; x++)
            {
                char[] charArray = readData().ToCharArray();
                string placedString = "";
                for (int i = z; i != 99999; i++)
                {
                    if (charArray[i + 1] != '!')
                    {
                        placedString += charArray[i + 1];
                    }
                    else { i = 99998; }
                    z++;
                }
                File.Move(Variables.Variables.filePath + "/" + placedString, class_Settings.folderPath + "/" + placedString);

                if (Variables.Variables.showReports) { MessageBox.Show("moveFiles() successfull"); }
                z = z + 3;
            }
            return z;
        }
        /// <summary>
        /// The leading newline starts the appended block on a fresh line of data.txt. Each
        /// quote-wrapped entry is then written as its own line.
        /// </summary>
        public static int appendDataLines(int position, int count)
        {
            int z = position;
            File.AppendAllText(class_Settings.folderPath + "/data/data.txt", Environment.NewLine);
            for (int x = 0; x < count; x++)
            {
                char[] charArray = readData().ToCharArray();
                string placedString = "";
                for (int i = z; i != 99999; i++)
                {
                    if (charArray[i + 1] != '"')
                    {
                        placedString += charArray[i + 1];
                    }
                    else { i = 99998; }
                    z++;
                }
                File.AppendAllText(class_Settings.folderPath + "/data/data.txt", placedString + Environment.NewLine);

                if (Variables.Variables.showReports) { MessageBox.Show("appendDataLines() successfull"); }
                z = z + 3;
            }
            return z;
        }
        /// <summary>
        /// Records the installed character name as one line in lfu.dat.
        /// </summary>
        public static void lfuDat()
        {
            File.AppendAllText(class_Settings.folderPath + "/lfu.dat", Variables.Variables.charName + Environment.NewLine);
        }
        /// <summary>
        /// Empties downloads of everything except .zip files and deletes extracted subfolders
        /// recursively, so the archives themselves are kept.
        /// </summary>
        public static void deleteFiles()
        {
            DirectoryInfo di = new DirectoryInfo("downloads");

            foreach (FileInfo file in di.GetFiles())
            {
                if (file.Extension != ".zip")
                {
                    file.Delete();
                }
            }
            foreach (DirectoryInfo dir in di.GetDirectories())
            {
                dir.Delete(true);
            }
        }
    }
}
