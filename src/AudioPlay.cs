/*
 * A single persistent sound player: Awake keeps the first instance across scene loads and destroys
 * later copies, Start repeats that check and caches the AudioSource, and each Play method fires
 * one serialized clip through PlayOneShot, so a new sound layers over one still playing instead of
 * stopping it.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class AudioPlay : MonoBehaviour {
    public static AudioPlay instance;

    [SerializeField]
    private AudioClip clickClip;

    [SerializeField]
    private AudioClip touchClip;

    [SerializeField]
    private AudioClip foundClip;

	public AudioSource audio;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    void Start () {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }

        // Overwrites any Inspector assignment with this object's own AudioSource, which
        // RequireComponent keeps present.
        audio = GetComponent<AudioSource>();
	}
	
    public void PlayClick()
    {
        audio.PlayOneShot(clickClip);
    }

    public void PlayTouch()
    {
        audio.PlayOneShot(touchClip);
    }

    public void PlayFound()
    {
        audio.PlayOneShot(foundClip);
    }
}
