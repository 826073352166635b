/*
 * Plays each game sound effect as a one-shot on this object's attached AudioSource, so overlapping
 * calls layer rather than cut each other off. It also drives two longer sounds: the background
 * track on `background_audio`, and a looping warning. The warning runs on its own GameObject,
 * which `holdWarringSound` creates, `PauseSound` pauses or resumes, and `holdWarringSoundEnd`
 * destroys, so `PauseSound` has no effect before the first `holdWarringSound`.
 */
using UnityEngine;

[System.Serializable]
public class game_sound_effect : MonoBehaviour
{

    public AudioClip gesture_success_sound;
    public AudioClip flash_sound;
    public AudioClip clear_fly_sound;
    public AudioClip clear_rank_small_sound;
    public AudioClip clear_rank_big_sound;
    public AudioClip Hold_warring;
    public AudioClip Hold_game_over;

    public AudioClip line_game_over;
    public AudioClip[] last_sound;
    public AudioClip item_sound;

    public AudioClip select_button;

    public AudioClip line_suc_sound;

    public AudioSource background_audio;

    /// <summary>
    /// Null until `holdWarringSound` runs; after its object is destroyed, Unity's overloaded null
    /// comparison treats this reference as null, so `PauseSound` skips it.
    /// </summary>
    AudioSource warring_sound;
    GameObject warring_sound_objcet;

    public void lineSuceessSound()
    {
         audio.PlayOneShot(line_suc_sound);
       
    }

    public void lineGameOverSound()
    {
        audio.PlayOneShot(line_game_over);
    }

    /// <summary>
    /// True pauses the looping warning and false plays it again; either way nothing happens when no
    /// warning object exists.
    /// </summary>
    public void PauseSound( bool on_off)
    { 
        if(on_off == true)
        {
            if (null != warring_sound)
               warring_sound.Pause();
        }
        else
        { 
            if(null != warring_sound)
                warring_sound.Play();
        }
    }
    public void holdWarringSound()
    {
        // Each call builds a fresh GameObject and AudioSource, which keeps the warning loop
        // separate from the one-shot effects on this object.
        warring_sound_objcet = new GameObject("warring_sound_object");

        warring_sound = (AudioSource)warring_sound_objcet.AddComponent(typeof(AudioSource));
        warring_sound.loop = true;
        warring_sound.clip = Hold_warring;
        warring_sound.volume = 0.5f;
        warring_sound.Play();
        
    }

    public void itemSound()
    {
        audio.PlayOneShot(item_sound);
    }

    public void LastEffectSound()
    {
        // The integer overload of Random.Range excludes its upper bound, so a three-clip array
        // yields index 0, 1 or 2; an empty array makes the index out of range.
        int random= Random.Range(0, last_sound.Length);
        audio.PlayOneShot(last_sound[random]);
    }

    public void holdWarringSoundEnd()
    {
        // Destroying the GameObject also removes its AudioSource, which stops the loop.
        Destroy(warring_sound_objcet);
    }
    public void holdGameOverSound()
    {
        audio.PlayOneShot(Hold_game_over);
    }
    public void gestureSuccessSound()
    {
        audio.PlayOneShot(gesture_success_sound);
    }

    public void backGroundSoundStop()
    {
        background_audio.Stop();
    }

    public void backGroundSoundPlay()
    {
        background_audio.Play();
    }

    public void flashSound()
    {
        audio.PlayOneShot(flash_sound);
    }

    public void clearNumberSound()
    {
        audio.PlayOneShot(clear_rank_small_sound);
    }

    public void clearRankSound()
    {
        audio.PlayOneShot(clear_rank_big_sound);
    }

    public void clearBackgroundSound()
    {
        audio.PlayOneShot(clear_fly_sound);
    }

    public void selectButton()
    {
        audio.PlayOneShot(select_button);
    }
}
