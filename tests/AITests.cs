/*
 * Plays single-player boards on a 5×5 grid, where each player click places an X and the CPU's O
 * appears only after Time.Advance lets its waiting coroutine go on. The tests read the shared
 * GameState's count and lastIndex to follow the CPU's moves.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class AITests
{
    static int Count(Board board, string mark)
    {
        return board.marks.Count(m => m.text == mark);
    }

    [Fact]
    public void CpuAnswersEachClickOnAFreeCellUntilTheBoardIsFull()
    {
        // Cell 12 is the centre of the 5×5 grid.
        Board board = new Board("ai", 5);
        board.Click(12);
        Assert.True(board.cpanel.activeSelf);
        Assert.Equal("X", board.marks[12].text);
        Assert.Equal(1, Count(board, "X"));
        Assert.Equal(0, Count(board, "O"));

        // The CPU's answer is held in a coroutine, so no O appears until the clock advances.
        Time.Advance(1);
        Assert.Equal(1, Count(board, "O"));
        Assert.Equal("X", board.marks[12].text);
        Assert.Equal("Player's Turn ", board.turn.text);
        Assert.False(board.cpanel.activeSelf);

        // This is the CPU's own cell, which already holds an O, so nothing is placed and the count
        // stays at 2.
        board.Click(board.state.lastIndex);
        Assert.Equal(2, board.state.count);
        Assert.Equal("O", board.marks[board.state.lastIndex].text);

        List<int> clicked = new List<int> { 12 };
        // Each round clicks the first free cell and lets the CPU answer, until the game-over scene
        // loads. On 25 cells with X moving first, that gives 13 X and 12 O.
        while (board.sceneLoaded == null)
        {
            int free = board.marks.ToList().FindIndex(m => m.text == "");
            clicked.Add(free);
            board.Click(free);
            Time.Advance(1);
        }
        Assert.Equal("gameoverAI", board.sceneLoaded);
        Assert.Equal(13, Count(board, "X"));
        Assert.Equal(12, Count(board, "O"));
        Assert.All(clicked, k => Assert.Equal("X", board.marks[k].text));
    }

    // From the 8th move on, when the count is not a multiple of 3, the CPU plays next to its last O.
    [Fact]
    public void CpuPlaysNextToItsLastOWhenSuchACellIsFree()
    {
        // These are the index offsets of the eight neighbours on a 5-wide board. For example,
        // lastIndex 12 gives 13, 16, 17, 18, 11, 8, 7 and 6.
        int[] next = { 1, 4, 5, 6, -1, -4, -5, -6 };
        Board board = new Board("ai", 5);
        int checkedMoves = 0;
        while (board.sceneLoaded == null)
        {
            int[] near = next.Select(val => System.Math.Clamp(board.state.lastIndex + val, 0, 24)).ToArray();
            int[] free = Enumerable.Range(0, 25).Where(k => board.marks[k].text == "").ToArray();
            // The player clicks a free cell away from the last O when there is one, so the CPU's
            // neighbouring cells stay free for it.
            board.Click(free.Except(near).Concat(free).First());
            // The count is read after the player's move and before the CPU answers.
            int count = board.state.count;
            int[] nearFree = near.Where(k => board.marks[k].text == "").ToArray();
            Time.Advance(1);
            if (count >= 8 && count < 25 && count % 3 != 0 && nearFree.Length > 0)
            {
                Assert.Equal(nearFree[0], board.state.lastIndex);
                checkedMoves++;
            }
        }
        Assert.True(checkedMoves > 0);
    }
}
