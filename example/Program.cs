// The start: dotnet run --project example -- MODE SIDE CELL...
using System;
using System.Linq;
using UnityEngine;

public class Program
{
    public static int Main(string[] args)
    {
        string[] modes = { "2p", "3p", "ai" };
        int[] sides = { 5, 7, 9 };
        int side = 0;
        // Every check must pass before a board is built: a known mode, a side of 5, 7 or 9, ai
        // only with side 5, and each cell a whole number below side squared, so side 7 allows
        // cells 0 to 48.
        if (args.Length < 2 || !modes.Contains(args[0]) || !int.TryParse(args[1], out side) || !sides.Contains(side)
            || (args[0] == "ai" && side != 5) || !args.Skip(2).All(a => int.TryParse(a, out int cell) && cell >= 0 && cell < side * side))
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- MODE SIDE CELL...\n"
                + "  MODE: 2p, 3p or ai (on 5 only); SIDE: 5, 7 or 9; CELL: a cell to click, numbered from 0 in rows");
            return 1;
        }

        Board board = new Board(args[0], side);
        foreach (string cell in args.Skip(2))
        {
            // Each cell was already checked above, so int.Parse here cannot fail.
            board.Click(int.Parse(cell));
            Time.Advance(1); // lets the CPU's wait pass
            Console.WriteLine("click " + cell + "\n" + board + "\n");
        }
        // Prints none while the board's sceneLoaded is null.
        Console.WriteLine("scene loaded: " + (board.sceneLoaded ?? "none"));
        // The △ score appears only in 3p mode.
        Console.WriteLine("GameState: X " + GameState.scorecountX + ", O " + GameState.scorecountO
            + (args[0] == "3p" ? ", △ " + GameState.scorecounttri : ""));
        return 0;
    }
}
