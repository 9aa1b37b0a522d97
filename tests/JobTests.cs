/*
 * Each test gets a fresh temporary tree that it uses as the working directory, with a game folder
 * that holds data/data.txt and lfu.dat. writeHero creates a character list in data/hero.dat and a
 * zip in downloads. install then runs readData and processData on them. The facts check that
 * settings survive a round trip, what install changes, that uninstall undoes it, what deleteFiles
 * removes, and that uninstall stays inside the game folder.
 */
using System;
using System.IO;
using Ionic.Zip;
using LittleFighter2___Utility;
using LittleFighter2___Utility.Variables;
using Xunit;

// All tests share the program's working folder and class_Settings' static fields, so they run one by one
// in this one class.
public class JobTests : IDisposable
{
    /// <summary>
    /// Saved so Dispose can restore it before deleting root, which would otherwise still be the
    /// current directory.
    /// </summary>
    readonly string startFolder = Environment.CurrentDirectory;
    /// <summary>
    /// A random name gives each test instance its own tree.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly string game;

    // root is the program's folder, with data/ and downloads/, and root/game the game folder.
    public JobTests()
    {
        game = Path.Combine(root, "game");
        class_Settings.folderPath = game;
        Directory.CreateDirectory(Path.Combine(game, "data"));
        Directory.CreateDirectory(Path.Combine(root, "data"));
        Directory.CreateDirectory(Path.Combine(root, "downloads"));
        // One existing object block, so the tests can check that install appends after it rather
        // than replacing it.
        File.WriteAllText(Path.Combine(game, "data", "data.txt"), "<object>\r\nid: 1 type: 0 file: data/one.dat\r\n<object_end>\r\n");
        // A name already in the list, so the tests can check that install and uninstall keep other
        // entries.
        File.WriteAllText(Path.Combine(game, "lfu.dat"), "other\r\n");
        // Relative paths such as data/hero.dat and downloads/ resolve against root from here on.
        Environment.CurrentDirectory = root;
        Variables.charName = "hero";
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = startFolder;
        Directory.Delete(root, true);
    }

    static void writeHero()
    {
        // The install test shows what each form does: #sprite/hero# becomes a folder under game,
        // !...! files move there from the zip's hero/ folder, and the quoted lines are appended to
        // data.txt without their quotes.
        File.WriteAllText("data/hero.dat", "@hero@\r\n#sprite/hero#\r\n!sprite/hero/hero.bmp!\r\n!data/hero.dat!\r\n" +
            "\"<object>\"\r\n\"id: 300 type: 0 file: data/hero.dat\"\r\n\"<object_end>\"\r\n");
        using (ZipFile zip = new ZipFile())
        {
            zip.AddEntry("hero/sprite/hero/hero.bmp", "picture");
            zip.AddEntry("hero/data/hero.dat", "frames");
            // The list does not name readme.txt, so it stays in downloads after install.
            zip.AddEntry("hero/readme.txt", "notes");
            zip.Save("downloads/hero.zip");
        }
    }

    static int install()
    {
        writeHero();
        // Unlike the Install button, this does not check readData's result for "null".
        return InstallChar.processData(InstallChar.readData());
    }

    [Fact]
    public void loadSettingsReadsTheThreeLinesAndSaveSettingsWritesThemBack()
    {
        string path = Path.Combine(root, "settings.dat");
        class_Settings.settingsPath = path;
        // settings.dat does not exist yet, and loadSettings still returns 1.
        Assert.Equal(1, class_Settings.loadSettings());

        File.WriteAllText(path, "True\r\nFalse\r\n" + game + "\r\n");
        Assert.Equal(1, class_Settings.loadSettings());
        Assert.True(class_Settings.deleteTemporaryFiles);
        Assert.False(class_Settings.checkForUpdates);
        Assert.Equal(game, class_Settings.folderPath);

        class_Settings.saveSettings(false, true, root);
        // Lines are written in this order: delete flag, update flag, folder path.
        Assert.Equal(new[] { "False", "True", root }, File.ReadAllLines(path));
        Assert.False(class_Settings.deleteTemporaryFiles);
        Assert.True(class_Settings.checkForUpdates);
        Assert.Equal(root, class_Settings.folderPath);
    }

    [Fact]
    public void installCreatesFoldersMovesFilesAppendsLinesAndListsTheName()
    {
        Assert.Equal(1, install());

        Assert.True(Directory.Exists(Path.Combine(game, "sprite", "hero")));
        Assert.Equal("picture", File.ReadAllText(Path.Combine(game, "sprite", "hero", "hero.bmp")));
        Assert.Equal("frames", File.ReadAllText(Path.Combine(game, "data", "hero.dat")));
        Assert.False(File.Exists("downloads/hero/data/hero.dat"));
        Assert.Equal(new[] { "<object>", "id: 1 type: 0 file: data/one.dat", "<object_end>", "", "<object>", "id: 300 type: 0 file: data/hero.dat", "<object_end>" },
            File.ReadAllLines(Path.Combine(game, "data", "data.txt")));
        Assert.Equal(new[] { "other", "hero" }, File.ReadAllLines(Path.Combine(game, "lfu.dat")));
    }

    [Fact]
    public void uninstallRemovesWhatInstallAdded()
    {
        install();

        Assert.Equal(1, class_Uninstall.uninstall());

        Assert.False(Directory.Exists(Path.Combine(game, "sprite", "hero")));
        Assert.False(File.Exists(Path.Combine(game, "data", "hero.dat")));
        // Only the id line is removed. The marker lines match those of the original block and
        // stay.
        Assert.Equal(new[] { "<object>", "id: 1 type: 0 file: data/one.dat", "<object_end>", "", "<object>", "<object_end>" },
            File.ReadAllLines(Path.Combine(game, "data", "data.txt")));
        Assert.Equal(new[] { "other" }, File.ReadAllLines(Path.Combine(game, "lfu.dat")));
    }

    [Fact]
    public void deleteFilesKeepsTheZipAndRemovesTheRest()
    {
        install();
        // An unrelated file, to show that deleteFiles clears more than install's own leftovers.
        File.WriteAllText("downloads/left.txt", "");

        InstallChar.deleteFiles();

        // GetFileSystemEntries returns entries prefixed with the folder it was given, hence
        // Path.Combine.
        Assert.Equal(new[] { Path.Combine("downloads", "hero.zip") }, Directory.GetFileSystemEntries("downloads"));
    }

    [Fact]
    public void uninstallDeletesNothingOutsideTheGameFolder()
    {
        File.WriteAllText("outside.txt", "");
        Directory.CreateDirectory("game2");
        // These entries resolve to the game folder itself or to paths outside it.
        File.WriteAllText("data/hero.dat", "@hero@\r\n#./#\r\n#../game2#\r\n!../outside.txt!\r\n");

        Assert.Equal(1, class_Uninstall.uninstall());

        // lfu.dat still existing shows that #./# did not delete the game folder.
        Assert.True(File.Exists(Path.Combine(game, "lfu.dat")));
        Assert.True(Directory.Exists("game2"));
        Assert.True(File.Exists("outside.txt"));
    }
}
