namespace Rockabilly.Common.ConsoleColorSystem
{
    using System;

    class ConsoleColorSystem
    {
        // Color is a console attribute: the low four bits are the foreground and the next four
        // the background, each in System.ConsoleColor's order. On Linux and macOS System.Console
        // writes the terminal's colour codes, which stay for the script's later output.
        protected static void SetColor(long Color)
        {
            Console.ForegroundColor = (ConsoleColor)(Color & 0xF);
            Console.BackgroundColor = (ConsoleColor)((Color >> 4) & 0xF);
        }
    }
}
