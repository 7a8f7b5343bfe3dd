/*
 * Handles a player's click on a 25-cell board against a computer opponent. The player's cell gets
 * X and is reported to the parent checker. While cells remain, a coroutine then places the
 * computer's O after a one-second wait. The computer picks either a random free cell or a free
 * neighbour of its previous cell. The shared GameState counter drives both the choice of move and
 * the end of the game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class btnClickAI : MonoBehaviour
{
    public GameState state;

    private checker combinationChecker;

    private Button btn;
    private Text txt;
    private Image btnimg;
    /// <summary>
    /// Start fills both arrays from btnGrid's children. Entries are read by the same index, so the
    /// n-th Text is taken to belong to the n-th Button.
    /// </summary>
    public Button[] btnarray;
    public Text[] txtarray;


    public GameObject btnGrid;
    /// <summary>
    /// Shown when the player moves and hidden again when the computer's coroutine finishes.
    /// </summary>
    public GameObject cpanel;
    public Sprite imgX;
    public Sprite imgO;
    public Text turn;
    /// <summary>
    /// Used both as the range for random picks and as the count that ends the game.
    /// </summary>
    private int sz = 25;

    void Start()
    {
        btnarray = btnGrid.GetComponentsInChildren<Button>();
        txtarray = btnGrid.GetComponentsInChildren<Text>();

        btn = GetComponent<Button>();
        btnimg = GetComponent<Image>();
        combinationChecker = GetComponentInParent<checker>();
        btn.onClick.AddListener(Player);
    }


    public void Player()
    {
        
            Text txt = GetComponentInChildren<Text>();
            turn.text = "CPU's Turn ";
            txt.text = "X";
            txt.fontSize = 0;
            state.count++;
            btnimg.sprite = imgX;

            cpanel.SetActive(true);
            btn.interactable = false;
            combinationChecker.checkCombination(btn.GetInstanceID());
            // The player's moves leave odd counts (1, 3, 5 and so on). Below 8 the computer moves
            // randomly. After that, counts divisible by 3 such as 9 or 15 use a random move, and
            // counts such as 11 or 13 use Aihard.
            if (state.count < sz)
            {
                if (state.count < 8)
                {
                    StartCoroutine(AIAI());
                }
                else
                {
                    if (state.count % 3 == 0)
                    {
                        StartCoroutine(AIAI());
                    }
                    else 
                    {
                        StartCoroutine(Aihard());
                    }
                }
            }
        // This runs only after the player's own move. Because 25 is odd and the player's moves
        // land on odd counts, the player takes the last cell.
        if (state.count == sz)
        {
            SceneManager.LoadScene("gameoverAI");
        }
    }
    /// <summary>
    /// Retries random indexes until one is still interactable. It relies on a free cell existing,
    /// since Player starts a computer move only while count is below sz.
    /// </summary>
    public void AI() {
        bool flag = false;
        while (!flag)
        {
            int countrand = Random.Range(0, sz);
            Button reqBtn = btnarray[countrand];
            if (reqBtn.interactable)
            {
               
                Text txt = txtarray[countrand];
                turn.text = "Player's Turn ";
                txt.text = "O";
                txt.fontSize = 0;
                state.count++;
                reqBtn.interactable = false;
                combinationChecker.checkCombination(reqBtn.GetInstanceID());
                flag = true;
                // Aihard searches around this stored index on the computer's next turn.
                state.lastIndex = countrand;
                Image btnimg = reqBtn.gameObject.GetComponent<Image>();
                btnimg.sprite = imgO;
            }
        }
    }
    /// <summary>
    /// After one second, tries offsets from the last computer cell in a fixed order. On a 5-wide
    /// grid, lastIndex 12 checks 13, 16, 17, 18, 11, 8, 7 and then 6, and claims the first one
    /// still free.
    /// </summary>
    public IEnumerator Aihard()
    {
        bool done = false;
        yield return new WaitForSeconds(1);
        if (state.lastIndex == -1)
        {
            AI();
        }
        else
        {
            int[] values = new int[] { 1, 4, 5, 6, -1, -4, -5, -6 };
            foreach (int val in values)
            {
                // Keeps the index inside the board, so lastIndex 22 plus 6 gives 28, which is
                // clamped to 24.
                int neighbour = Mathf.Clamp(state.lastIndex + val, 0, 24);
                Button reqBtn = btnarray[neighbour];
                if (reqBtn.interactable)
                {
                   
                    Text txt = txtarray[neighbour];
                    turn.text = "Player's Turn ";
                    txt.text = "O";
                    txt.fontSize = 0;
                    state.count++;
                    reqBtn.interactable = false;
                    combinationChecker.checkCombination(reqBtn.GetInstanceID());
                    done = true;
                    state.lastIndex = neighbour;
                    Image btnimg = reqBtn.gameObject.GetComponent<Image>();
                    btnimg.sprite = imgO;
                    break;
                }
            }
            // When every neighbour is taken, it falls back to a random free cell.
            if (!done)
            {
                AI();
            }
        }
        cpanel.SetActive(false);
    }
    /// <summary>
    /// Waits one second, then makes the same random pick as AI before hiding cpanel.
    /// </summary>
    public IEnumerator AIAI()
    {
        bool done = false;
        yield return new WaitForSeconds(1);
        while (!done)
        {
            int countrand = Random.Range(0, sz);
            Button reqBtn = btnarray[countrand];

            if (reqBtn.interactable)
            {
                
                Text txt = txtarray[countrand];
                turn.text = "Player's Turn ";
                txt.text = "O";
                txt.fontSize = 0;
                state.count++;
                reqBtn.interactable = false;
                combinationChecker.checkCombination(reqBtn.GetInstanceID());
                done = true;
                state.lastIndex = countrand;
                Image btnimg = reqBtn.gameObject.GetComponent<Image>();
                btnimg.sprite = imgO;
            }
        }
        cpanel.SetActive(false);
    }
}
