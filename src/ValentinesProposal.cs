/*
 * Draws an asterisk heart in red, types a yes/no question one character at a time, then reads
 * console input in a loop until the answer is 1 or input ends, resetting the colour on exit.
 */
using System;
using System.Threading;

class ValentinesProposal
{
    static void Main()
    {
        Console.Title = "Valentine's Proposal";
        Console.ForegroundColor = ConsoleColor.Red;

        DrawHeart();
        string question = "\nHey Marlena !! Will you be my Valentine? ";
        TypeText(question);
        Console.WriteLine("\n\n1. Yes");
        Console.WriteLine("2. No");

        while (true)
        {
            Console.Write("\nEnter your choice (1/2): ");
            string choice = Console.ReadLine();
            // ReadLine returns null once input is closed, for example when redirected input runs
            // out, so this exit stops the loop from spinning forever.
            if (choice == null)
            {
                break;
            }

            if (choice == "1")
            {
                TypeText("\nYay! You just made my heart smile! I Love You Sweety ... hihihi  :) ");
                break;
            }
            else if (choice == "2")
            {
                // Answer 2 does not leave the loop, so only 1 or end of input ends it.
                TypeText("\nOops! Wrong answer. Try again! :(");
            }
            else
            {
                Console.WriteLine("Please enter 1 or 2.");
            }
        }

        // Both exits reach this line, so the red foreground does not stay in the terminal.
        Console.ResetColor();
    }

    static void TypeText(string text)
    {
        foreach (char letter in text)
        {
            Console.Write(letter);
            // The 50 ms pause per character makes the typewriter effect, so a 40-character line
            // takes about two seconds.
            Thread.Sleep(50);
        }
        Console.WriteLine();
    }

    static void DrawHeart()
    {
        string heart = "\r\n        *****     *****  \r\n      **     ** **     ** \r\n     **       ***       ** \r\n     **                 ** \r\n      **               **  \r\n       **           **    \r\n         **       **      \r\n           **   **        \r\n             **          \r\n        ";
        Console.WriteLine(heart);
    }
}
