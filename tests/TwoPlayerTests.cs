/*
 * Plays a 5×5 two-player game: it checks alternating turns, one point for three X in row 0, that a
 * click on a taken cell is ignored, and that the game-over scene loads only on the last cell.
 */
using Xunit;

// GameState's scores, the clock and the scene loaded are the engine's statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TwoPlayerTests
{
    [Fact]
    public void PlaysInTurnScoresRowsAndEndsWhenFull()
    {
        Board board = new Board("2p", 5);
        board.Click(0);
        Assert.Equal("X", board.marks[0].text);
        Assert.Equal("Player O turn ", board.turn.text);
        board.Click(5);
        Assert.Equal("O", board.marks[5].text);
        Assert.Equal("Player X turn ", board.turn.text);
        board.Click(1);
        board.Click(6);
        // X now holds cells 0, 1 and 2, which is a run of three in row 0.
        board.Click(2);
        Assert.Equal(" 1", board.scoreLabels[0].text);
        Assert.Equal(1, GameState.scorecountX);

        board.Click(2);
        Assert.Equal("X", board.marks[2].text);
        Assert.Equal(5, board.state.count);
        Assert.Equal("Player O turn ", board.turn.text);

        // The clicks on cells 5 and 6 are ignored, since those cells are taken, so only cell 24 is
        // left free after this loop.
        for (int k = 3; k < 24; k++)
        {
            board.Click(k);
        }
        Assert.Null(board.sceneLoaded);
        board.Click(24);
        Assert.Equal("gameover", board.sceneLoaded);
        Assert.DoesNotContain(board.marks, m => m.text == "");
    }
}
