/*
 * Adds two audio sources to its own GameObject in Start: a one-shot clip from Sounds/Button and a
 * looping clip from Sounds/Machine. The play and stop methods drive these sources, so they need
 * Start to have run first.
 */
using UnityEngine;

public class SoundManager : Singleton<SoundManager>
{
    private AudioSource buttonSound;

    private AudioSource inGameLoop;

    private void Start()
    {
        buttonSound = NewSource("Sounds/Button", false);
        inGameLoop = NewSource("Sounds/Machine", true);
    }

    private AudioSource NewSource(string clipPath, bool loop)
    {
        var source = gameObject.AddComponent<AudioSource>();
        source.clip = Resources.Load<AudioClip>(clipPath);
        source.loop = loop;
        return source;
    }

    public void PlayButtonSound()
    {
        buttonSound.Play();
    }

    public void PlayMachineSound()
    {
        inGameLoop.Play();
    }

    public void StopInGameLoop()
    {
        inGameLoop.Stop();
    }
}
