/*
 * Turns command-line words into one console colour attribute and passes it to the inherited
 * SetColor. Matching ignores case. A bare colour name sets the foreground value in the low four
 * bits. HIGHLIGHT or BACKGROUND followed by a colour name sets the background value in the next
 * four bits. Later words override earlier ones, and unknown words are ignored. When the loop ends,
 * both parts are combined into one value.
 */
namespace Rockabilly.Common.ConsoleColorSystem.CosoleColorScriptInterface
{
    using System;

    /// <summary>
    /// Inherits from ConsoleColorSystem, so SetColor is reached without a qualifier.
    /// </summary>
    class ConsoleColorScriptInterface : ConsoleColorSystem
    {
        [STAThread]
        static void Main(string[] args)
        {
            // The default foreground is 0x8, the DARKGREY value below, and the default background
            // is 0x0, BLACK. With no arguments, SetColor receives 0x08.
            long Foreground = 0x8;
            long Background = 0;

            // Count is advanced inside the loop as well as by the loop header, so a keyword and
            // its colour are handled as one pair.
            for (int Count = 0; Count < args.Length; Count++)
            {
                switch (args[Count].ToUpper())
                {
                    case "HIGHLIGHT":
                    case "BACKGROUND":
                        // Consumes the following word as the background colour whatever it is. For
                        // "highlight red", RED becomes the background, not the foreground.
                        Count += 1;
                        if (Count >= args.Length)
                        {
                            // This leaves the outer switch; with Count at args.Length the loop
                            // then ends, so a trailing keyword with no colour changes nothing.
                            break;
                        }
                        // Each background value is the matching foreground value shifted left by
                        // four bits. For example, YELLOW gives 0xE as foreground and 0xE0 as
                        // background, so the two parts never overlap.
                        switch (args[Count].ToUpper())
                        {
                            case "BLACK":
                                Background = (long)0x0;
                                break;
                            case "DARKBLUE":
                                Background = (long)0x10;
                                break;
                            case "DARKGREEN":
                                Background = (long)0x20;
                                break;
                            case "TEAL":
                                Background = (long)0x30;
                                break;
                            case "DARKRED":
                                Background = (long)0x40;
                                break;
                            case "PURPLE":
                                Background = (long)0x50;
                                break;
                            case "OLIVE":
                                Background = (long)0x60;
                                break;
                            case "LIGHTGREY":
                                Background = (long)0x70;
                                break;
                            case "DARKGREY":
                                Background = (long)0x80;
                                break;
                            case "BLUE":
                                Background = (long)0x90;
                                break;
                            case "GREEN":
                                Background = (long)0xA0;
                                break;
                            case "LIGHTBLUE":
                                Background = (long)0xB0;
                                break;
                            case "RED":
                                Background = (long)0xC0;
                                break;
                            case "LIGHTPURPLE":
                                Background = (long)0xD0;
                                break;
                            case "YELLOW":
                                Background = (long)0xE0;
                                break;
                            case "WHITE":
                                Background = (long)0xF0;
                                break;
                        }
                        // A word after HIGHLIGHT that is not a colour name has still been
                        // consumed, and it leaves Background unchanged.
                        break;
                    // These bare colour names set the foreground. They are only reached when the
                    // word was not consumed as a background colour.
                    case "BLACK":
                        Foreground = 0x0;
                        break;
                    case "DARKBLUE":
                        Foreground = 0x1;
                        break;
                    case "DARKGREEN":
                        Foreground = 0x2;
                        break;
                    case "TEAL":
                        Foreground = 0x3;
                        break;
                    case "DARKRED":
                        Foreground = 0x4;
                        break;
                    case "PURPLE":
                        Foreground = 0x5;
                        break;
                    case "OLIVE":
                        Foreground = 0x6;
                        break;
                    case "LIGHTGREY":
                        Foreground = 0x7;
                        break;
                    case "DARKGREY":
                        Foreground = 0x8;
                        break;
                    case "BLUE":
                        Foreground = 0x9;
                        break;
                    case "GREEN":
                        Foreground = 0xA;
                        break;
                    case "LIGHTBLUE":
                        Foreground = 0xB;
                        break;
                    case "RED":
                        Foreground = 0xC;
                        break;
                    case "LIGHTPURPLE":
                        Foreground = 0xD;
                        break;
                    case "YELLOW":
                        Foreground = 0xE;
                        break;
                    case "WHITE":
                        Foreground = 0xF;
                        break;
                }
            }
            // OR-ing the two parts gives one byte. Tracing "red highlight yellow": Foreground
            // becomes 0xC, Background becomes 0xE0, and SetColor receives 0xEC.
            SetColor(Foreground | Background);
        }
    }
}
