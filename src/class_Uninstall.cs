/*
 * Uninstalls a character by reading its manifest at data/<charName>.dat, where the first character
 * of each line picks an action: '#' deletes a folder, '!' deletes a file, and '"' removes a
 * matching line from the game's data/data.txt. After the manifest is processed, the character's
 * name is removed from lfu.dat in the game folder. Each folder and file deletion first checks
 * IsInsideGameFolder, so those entries are only acted on when they resolve under
 * class_Settings.folderPath.
 */
using System;
using System.IO;

namespace LittleFighter2___Utility
{
    class class_Uninstall
    {
        /// <summary>
        /// Returns 1 once every step finishes; an I/O failure from the readers, deletes or moves is
        /// thrown to the caller instead of being reported through the return value.
        /// </summary>
        public static int uninstall()
        {
             StreamReader reader = new StreamReader("data/" + Variables.Variables.charName + ".dat");
             string tempPath = Path.GetTempFileName();
             int numberOfLines = 0;
             // The manifest is counted with a separate reader first, so the main loop calls
             // ReadLine on reader exactly that many times.
             using (StreamReader sr = new StreamReader("data/" + Variables.Variables.charName + ".dat"))
             {
                 while (sr.ReadLine() != null)
                 {
                     numberOfLines++;
                 }
             }
             string line, charLine, charData;
             char[] charArray = {};
            for (int i = 0; i < numberOfLines; i++)
            {
                charLine = reader.ReadLine().Trim();
                charArray = charLine.ToCharArray();
                charData = "";
                // Lines that are empty after Trim are skipped.
                if (charArray.Length == 0)
                    continue;
                if (charArray[0] == '#')
                {
                    // Every '#' in the line is dropped, not only the leading one, so "#sprite#"
                    // yields "sprite".
                    for (int j = 1; j < charArray.Length; j++)
                    {   
                        if (charArray[j] != '#')
                            charData += charArray[j];
                    }
                    if (charData.Length > 0 && IsInsideGameFolder(charData) && Directory.Exists(class_Settings.folderPath + "/" + charData))
                    {
                        DirectoryInfo curDirectory = new DirectoryInfo(class_Settings.folderPath + "/" + charData);
                        // Files and subfolders are removed first; the recursive Directory.Delete
                        // then removes the folder and anything still left in it.
                        foreach(FileInfo file in curDirectory.GetFiles()) file.Delete(); 
                        foreach(DirectoryInfo subDirectory in curDirectory.GetDirectories()) subDirectory.Delete(true); 
                        Directory.Delete(class_Settings.folderPath + "/" + charData, true);
                    }
                }
                else if (charArray[0] == '!')
                {
                    for (int j = 1; j < charArray.Length; j++)
                    {
                        if (charArray[j] != '!')
                            charData += charArray[j];
                    }
                    if (charData.Length > 0 && IsInsideGameFolder(charData) && File.Exists(class_Settings.folderPath + "/" + charData))
                    {
                        File.Delete(class_Settings.folderPath + "/" + charData);
                    }
                }
                else if (charArray[0] == '"')
                {
                    for (int j = 1; j < charArray.Length; j++)
                    {
                        if (charArray[j] != '"')
                            charData += charArray[j];
                    }
                    if (charData.Length > 0)
                    {
                        // The object markers only delimit the manifest's entries and cause no
                        // change to data.txt.
                        if (charData == "<object>")
                        {
                            continue;
                        }
                        if (charData == "<object_end>")
                        {
                            continue;
                        }
                        #region data.txt with character names deletion
                        // data.txt is copied to a temp file without the lines exactly equal to
                        // charData, and the copy then replaces the original; this rewrite runs
                        // once for each quoted entry.
                        string dataTempPath = Path.GetTempFileName();
                        using (StreamReader sr = new StreamReader(class_Settings.folderPath + "/data/" + "data.txt"))
                        using (StreamWriter sw=new StreamWriter(dataTempPath))
                            {
                                while ((line = sr.ReadLine()) != null)
                                {
                                    if(line!=charData)
                                        sw.WriteLine(line);
                                }
                               
                            }
                        File.Delete(class_Settings.folderPath + "/data/" + "data.txt");
                        File.Move(dataTempPath, class_Settings.folderPath + "/data/" + "data.txt");
                        #endregion
                    }
                }
            }
            #region installed chars.dat file deletion
            // lfu.dat gets the same rewrite: lines equal to charName are dropped, using the temp
            // file created at the start.
            using (StreamReader sr2 = new StreamReader(class_Settings.folderPath + "/" + "lfu.dat"))
            using (StreamWriter sw = new StreamWriter(tempPath))
            {
                while ((line = sr2.ReadLine()) != null)
                {
                    if (line != Variables.Variables.charName)
                        sw.WriteLine(line);
                }
            }
            File.Delete(class_Settings.folderPath + "/" + "lfu.dat");
            File.Move(tempPath, class_Settings.folderPath + "/" + "lfu.dat");
            return 1;
            #endregion

        }

        /// <summary>
        /// Returns whether a manifest path resolves to somewhere strictly below
        /// class_Settings.folderPath.
        /// </summary>
        private static bool IsInsideGameFolder(string relativePath)
        {
            try
            {
                string basePath = Path.GetFullPath(class_Settings.folderPath + "/");
                string fullPath = Path.GetFullPath(class_Settings.folderPath + "/" + relativePath);
                // The length check rejects the folder itself, so "." or "" gives false. With
                // folderPath "C:/LF2" on Windows, "../x" resolves to "C:\x", which lacks the
                // "C:\LF2\" prefix, so it also gives false; case is ignored.
                return fullPath.Length > basePath.Length && fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Paths that GetFullPath cannot resolve are treated as outside the folder.
                return false;
            }
        }

    }
}
