using UnityEngine;

/// <summary>
/// Holds the play time left; a completed rewarded video adds to it through ExtraTime.
/// </summary>
public class GameController : MonoBehaviour
{
    public static GameController Inst;

    /// <summary>
    /// Play time left, in seconds.
    /// </summary>
    public int timeLeft;

    void Awake()
    {
        Inst = this;
    }

    public void ExtraTime(int seconds)
    {
        timeLeft += seconds;
    }
}
