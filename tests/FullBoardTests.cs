/*
 * Clicks every cell in order and checks that the full board loads the game-over scene expected for
 * its mode and size.
 */
using Xunit;

public class FullBoardTests
{
    [Theory]
    [InlineData("2p", 7, "gameover 1")]
    [InlineData("2p", 9, "gameover 2")]
    [InlineData("3p", 5, "gameover")]
    [InlineData("3p", 9, "gameover 2")]
    public void FullBoardLoadsItsGameOver(string mode, int side, string scene)
    {
        Board board = new Board(mode, side);
        for (int k = 0; k < side * side; k++)
        {
            board.Click(k);
        }
        // After the loop, each click has landed on a free cell, so the count equals the cell
        // count.
        Assert.Equal(side * side, board.state.count);
        Assert.Equal(scene, board.sceneLoaded);
    }
}
