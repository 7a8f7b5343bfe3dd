using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

// The new mark scores one point for every run of three or more of its marks along each line that contains it.
public class ScoringTests
{
    // Places a line's pattern on a 7×7 board: X the scoring mark, O another player's, * the new mark, placed last.
    // The turn is set for each click, so the marks need not alternate; the score is what the last click adds.
    static int Score(string mode, string pattern, Func<int, int> cell)
    {
        Board board = new Board(mode, 7);
        // In 3p the scoring player is △, so its total is read.
        Func<int> points = () => mode == "2p" ? GameState.scorecountX : GameState.scorecounttri;
        Action<int> place = i =>
        {
            // Count 0 in 2p, or 2 in 3p, makes it the scoring player's turn. Count 1 makes it O's
            // turn.
            board.state.count = pattern[i] == 'O' ? 1 : mode == "2p" ? 0 : 2;
            board.Click(cell(i));
        };
        // Cells marked '.' stay empty.
        foreach (int i in Enumerable.Range(0, pattern.Length).Where(i => pattern[i] == 'X' || pattern[i] == 'O'))
        {
            place(i);
        }
        // Scores are statics that add up across clicks, so only the difference is returned.
        int before = points();
        place(pattern.IndexOf('*'));
        return points() - before;
    }

    /// <summary>
    /// For XX*X, the runs 0–2, 1–3 and 0–3 each hold the new mark, so the score is 3.
    /// </summary>
    [Theory]
    [InlineData("XX*", 1)]
    [InlineData("X*X", 1)]
    [InlineData("XXX*", 2)]
    [InlineData("XX*X", 3)]
    [InlineData("XXXX*", 3)]
    [InlineData("XXX*X", 5)]
    [InlineData("XX*XX", 6)]
    [InlineData("XXX*XX", 9)]
    [InlineData("XO*X.", 0)]
    [InlineData("XOX*XX.", 3)]
    [InlineData("XOX*XXX", 5)]
    [InlineData("XX*OXX", 1)]
    public void SameRunScoresTheSameInEveryLineAndMirror(string pattern, int score)
    {
        // The four lines through the centre of a 7×7 board hold seven cells each, so patterns of
        // up to seven fit.
        var lines = new Dictionary<string, Func<int, int>>
        {
            { "row", i => 3 * 7 + i },
            { "column", i => i * 7 + 3 },
            { "diagonal", i => i * 7 + i },
            { "anti-diagonal", i => i * 7 + 6 - i },
        };
        var expected = new List<string>();
        var actual = new List<string>();
        foreach (string mode in new[] { "2p", "3p" })
        {
            // The mirrored pattern must score the same.
            foreach (string p in new[] { pattern, new string(pattern.Reverse().ToArray()) })
            {
                foreach (var line in lines)
                {
                    expected.Add(mode + " " + line.Key + " " + p + ": " + score);
                    actual.Add(mode + " " + line.Key + " " + p + ": " + Score(mode, p, line.Value));
                }
            }
        }
        // Comparing whole lists reports every failing case at once.
        Assert.Equal(expected, actual);
    }
}
