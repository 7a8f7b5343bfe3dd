// The host's part, which Unity and the game's scenes play in the game: builds a board as a scene holds it,
// calls Start as Unity does, delivers clicks and tells what the screen would show.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Board
{
    /// <summary>
    /// This is the parent of every cell, in the order the cells are built.
    /// </summary>
    public GameObject grid = new GameObject();
    /// <summary>
    /// A single GameState is handed to every cell's click script, so all cells share one turn
    /// count.
    /// </summary>
    public GameState state = new GameObject().AddComponent<GameState>();
    public Text turn = Label("");
    public GameObject cpanel = new GameObject();
    public Text[] scoreLabels;
    public string[] players;
    public Button[] cells;
    public Text[] marks;
    public string sceneLoaded;

    public Board(string mode, int side)
    {
        // The name is recorded when any scene loads, and it stays null until then. The tests use
        // this to see that a game has ended.
        SceneManager.sceneLoaded += scene => sceneLoaded = scene.name;
        // The panel starts inactive, so the AI tests can see a click switch it on and the CPU's
        // answer switch it off.
        cpanel.SetActive(false);
        // All cells share these three blank sprites.
        Sprite imgX = new Sprite(), imgO = new Sprite(), imgtri = new Sprite();
        // Only "3p" gets the three-player checker; "2p" and every other mode get the two-player
        // one. The labels are kept in the same order as players, so ToString pairs them by
        // position.
        if (mode == "3p")
        {
            checker3p combinationChecker = grid.AddComponent<checker3p>();
            combinationChecker.size = side;
            scoreLabels = new[] { combinationChecker.XScoreLabel = Label(" 0"), combinationChecker.OScoreLabel = Label(" 0"), combinationChecker.TriScoreLabel = Label(" 0") };
            players = new[] { "X", "O", "△" };
        }
        else
        {
            checker combinationChecker = grid.AddComponent<checker>();
            combinationChecker.size = side;
            scoreLabels = new[] { combinationChecker.X = Label(" 0"), combinationChecker.O = Label(" 0") };
            players = new[] { "X", "O" };
        }

        // Cell k is the k-th child of grid. The tests read it as row k / side and column k % side.
        cells = new Button[side * side];
        marks = new Text[side * side];
        for (int k = 0; k < side * side; k++)
        {
            GameObject cell = Child(grid);
            cells[k] = cell.AddComponent<Button>();
            cell.AddComponent<Image>();
            // "2p" and "3p" get their own click scripts. Any other mode gets the AI script, which
            // is given the grid and the panel instead of BoardSize.
            if (mode == "2p")
            {
                btnClick click = cell.AddComponent<btnClick>();
                click.state = state;
                click.turn = turn;
                click.BoardSize = side * side;
                click.imgX = imgX;
                click.imgO = imgO;
            }
            else if (mode == "3p")
            {
                btnClick3p click = cell.AddComponent<btnClick3p>();
                click.state = state;
                click.turn = turn;
                click.BoardSize = side * side;
                click.imgX = imgX;
                click.imgO = imgO;
                click.imgtri = imgtri;
            }
            else
            {
                btnClickAI click = cell.AddComponent<btnClickAI>();
                click.state = state;
                click.turn = turn;
                click.btnGrid = grid;
                click.cpanel = cpanel;
                click.imgX = imgX;
                click.imgO = imgO;
            }
            // The mark is the cell's child, so it follows its cell in depth-first order.
            marks[k] = Child(cell).AddComponent<Text>();
            marks[k].text = "";
        }

        // Start is sent only after every field above is set, as Unity calls Start after the scene
        // is built. The order is grid first, then each cell followed by its mark.
        foreach (Transform t in grid.GetComponentsInChildren<Transform>())
        {
            t.gameObject.SendMessage("Start");
        }
    }

    /// <summary>
    /// The label sits on its own object outside the grid, so it never receives Start.
    /// </summary>
    static Text Label(string text)
    {
        Text label = new GameObject().AddComponent<Text>();
        label.text = text;
        return label;
    }

    static GameObject Child(GameObject parent)
    {
        GameObject child = new GameObject();
        child.transform.SetParent(parent.transform);
        return child;
    }

    // As in Unity, a click reaches onClick only while the button is interactable.
    public void Click(int cell)
    {
        if (cells[cell].interactable)
        {
            cells[cell].onClick.Invoke();
        }
    }

    /// <summary>
    /// The side comes back from the mark count, for example 25 marks give 5. Empty cells show as
    /// ".", and a label " 0" prints as "X: 0".
    /// </summary>
    public override string ToString()
    {
        int side = (int)Math.Sqrt(marks.Length);
        var rows = marks.Chunk(side).Select(row => string.Join(" ", row.Select(m => m.text == "" ? "." : m.text)));
        var scores = players.Zip(scoreLabels, (player, label) => player + ":" + label.text);
        return string.Join("\n", rows) + "\nturn: " + turn.text + "\n" + string.Join("  ", scores);
    }
}
