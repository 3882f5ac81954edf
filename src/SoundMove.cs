/*
 * Toggles all game sound: SoundOnOff flips SoundOff, mutes or unmutes the six listed AudioSources
 * together and rewrites the button label.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundMove : MonoBehaviour
{
    public AudioSource Basic;
    public AudioSource ShootGun;
    public AudioSource Boom;
    public AudioSource Star;
    public AudioSource BigBang;
    public AudioSource Barrier;

    public Text ButtonText;

    public bool SoundOff;




    public void SoundOnOff()
    {
        if (!SoundOff)
        {
            SoundOff = true;

            // The label names the state just entered: Off after muting, On after unmuting.
            ButtonText.text = "소리 Off";

            Basic.mute = true;
            ShootGun.mute = true;
            Boom.mute = true;
            Star.mute = true;
            BigBang.mute = true;
            Barrier.mute = true;
        }
        else
        {
            SoundOff = false;

            ButtonText.text = "소리 On";

            Basic.mute = false;
            ShootGun.mute = false;
            Boom.mute = false;
            Star.mute = false;
            BigBang.mute = false;
            Barrier.mute = false;
        }
    }
}
