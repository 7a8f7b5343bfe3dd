/*
 * Handles a click on one cell of a three-player board. The shared move counter cycles the mark
 * through X, O and triangle, and the turn label names the next player. Each claimed cell is
 * locked, given its sprite and reported to the parent checker3p by its button's instance id. A
 * game-over scene loads when the count reaches a supported board size.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class btnClick3p : MonoBehaviour
{
    public GameState state;

    private checker3p combinationChecker;

    private Button btn;
    private Text txt;
    public Text turn;
    public int BoardSize;
    public Sprite imgX;
    public Sprite imgO;
    public Sprite imgtri;
    private Image btnimg;

    void Start()
    {
        btn = GetComponent<Button>();
        combinationChecker = GetComponentInParent<checker3p>();
        btnimg = GetComponent<Image>();
        btn.onClick.AddListener(Player);
    }

    public void Player()
    {
        // The count modulo 3 picks the mark, so count 4 gives 4 % 3 = 1 and the cell gets O.
        if (state.count % 3 == 0)
        {
            Text txt = GetComponentInChildren<Text>();
            turn.text = "Player O turn ";
            txt.text = "X";
            txt.fontSize = 0;
            state.count++;
            btnimg.sprite = imgX;
        }
        else if(state.count % 3 == 1)
        {
            Text txt = GetComponentInChildren<Text>();
            turn.text = "Player △ turn ";
            txt.text = "O";
            txt.fontSize = 0;
            state.count++;
            btnimg.sprite = imgO;
        }
        else
        {
            Text txt = GetComponentInChildren<Text>();
            turn.text = "Player X turn ";
            txt.text = "△";
            txt.fontSize = 0;
            state.count++;
            btnimg.sprite = imgtri;
        }

        // Turning interactable off stops this button from taking further clicks, so a cell is
        // claimed at most once.
        btn.interactable = false;
        combinationChecker.checkCombination(btn.GetInstanceID());
        // Only sizes 25, 49 and 81 end the game here, and each one maps to its own scene name.
        if (BoardSize == 25 && state.count == BoardSize)
        {
            SceneManager.LoadScene("gameover");
        }
        if (BoardSize == 49 && state.count == BoardSize)
        {
            SceneManager.LoadScene("gameover 3p");
        }
        if (BoardSize == 81 && state.count == BoardSize)
        {
            SceneManager.LoadScene("gameover 2");
        }
    }
}
