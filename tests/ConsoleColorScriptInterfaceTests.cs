namespace Rockabilly.Common.ConsoleColorSystem.CosoleColorScriptInterface.Tests
{
    using System;
    using System.Reflection;
    using Xunit;

    // One class, so that no two tests set the shared console at the same time.
    public class ConsoleColorScriptInterfaceTests
    {
        // Runs the program's own Main, as a script would start it, and reads the colours it left.
        private static (ConsoleColor, ConsoleColor) Run(params string[] Words)
        {
            Assembly.Load("ConsoleColorScriptInterface").EntryPoint!.Invoke(null, new object[] { Words });
            return (Console.ForegroundColor, Console.BackgroundColor);
        }

        [Fact]
        public void ColourWordSetsForeground()
        {
            Assert.Equal((ConsoleColor.Yellow, ConsoleColor.Black), Run("YELLOW"));
        }

        [Fact]
        public void BackgroundOrHighlightWordSetsBackground()
        {
            Assert.Equal((ConsoleColor.Red, ConsoleColor.Blue), Run("RED", "BACKGROUND", "BLUE"));
            Assert.Equal((ConsoleColor.DarkGray, ConsoleColor.DarkRed), Run("HIGHLIGHT", "DARKRED"));
        }

        [Fact]
        public void WordRules()
        {
            // No matching word gives DARKGREY on BLACK, even after other colours were set.
            Run("WHITE", "BACKGROUND", "TEAL");
            Assert.Equal((ConsoleColor.DarkGray, ConsoleColor.Black), Run("NONSENSE"));
            // Words are case-insensitive.
            Assert.Equal((ConsoleColor.DarkGreen, ConsoleColor.Black), Run("darkGreen"));
            // A later word overrides an earlier one.
            Assert.Equal((ConsoleColor.Blue, ConsoleColor.White), Run("RED", "BLUE", "BACKGROUND", "PURPLE", "BACKGROUND", "WHITE"));
            // The word after BACKGROUND is never read as a foreground colour, even when unknown:
            // here the second BACKGROUND is that word, so RED is the foreground.
            Assert.Equal((ConsoleColor.Red, ConsoleColor.Black), Run("BACKGROUND", "BACKGROUND", "RED"));
            // A trailing BACKGROUND with no colour changes nothing.
            Assert.Equal((ConsoleColor.Red, ConsoleColor.Black), Run("RED", "BACKGROUND"));
        }
    }
}
