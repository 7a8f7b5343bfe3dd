/*
 * Plays X, O and △ in turn on a 7×7 grid, scores a column, ignores a click on a taken cell and
 * ends the game only when the last free cell is filled.
 */
using Xunit;

public class ThreePlayerTests
{
    [Fact]
    public void PlaysInTurnScoresColumnsAndEndsWhenFull()
    {
        Board board = new Board("3p", 7);
        board.Click(0);
        Assert.Equal("X", board.marks[0].text);
        Assert.Equal("Player O turn ", board.turn.text);
        board.Click(1);
        Assert.Equal("O", board.marks[1].text);
        Assert.Equal("Player △ turn ", board.turn.text);
        board.Click(2);
        Assert.Equal("△", board.marks[2].text);
        Assert.Equal("Player X turn ", board.turn.text);
        board.Click(10);
        board.Click(11);
        board.Click(9);
        // Cells 2, 9 and 16 form column 2 of rows 0 to 2, so this △ completes a run of three and
        // scores 1.
        board.Click(20);
        board.Click(21);
        board.Click(16);
        Assert.Equal(" 1", board.scoreLabels[2].text);
        Assert.Equal(1, GameState.scorecounttri);
        Assert.Equal(" 0", board.scoreLabels[0].text);

        // Clicking a taken cell changes nothing: the count stays 9 and it is still X's turn.
        board.Click(16);
        Assert.Equal("△", board.marks[16].text);
        Assert.Equal(9, board.state.count);
        Assert.Equal("Player X turn ", board.turn.text);

        // Every taken cell is below 48, so this loop fills every cell but 48.
        for (int k = 0; k < 48; k++)
        {
            board.Click(k);
        }
        Assert.Null(board.sceneLoaded);
        board.Click(48);
        Assert.Equal("gameover 3p", board.sceneLoaded);
    }
}
