using UnityEngine;

/// <summary>
/// 声音管理，背景音乐和音效各用一个AudioSource
/// </summary>
public class AudioManager
{
    public static AudioManager instance = new AudioManager();

    public AudioSource bgm;
    public AudioSource effect;

    private AudioManager()
    {
        GameObject go = new GameObject("AudioManager");
        bgm = go.AddComponent<AudioSource>();
        bgm.loop = true;
        effect = go.AddComponent<AudioSource>();
    }

    public void PlayBGM(string name)
    {
        bgm.clip = ResourceManager.LoadAsset<AudioClip>("Sound/", name);
        bgm.Play();
    }

    public void PlayEffect(string name)
    {
        effect.PlayOneShot(ResourceManager.LoadAsset<AudioClip>("Sound/", name));
    }

    /// <summary>
    /// 开关声音
    /// </summary>
    public void DealSound()
    {
        bgm.mute = !bgm.mute;
        effect.mute = bgm.mute;
    }
}
