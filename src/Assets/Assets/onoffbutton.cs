/*
 * Swaps a button between OnSprite and OffSprite and mutes or unmutes the AudioSource that Start
 * finds on camerak.
 */
using UnityEngine;
using UnityEngine.UI;

public class onoffbutton : MonoBehaviour
{
    public Sprite OffSprite;
    public Sprite OnSprite;
    public Button but;
    public GameObject camerak;
    private AudioSource musik;
    // Start is called before the first frame update
    void Start()
    {
        musik = camerak.GetComponent<AudioSource>();
    }
    public void ChangeImage()
    {
        // Any other state falls to the else branch, which resets the button to OnSprite and
        // unmutes.
        if (but.image.sprite == OnSprite && musik.mute == false)
        {
            but.image.sprite = OffSprite;
            musik.mute = true;
        }
        else
        {
            but.image.sprite = OnSprite;
            musik.mute = false;
        }
    }
}
