/*
 * Plays its two assigned jump clips through the shared AudioManager instance, skipping whichever
 * clip is left unassigned.
 */
using UnityEngine;

public class AnimationPlay : MonoBehaviour
{
    public AudioClip jumpOver;
    public AudioClip longJump;


    public void OnJumpOver()
    {
        if (jumpOver)
            AudioManager._Instance.OnClipPlay(jumpOver);
    }
    public void OnLongJump()
    {
        if (longJump)
            AudioManager._Instance.OnClipPlay(longJump);
    }


}
