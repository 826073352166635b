/*
 * Plays one of two menu clips as one-shots on the attached AudioSource, so a quick second call
 * overlaps the first instead of interrupting it.
 */
using UnityEngine;

[System.Serializable]
public class menu_sound_manager : MonoBehaviour
{

    public AudioClip select_sound;
    public AudioClip next_scene_sound;

    // 제목 회면에서 다음 씬으로 가는 소리
    public void NextSceneSound()
    {
        audio.PlayOneShot(next_scene_sound);
    }

    public void SelectSound()
    {
        audio.PlayOneShot(select_sound);
    }
}
