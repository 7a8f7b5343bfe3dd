/*
 * Holds the move counter that every board cell reads, plus the last computer-picked cell index.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameState : MonoBehaviour
{
    public int count=0;

    public static int scorecountX=0;
    public static int scorecountO;
    public static int scorecounttri;
    public static int undocount;
    public int lastIndex=-1;

    void start()
    {
        
    }

}
