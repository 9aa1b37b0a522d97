/*
 * Static fields shared across the program, including the current character name.
 */
namespace LittleFighter2___Utility.Variables
{
    class Variables
    {
        public static string charName = "";
        public static string filePath = "";
        public static bool showReports = false;
    }
}
