/*
 * Handles a click on one cell of a two-player board. The shared move counter decides whether the
 * cell gets X or O, and the turn label switches to the other player. The cell is then locked and
 * its button's instance id is passed to the checker found on a parent object. Once every cell is
 * filled, a game-over scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class btnClick : MonoBehaviour
{
    public GameState state;

    private checker combinationChecker;

    private Button btn;
    private Text txt;
    public Text turn;
    public int BoardSize;
    public Sprite imgX;
    public Sprite imgO;
    private Image btnimg;

    void Start()
    {
        btn = GetComponent<Button>();
        combinationChecker = GetComponentInParent<checker>();
        btnimg = GetComponent<Image>();
        btn.onClick.AddListener(Player);
    }

    public void Player()
    {
        // An even count means X moves, so count 0 gives X and count 1 gives O.
        if (state.count % 2 == 0)
        {
            Text txt = GetComponentInChildren<Text>();
            turn.text = "Player O turn ";
            txt.text = "X";
            txt.fontSize = 0;
            state.count++;
            btnimg.sprite = imgX;
        }
        
        else
        {
            Text txt = GetComponentInChildren<Text>();
            turn.text = "Player X turn ";
            txt.text = "O";
            txt.fontSize = 0;
            state.count++;
            btnimg.sprite = imgO;
        }

        btn.interactable = false;
        combinationChecker.checkCombination(btn.GetInstanceID());
        // The count equals the board size right after the last free cell is taken, as on the 25th
        // click of a 25-cell board.
        if (BoardSize==25 && state.count == BoardSize)
        {
            SceneManager.LoadScene("gameover");
        }
        if (BoardSize == 49 && state.count == BoardSize)
        {
            SceneManager.LoadScene("gameover 1");
        }
        if (BoardSize == 81 && state.count == BoardSize)
        {
            SceneManager.LoadScene("gameover 2");
        }
    } 
}
