/*
 * Scores lines of matching marks on a square board of Unity UI buttons. Start collects the child
 * Buttons and Text labels and lays them out row by row into two size-by-size grids.
 * checkCombination is called with a clicked button's instance ID, finds that cell, and compares
 * its Text string with cells along both diagonals, along the first grid index and along the
 * second. Each check that passes adds one point to the X or O total, chosen by the clicked cell's
 * text, so a longer matching line can earn several points in one call. The totals live in two
 * fields, are echoed to the X and O labels after each point, and are copied to GameState at the
 * end of the method. Start must run first, since only it builds the grids.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Runs as a Unity component whose Update is empty, so it does no per-frame work. Everything
/// happens once in Start and then in each call to checkCombination.
/// </summary>
public class checker : MonoBehaviour
{
    /// <summary>
    /// Start overwrites this with the Buttons found among the children, so anything assigned in the
    /// Inspector is replaced. Element k pairs with element k of txtarray.
    /// </summary>
    public Button[] btnarray;
    /// <summary>
    /// Start also refills this one. A cell's mark is its Text string, and two cells match when
    /// those strings are equal, including when both are empty.
    /// </summary>
    public Text[] txtarray;
    /// <summary>
    /// Shows Xscore as a space followed by the number, so a total of 3 reads " 3".
    /// </summary>
    public Text X;
    /// <summary>
    /// Shows Oscore in the same form. O is credited whenever the clicked cell's text is anything
    /// other than "X".
    /// </summary>
    public Text O;
    /// <summary>
    /// Running totals kept across calls. Nothing in this class resets them, so each call adds to
    /// the points from earlier calls.
    /// </summary>
    int Xscore = 0;
    int Oscore = 0;
    /// <summary>
    /// Row-major view of btnarray. Cell [i, j] holds element i*size+j, so on a size-3 board cell
    /// [1, 2] is element 5.
    /// </summary>
    Button[,] btngrid;
    /// <summary>
    /// Holds the labels whose strings are compared; it shares its indices with btngrid, so [i, j]
    /// in both refers to one cell.
    /// </summary>
    Text[,] txtgrid;
    /// <summary>
    /// Board edge length. Every bounds test in checkCombination compares against it, and Start
    /// needs each child array to hold at least size*size elements or the indexing throws
    /// IndexOutOfRangeException.
    /// </summary>
    public int size;
    // Start is called before the first frame update
    void Start()
    {
        // GetComponentsInChildren searches this object and its descendants in hierarchy order, so
        // a Button on the object itself is included. Inactive children are skipped by default.
        btnarray = GetComponentsInChildren<Button>();
        // The pairing assumes the k-th Text belongs to the k-th Button. Any extra Text among the
        // descendants shifts every later cell onto the wrong label.
        txtarray = GetComponentsInChildren<Text>();
        // Sized from size at the moment Start runs; changing size later does not resize these
        // grids.
        btngrid = new Button[size, size];
        txtgrid = new Text[size, size];
        // Walks the flat arrays once, advancing in step with i and j.
        int k = 0;
        for (int i = 0; i < size; i++)
        {
            for (int j = 0; j < size; j++)
            {
                btngrid[i, j] = btnarray[k];
                // k is post-incremented here and not on the line above, so a cell's Button and
                // Text come from the same index.
                txtgrid[i, j] = txtarray[k++];
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Locates the clicked cell, then runs eight independent top-level groups: the diagonal with
    /// both indices falling, then rising; x falling, then rising with y fixed; the anti-diagonal
    /// with x falling, then rising; and y rising, then falling with x fixed. Inside each group,
    /// nested checks extend a run one cell at a time, and every passing level adds a point.
    /// </summary>
    public void checkCombination(int id)
    {
        // Both stay 0 if no button matches id, in which case every check below runs on cell [0,
        // 0].
        int x = 0; 
        int y = 0;
        // Scans in the same row-major order Start used to fill the grids.
        for(int i=0;i<size;i++)
        {
            for(int j=0;j<size;j++)
            {
                // Unity instance IDs are unique per object, so at most one cell can match.
                if(btngrid[i,j].GetInstanceID()==id)
                {
                    // x is the first grid index (the outer loop in Start), and y is the second.
                    x = i;
                    y = j;
                    // This break exits only the inner loop and the outer loop keeps scanning, but
                    // with unique IDs no later cell can overwrite x and y.
                    break;
                }
            }
        }
       
     // Group for the diagonal through [x-1, y-1], entered when that neighbour matches. It holds
     // the run reaching further back and, separately, the runs that also use [x+1, y+1]. The x-1
     // >= 0 test comes first in the && chain, so short-circuiting keeps index -1 from being read.
     if(x-1>=0 && y-1>=0 && txtgrid[x,y].text==txtgrid[x-1,y-1].text)
        {
            // Three in a line ending at the clicked cell: [x-2, y-2], [x-1, y-1] and [x, y]. Each
            // deeper level needs every nearer one, so n matching cells behind the clicked one add
            // n-1 points, capped at 5.
            if (x - 2 >= 0 && y - 2 >= 0 && txtgrid[x, y].text == txtgrid[x - 2, y - 2].text)
            {
                if (txtgrid[x, y].text == "X")
                {
                    Xscore++;
                    // The label shows the running total, not this call's points; with Xscore at 2
                    // it reads " 2".
                    X.text = " " + Xscore;
                }
                else
                {
                    // Reached for every mark other than "X", empty text included.
                    Oscore++;
                    O.text = " " + Oscore;
                }
                // A fourth cell in the same line adds a second point, on top of the one already
                // given for the three-cell line.
                if (x - 3 >= 0 && y - 3 >= 0 && txtgrid[x, y].text == txtgrid[x - 3, y - 3].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    // Needs both indices of the clicked cell to be at least 4; on a size-5 board
                    // only [4, 4] qualifies.
                    if (x - 4 >= 0 && y - 4 >= 0 && txtgrid[x, y].text == txtgrid[x - 4, y - 4].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        // A sixth cell in the run, bringing this chain's total to 4 points.
                        if (x - 5 >= 0 && y - 5 >= 0 && txtgrid[x, y].text == txtgrid[x - 5, y - 5].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                            // Deepest level on this side. On a size-7 board it can pass only at
                            // [6, 6], where a full run of seven adds 5 points in this chain.
                            if (x - 6 >= 0 && y - 6 >= 0 && txtgrid[x, y].text == txtgrid[x - 6, y - 6].text)
                            {
                                if (txtgrid[x, y].text == "X")
                                {
                                    Xscore++;
                                    X.text = " " + Xscore;
                                }
                                else
                                {
                                    Oscore++;
                                    O.text = " " + Oscore;
                                }
                            }
                        }
                    }
                }
            }
            // Still inside the [x-1, y-1] group, so this fires only when the clicked cell sits
            // between two matches, [x-1, y-1] and [x+1, y+1]. It scores that three-cell line even
            // when [x-2, y-2] does not match.
            if(x+1<size && y+1<size && txtgrid[x, y].text == txtgrid[x+1, y+1].text)
            {
                // Points go by the clicked cell's own text; the neighbours were just compared
                // equal to it, so they carry the same mark.
                if (txtgrid[x, y].text == "X")
                {
                    Xscore++;
                    X.text = " " + Xscore;
                }
                else
                {
                    Oscore++;
                    O.text = " " + Oscore;
                }
                // Example on a size-5 board: X placed at [2, 2] with X at [0, 0], [1, 1] and [3,
                // 3] but not at [4, 4]. The x-2 check earlier adds 1, the [x+1, y+1] check adds 1,
                // and this one adds 1, so Xscore grows by 3.
                if (x - 2 >= 0 && y - 2 >= 0 && txtgrid[x, y].text == txtgrid[x - 2, y - 2].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    // Three behind, [x-1, y-1] through [x-3, y-3], with [x+1, y+1] still matched
                    // ahead.
                    if (x - 3 >= 0 && y - 3 >= 0 && txtgrid[x, y].text == txtgrid[x - 3, y - 3].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        // Reaches [x-4, y-4], the furthest back this chain looks while one cell
                        // ahead matches.
                        if (x - 4 >= 0 && y - 4 >= 0 && txtgrid[x, y].text == txtgrid[x - 4, y - 4].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                        // With three behind and one ahead already matched, a match at [x+2, y+2]
                        // adds a point.
                        if (x+2<size && y +2<size && txtgrid[x, y].text == txtgrid[x + 2, y+2].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                        // Tests [x+2, y+2] again inside its own condition because it sits beside,
                        // not inside, the x+2 check just before it.
                        if (x + 3 <size && y + 3 <size && txtgrid[x, y].text == txtgrid[x + 3, y+3].text && txtgrid[x, y].text == txtgrid[x + 2, y + 2].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                    }
                    // Runs at the x-2 level whether or not the x-3 chain was entered, adding a
                    // point for [x+2, y+2].
                    if (x + 2 <size && y + 2 <size && txtgrid[x, y].text == txtgrid[x + 2, y+2].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                    }
                    // Three ahead with two behind; both forward cells are tested here since this
                    // check is not nested under the one for [x+2, y+2].
                    if (x + 3 <size && y + 3 <size && txtgrid[x, y].text == txtgrid[x + 3, y+3].text && txtgrid[x, y].text == txtgrid[x + 2, y + 2].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                    }
                }
                // Needs only [x-1, y-1] and [x+1, y+1] from the enclosing checks, then [x+2, y+2]:
                // a four-cell line with one cell behind and two ahead.
                if (x + 2 <size && y + 2 <size && txtgrid[x, y].text == txtgrid[x + 2, y+2].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    // Continues ahead to [x+3, y+3] for one more point.
                    if (x + 3 <size && y + 3 <size && txtgrid[x, y].text == txtgrid[x + 3, y+3].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        // Furthest ahead this group looks, needing x and y both at most size-5.
                        if (x + 4 <size && y + 4 <size && txtgrid[x, y].text == txtgrid[x + 4, y+4].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                    }
                }
            }
        }
     // Forward run from the clicked cell, with no dependence on the [x-1, y-1] group: both [x+1,
     // y+1] and [x+2, y+2] must match before any point. Example: X at [0, 0] with X at [1, 1] and
     // [2, 2] adds 1 here, while the earlier group never runs because x-1 is -1.
     if(x+1<size && y+1<size && txtgrid[x, y].text == txtgrid[x+1, y+1].text && x+2 <size && y+2 <size && txtgrid[x, y].text== txtgrid[x+2, y+2].text )
        {
            // One point for the three-cell line starting at the clicked cell.
            if (txtgrid[x, y].text == "X")
            {
                Xscore++;
                X.text = " " + Xscore;
            }
            else
            {
                Oscore++;
                O.text = " " + Oscore;
            }
            // Each further matching cell ahead adds one more point.
            if (x + 3 <size && y + 3 <size && txtgrid[x, y].text == txtgrid[x + 3, y+3].text)
            {
                if (txtgrid[x, y].text == "X")
                {
                    Xscore++;
                    X.text = " " + Xscore;
                }
                else
                {
                    Oscore++;
                    O.text = " " + Oscore;
                }
                // Needs x and y both below size-4.
                if (x + 4 <size && y + 4 <size && txtgrid[x, y].text == txtgrid[x + 4, y+4].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    if (x + 5 <size && y + 5 <size && txtgrid[x, y].text == txtgrid[x + 5, y+5].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        // Last forward step: x+6 < size needs a board of at least x+7, so with x
                        // at 0 the board must be at least 7 wide.
                        if (x + 6 <size && y + 6 <size && txtgrid[x, y].text == txtgrid[x + 6, y+6].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                    }
                }
            }
        }
     // Group for the line that keeps y fixed and changes x, entered when [x-1, y] matches. Its
     // layout follows the first diagonal group: first a run behind, then the runs that also use
     // [x+1, y].
     if(x-1>=0 && txtgrid[x,y].text==txtgrid[x-1,y].text)
        {
            // Three in a line ending at the clicked cell along x. Each further match behind, down
            // to x-6, adds one more point.
            if (x -2>= 0 && txtgrid[x, y].text == txtgrid[x-2, y].text)
            {
                if (txtgrid[x, y].text == "X")
                {
                    Xscore++;
                    X.text = " " + Xscore;
                }
                else
                {
                    Oscore++;
                    O.text = " " + Oscore;
                }
                // Fourth cell of the run behind, for a second point.
                if (x -3>= 0 && txtgrid[x, y].text == txtgrid[x -3, y].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    if (x -4>= 0 && txtgrid[x, y].text == txtgrid[x -4, y].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        // Needs x at least 5.
                        if (x -5>= 0 && txtgrid[x, y].text == txtgrid[x -5, y].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                            // Only bound checked here is x, since y does not move in this group.
                            if (x -6>= 0 && txtgrid[x, y].text == txtgrid[x -6, y].text)
                            {
                                if (txtgrid[x, y].text == "X")
                                {
                                    Xscore++;
                                    X.text = " " + Xscore;
                                }
                                else
                                {
                                    Oscore++;
                                    O.text = " " + Oscore;
                                }
                            }
                        }
                    }
                }
            }
            // Clicked cell between [x-1, y] and [x+1, y]: scores that three-cell line even when
            // [x-2, y] does not match.
            if (x +1< size && txtgrid[x, y].text == txtgrid[x +1, y].text)
            {
                if (txtgrid[x, y].text == "X")
                {
                    Xscore++;
                    X.text = " " + Xscore;
                }
                else
                {
                    Oscore++;
                    O.text = " " + Oscore;
                }
                // One ahead and two or more behind. This chain reaches back to x-6, so with one
                // ahead it can add up to 5 points beyond the three-cell line.
                if (x - 2 >= 0 && txtgrid[x, y].text == txtgrid[x -2, y].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    // Three behind with one ahead.
                    if (x -3>= 0 && txtgrid[x, y].text == txtgrid[x -3, y].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        if (x - 4 >= 0 && txtgrid[x, y].text == txtgrid[x -4, y].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                            if (x - 5 >= 0 && txtgrid[x, y].text == txtgrid[x -5, y].text)
                            {
                                if (txtgrid[x, y].text == "X")
                                {
                                    Xscore++;
                                    X.text = " " + Xscore;
                                }
                                else
                                {
                                    Oscore++;
                                    O.text = " " + Oscore;
                                }
                                // Deepest step back; the clicked x must be at least 6.
                                if (x - 6 >= 0 && txtgrid[x, y].text == txtgrid[x -6, y].text)
                                {
                                    if (txtgrid[x, y].text == "X")
                                    {
                                        Xscore++;
                                        X.text = " " + Xscore;
                                    }
                                    else
                                    {
                                        Oscore++;
                                        O.text = " " + Oscore;
                                    }
                                }
                            }
                        }
                        // With three behind and one ahead already matched, a match at [x+2, y]
                        // adds a point.
                        if(x +2<size && txtgrid[x, y].text== txtgrid[x +2, y].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                        // Repeats the [x+2, y] test in its own condition because it is not nested
                        // under the check for that cell.
                        if (x +3<size && txtgrid[x, y].text == txtgrid[x +3, y].text && txtgrid[x, y].text == txtgrid[x + 2, y].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                    }
                    // At the x-2 level, [x+2, y] adds a point whether or not the x-3 chain ran.
                    if (x +2<size && txtgrid[x, y].text == txtgrid[x + 2, y].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        // Nested under [x+2, y], so [x+3, y] counts only after that cell matches.
                        if (x + 3 <size && txtgrid[x, y].text == txtgrid[x + 3, y].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                    }    
                }
                // Needs only [x-1, y] and [x+1, y] from the enclosing checks; then each match from
                // x+2 out to x+6 adds a point.
                if (x +2<size && txtgrid[x, y].text == txtgrid[x + 2, y].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    if (x + 3 <size && txtgrid[x, y].text == txtgrid[x + 3, y].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        if (x + 4 <size && txtgrid[x, y].text == txtgrid[x + 4, y].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                            // Needs x+5 < size, so x at most size-6.
                            if (x + 5 <size && txtgrid[x, y].text == txtgrid[x + 5, y].text)
                            {
                                if (txtgrid[x, y].text == "X")
                                {
                                    Xscore++;
                                    X.text = " " + Xscore;
                                }
                                else
                                {
                                    Oscore++;
                                    O.text = " " + Oscore;
                                }
                                // x+6 < size needs a board of at least x+7; with x at 1 that means
                                // size 8 or more.
                                if (x + 6 <size && txtgrid[x, y].text == txtgrid[x + 6, y].text)
                                {
                                    if (txtgrid[x, y].text == "X")
                                    {
                                        Xscore++;
                                        X.text = " " + Xscore;
                                    }
                                    else
                                    {
                                        Oscore++;
                                        O.text = " " + Oscore;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
     // Forward run along x from the clicked cell, separate from the [x-1, y] group. Example on a
     // size-4 board: O at [1, 0] with O at [2, 0] and [3, 0], and [0, 0] not O. This group adds 1,
     // and the x+3 test then fails because 4 < 4 is false.
     if(x+1 <size && txtgrid[x, y].text == txtgrid[x+1, y].text && x+2 <size && txtgrid[x, y].text == txtgrid[x+2, y].text)
        {
            // One point for the three cells [x, y] through [x+2, y].
            if (txtgrid[x, y].text == "X")
            {
                Xscore++;
                X.text = " " + Xscore;
            }
            else
            {
                Oscore++;
                O.text = " " + Oscore;
            }
            // Each further match ahead adds one more point.
            if (x + 3 <size && txtgrid[x, y].text == txtgrid[x + 3, y].text)
            {
                if (txtgrid[x, y].text == "X")
                {
                    Xscore++;
                    X.text = " " + Xscore;
                }
                else
                {
                    Oscore++;
                    O.text = " " + Oscore;
                }
                if (x + 4 <size && txtgrid[x, y].text == txtgrid[x + 4, y].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    if (x +5<size && txtgrid[x, y].text == txtgrid[x + 5, y].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        // Last forward step; a seventh matching cell ahead adds nothing more in
                        // this group.
                        if (x + 6 <size && txtgrid[x, y].text == txtgrid[x + 6, y].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                    }
                }
            }
        }
     // Anti-diagonal group, where x falls as y rises, entered when [x-1, y+1] matches. Both
     // indices are bounds-tested, one against 0 and the other against size, before each read.
     if(x-1>=0 && y+1<size && txtgrid[x, y].text == txtgrid[x - 1, y+1].text)
        {
            // Three cells ending at the clicked one: [x-2, y+2], [x-1, y+1] and [x, y]. Each
            // further match out to offset 6 adds another point.
            if (x-2 >= 0 && y +2<size && txtgrid[x, y].text == txtgrid[x-2, y+2].text)
            {
                if (txtgrid[x, y].text == "X")
                {
                    Xscore++;
                    X.text = " " + Xscore;
                }
                else
                {
                    Oscore++;
                    O.text = " " + Oscore;
                }
                // [x-3, y+3] needs x at least 3 and y at most size-4.
                if (x - 3 >= 0 && y + 3 < size && txtgrid[x, y].text == txtgrid[x - 3, y + 3].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    if (x - 4 >= 0 && y +4< size && txtgrid[x, y].text == txtgrid[x - 4, y + 4].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        if (x - 5 >= 0 && y +5< size && txtgrid[x, y].text == txtgrid[x - 5, y + 5].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                            // Needs x >= 6 and y+6 < size; on a size-7 board only [6, 0]
                            // qualifies.
                            if (x - 6 >= 0 && y +6< size&& txtgrid[x, y].text == txtgrid[x - 6, y + 6].text)
                            {
                                if (txtgrid[x, y].text == "X")
                                {
                                    Xscore++;
                                    X.text = " " + Xscore;
                                }
                                else
                                {
                                    Oscore++;
                                    O.text = " " + Oscore;
                                }
                            }
                        }
                    }
                }
            }
            // Clicked cell between [x-1, y+1] and [x+1, y-1]: scores that three-cell line even
            // when [x-2, y+2] does not match.
            if (x + 1 < size && y-1 >=0 && txtgrid[x, y].text == txtgrid[x + 1, y-1].text)
            {
                if (txtgrid[x, y].text == "X")
                {
                    Xscore++;
                    X.text = " " + Xscore;
                }
                else
                {
                    Oscore++;
                    O.text = " " + Oscore;
                }
                // The next step here goes to [x+2, y-2], continuing on the side of the neighbour
                // just checked, and the tests that reach back toward [x-2, y+2] sit inside it.
                if (x + 2 < size && y -2>= 0 && txtgrid[x, y].text == txtgrid[x + 2, y - 2].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    // Three matching on the [x+1, y-1] side, plus one on the other side.
                    if (x + 3 < size && y -3>= 0 && txtgrid[x, y].text == txtgrid[x + 3, y -3].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        // Reaches [x+4, y-4], so y must be at least 4.
                        if (x + 4 < size && y -4>= 0 && txtgrid[x, y].text == txtgrid[x + 4, y - 4].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                        // With three on the [x+1, y-1] side and one on the other, a match at [x-2,
                        // y+2] adds a point.
                        if (x -2>= 0 && y + 2 <size && txtgrid[x, y].text == txtgrid[x - 2, y + 2].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                        // Tests [x-2, y+2] again inside its own condition because it sits beside,
                        // not under, the previous check.
                        if (x - 3 >= 0 && y + 3 < size && txtgrid[x, y].text == txtgrid[x - 3, y + 3].text && txtgrid[x, y].text == txtgrid[x - 2, y + 2].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                    }
                    // At the [x+2, y-2] level, [x-2, y+2] adds a point whether or not [x+3, y-3]
                    // matched.
                    if (x -2>= 0 && y +2 <size && txtgrid[x, y].text == txtgrid[x - 2, y+2].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                    }
                    // Needs both [x-3, y+3] and [x-2, y+2], for a line of three on that side and
                    // two on the other.
                    if (x - 3 >= 0 && y + 3 < size && txtgrid[x, y].text == txtgrid[x - 3, y + 3].text && txtgrid[x, y].text == txtgrid[x - 2, y + 2].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                    }
                }
                // Needs only the two neighbours from the enclosing checks, then [x-2, y+2];
                // matches on to [x-4, y+4] add more.
                if (x -2>= 0 && y +2< size && txtgrid[x, y].text == txtgrid[x - 2, y + 2].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    if (x - 3 >= 0 && y + 3 < size && txtgrid[x, y].text == txtgrid[x - 3, y + 3].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        // Needs x at least 4 and y at most size-5.
                        if (x - 4 >= 0 && y + 4 < size && txtgrid[x, y].text == txtgrid[x - 4, y + 4].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                    }
                }
            }
        }
     // Forward anti-diagonal run from the clicked cell, separate from the [x-1, y+1] group: [x+1,
     // y-1] and [x+2, y-2] must both match before any point.
     if(x+1<size && y-1>=0 && txtgrid[x, y].text == txtgrid[x + 1, y-1].text && x+2 <size && y-2>= 0 && txtgrid[x, y].text == txtgrid[x + 2, y-2].text)
        {
            // One point for the three cells from [x, y] to [x+2, y-2].
            if (txtgrid[x, y].text == "X")
            {
                Xscore++;
                X.text = " " + Xscore;
            }
            else
            {
                Oscore++;
                O.text = " " + Oscore;
            }
            // Each further matching cell on this side adds one more point.
            if (x + 3 <size && y -3>= 0 && txtgrid[x, y].text == txtgrid[x + 3, y-3].text)
            {
                if (txtgrid[x, y].text == "X")
                {
                    Xscore++;
                    X.text = " " + Xscore;
                }
                else
                {
                    Oscore++;
                    O.text = " " + Oscore;
                }
                if (x + 4 <size && y -4>= 0 && txtgrid[x, y].text == txtgrid[x + 4, y-4].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    if (x + 5 <size && y -5>= 0 && txtgrid[x, y].text == txtgrid[x + 5, y-5].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        // x+6 < size and y-6 >= 0; on a size-7 board only [0, 6] qualifies.
                        if (x + 6 <size && y -6>= 0 && txtgrid[x, y].text == txtgrid[x + 6, y-6].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                    }
                }
            }
        }
        // Group along the second index with x fixed, entered when [x, y+1] matches. Its order is
        // reversed from the other groups: it looks forward first, then back.
        if (y + 1 < size && txtgrid[x, y].text == txtgrid[x, y + 1].text)
        {
            // Run of three starting at the clicked cell. A run of n matching cells ahead adds n-1
            // points, capped at 5.
            if (y + 2 < size && txtgrid[x, y].text == txtgrid[x, y + 2].text)
            {
                if (txtgrid[x, y].text == "X")
                {
                    Xscore++;
                    X.text = " " + Xscore;
                }
                else
                {
                    Oscore++;
                    O.text = " " + Oscore;
                }
                // Fourth cell ahead, for a second point.
                if (y + 3 < size && txtgrid[x, y].text == txtgrid[x, y + 3].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    if (y +4<size && txtgrid[x, y].text == txtgrid[x, y + 4].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        if (y + 5<size && txtgrid[x, y].text == txtgrid[x, y + 5].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                            // Needs y+6 < size, so y at most size-7.
                            if (y + 6 < size && txtgrid[x, y].text == txtgrid[x, y + 6].text)
                            {
                                if (txtgrid[x, y].text == "X")
                                {
                                    Xscore++;
                                    X.text = " " + Xscore;
                                }
                                else
                                {
                                    Oscore++;
                                    O.text = " " + Oscore;
                                }
                            }
                        }
                    }
                }
            }
            // Clicked cell between [x, y+1] and [x, y-1]: scores that three-cell line even when
            // [x, y+2] does not match.
            if (y - 1 >= 0 && txtgrid[x, y].text == txtgrid[x, y -1].text)
            {
                if (txtgrid[x, y].text == "X")
                {
                    Xscore++;
                    X.text = " " + Xscore;
                }
                else
                {
                    Oscore++;
                    O.text = " " + Oscore;
                }
                // Continues back from [x, y-1]; each match adds one more point.
                if (y -2>= 0 && txtgrid[x, y].text == txtgrid[x, y - 2].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    if (y -3>= 0 && txtgrid[x, y].text == txtgrid[x, y - 3].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        if (y -4 >= 0 && txtgrid[x, y].text == txtgrid[x, y-4 ].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                            // Last step of this backward chain, needing y at least 5.
                            if (y - 5 >= 0 && txtgrid[x, y].text == txtgrid[x, y - 5].text)
                            {
                                if (txtgrid[x, y].text == "X")
                                {
                                    Xscore++;
                                    X.text = " " + Xscore;
                                }
                                else
                                {
                                    Oscore++;
                                    O.text = " " + Oscore;
                                }
                            }
                        }
                    }
                }
                // Needs [x, y-1] and [x, y+1] from the enclosing checks, then [x, y+2]; matches on
                // to y+5 add more.
                if (y + 2 < size && txtgrid[x, y].text == txtgrid[x, y + 2].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    // Three ahead and one behind.
                    if (y + 3 < size && txtgrid[x, y].text == txtgrid[x, y + 3].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        if (y +4< size && txtgrid[x, y].text == txtgrid[x, y + 4].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                            // Reaches [x, y+5], so y must be at most size-6.
                            if (y + 5 < size && txtgrid[x, y].text == txtgrid[x, y + 5].text)
                            {
                                if (txtgrid[x, y].text == "X")
                                {
                                    Xscore++;
                                    X.text = " " + Xscore;
                                }
                                else
                                {
                                    Oscore++;
                                    O.text = " " + Oscore;
                                }
                            }
                        }
                        // Inside the y+3 check, a match at [x, y-2] adds a point.
                        if (y -2>= 0 && txtgrid[x, y].text == txtgrid[x, y - 2].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                        // Tests [x, y-2] again inside its own condition because it is not nested
                        // under the check for that cell.
                        if (y - 3 >= 0 && txtgrid[x, y].text == txtgrid[x, y - 3].text && txtgrid[x, y].text == txtgrid[x, y - 2].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                    }
                    // At the y+2 level, [x, y-2] adds a point whether or not [x, y+3] matched.
                    if (y - 2 >= 0 && txtgrid[x, y].text == txtgrid[x, y -2].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                    }
                    // Needs both [x, y-3] and [x, y-2], for three behind and two ahead.
                    if (y - 3 >= 0 && txtgrid[x, y].text == txtgrid[x, y - 3].text && txtgrid[x, y].text == txtgrid[x, y - 2].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                    }
                }
            }
        }
        // Backward run with x fixed, separate from the [x, y+1] group. Example on a size-4 board:
        // X at [0, 3] with X at [0, 2] and [0, 1] and [0, 0] not X. This adds 1, and the y-3 test
        // then stops on [0, 0].
        if (y - 1 >= 0 && txtgrid[x, y].text == txtgrid[x, y -1].text && y - 2 >= 0 && txtgrid[x, y].text == txtgrid[x, y - 2].text)
        {
            // One point for the three cells from [x, y] back to [x, y-2].
            if (txtgrid[x, y].text == "X")
            {
                Xscore++;
                X.text = " " + Xscore;
            }
            else
            {
                Oscore++;
                O.text = " " + Oscore;
            }
            // Each further match behind adds one more point.
            if (y - 3 >= 0 && txtgrid[x, y].text == txtgrid[x, y - 3].text)
            {
                if (txtgrid[x, y].text == "X")
                {
                    Xscore++;
                    X.text = " " + Xscore;
                }
                else
                {
                    Oscore++;
                    O.text = " " + Oscore;
                }
                if (y - 4 >= 0 && txtgrid[x, y].text == txtgrid[x, y - 4].text)
                {
                    if (txtgrid[x, y].text == "X")
                    {
                        Xscore++;
                        X.text = " " + Xscore;
                    }
                    else
                    {
                        Oscore++;
                        O.text = " " + Oscore;
                    }
                    if (y - 5 >= 0 && txtgrid[x, y].text == txtgrid[x, y - 5].text)
                    {
                        if (txtgrid[x, y].text == "X")
                        {
                            Xscore++;
                            X.text = " " + Xscore;
                        }
                        else
                        {
                            Oscore++;
                            O.text = " " + Oscore;
                        }
                        // Deepest backward step; y must be at least 6.
                        if (y - 6 >= 0 && txtgrid[x, y].text == txtgrid[x, y - 6].text)
                        {
                            if (txtgrid[x, y].text == "X")
                            {
                                Xscore++;
                                X.text = " " + Xscore;
                            }
                            else
                            {
                                Oscore++;
                                O.text = " " + Oscore;
                            }
                        }
                    }
                }
            }
        }
        // Copied at the end of every call, including calls that scored nothing, so GameState gets
        // the totals after each click.
        GameState.scorecountX = Xscore;
        // Written from the field, so it carries the whole running total, not just this call's
        // gain.
        GameState.scorecountO = Oscore;
    }

}
