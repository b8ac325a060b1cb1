/*
 * Plays game music and sound effects through AudioSource components attached to the Game object,
 * reached through the lazily created Instance singleton. Load must run first: it builds one
 * looping background source and SOUNDTRACK_NUMBER non-looping effect sources, then subscribes to
 * scene-change notifications. Music and effects each have an on/off flag that gates the name-based
 * play calls, while the pause, resume and mute calls act directly on the existing sources. Effects
 * rotate through the fixed pool, so each new effect reuses the next slot and cuts off whatever
 * that slot was playing.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioManager
{
    #region Member

    /// <summary>
    /// Size of the effect pool: at most four effects sound at once, and a fifth call reuses the
    /// slot taken by the first.
    /// </summary>
    public const int SOUNDTRACK_NUMBER = 4;
    /// <summary>
    /// Folder prefixes under Resources; the file name passed to the play methods is appended
    /// directly, so it needs no leading slash and, as Resources.Load requires, no extension.
    /// </summary>
    public const string AUDIO_BACKGROUND_PATH = "Audio/Background/";
    public const string AUDIO_EFFECT_PATH = "Audio/Effects/";
    AudioSource backgroundSource;
    List<AudioSource> lstEffects;
    /// <summary>
    /// Last used effect slot; it starts at 0 and is incremented before use, so the first effect
    /// plays on slot 1.
    /// </summary>
    int currentIndex;
    /// <summary>
    /// Gates for the name-based play methods; cleared by the Stop methods and set again by the Open
    /// methods.
    /// </summary>
    bool backgroundState = true;
    bool effectState = true;
    bool mute;

    static AudioManager instance;
    /// <summary>
    /// Name of the music to switch to once a scene change completes; it is assigned outside this
    /// class and read in ChangeScene.
    /// </summary>
    public static string PrepareBGMusic;

    #endregion

    #region Singleton Constructor

    AudioManager()
    {
    }

    /// <summary>
    /// Created on first access; the constructor is private, so this is the only way to obtain the
    /// manager.
    /// </summary>
    public static AudioManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AudioManager();
            }
            return instance;
        }
    }

    #endregion


    public bool EffectState
    {
        get { return effectState; }
    }

    public bool BackgroundState
    {
        get { return backgroundState; }
    }

    public bool Mute
    {
        get
        {
            return mute;
        }
        // Every source gets the new mute flag, so sounds started later keep it too.
        set
        {
            // Throws if Load has not run yet, because backgroundSource and lstEffects are only
            // created in Init.
            backgroundSource.mute = value;
            foreach (AudioSource sound in lstEffects)
            {
                sound.mute = value;
            }
            mute = value;
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Load()
    {
        Init();

        // From now on each GAMESCENE_CHANGECOMPLETE notification calls ChangeScene.
        MessageController.Instance.AddNotification("GAMESCENE_CHANGECOMPLETE", new ControllerHandler(ChangeScene));
    }

    /// <summary>
    /// 背景音乐 场景转换结束播放
    /// </summary>
    void ChangeScene(Notification notify)
    {
        // Switches only when a clip is already assigned and its name differs, so finishing a scene
        // change with the same music keeps it playing without a restart.
        if (backgroundSource != null && backgroundSource.clip != null && backgroundSource.clip.name != PrepareBGMusic)
        {
            PlayBackgroundAudio(PrepareBGMusic, 0);
        }
    }

    /// <summary>
    /// 初始化音乐播放器
    /// </summary>
    void Init()
    {
        //初始化背景音乐播放
        backgroundSource = Game.Instance.gameObject.AddComponent<AudioSource>();
        SetAudioSourceProperty(backgroundSource, true);

        //初始化音效播放
        lstEffects = new List<AudioSource>(SOUNDTRACK_NUMBER);
        for (int i = 0; i < SOUNDTRACK_NUMBER; i++)
        {
            AudioSource audioSource = Game.Instance.gameObject.AddComponent<AudioSource>();
            SetAudioSourceProperty(audioSource, false);

            lstEffects.Add(audioSource);
        }
    }


    /// <summary>
    /// set audioSource's property.
    /// </summary>
    void SetAudioSourceProperty(AudioSource audio, bool isBackground)
    {
        // Background music loops and effects play once; neither starts on its own, and all begin
        // at full volume.
        if (isBackground)
        {
            audio.loop = true;
        }
        else
        {
            audio.loop = false;
        }
        audio.playOnAwake = false;
        audio.volume = 1.0f;
    }

    /// <summary>
    /// 游戏声音播放
    /// </summary>
    /// <param name="audioId"></param>
    public void PlayGameAudio(int audioId)
    {
        //获取封装对象，判断音乐 OR 音效
        AudioPrototype proto = PrototypeManager.GetInstance().GetPrototype<AudioPrototype>(audioId);
        if (proto != null)
        {
            // Type 0 goes to the music source and type 1 to the effect pool; any other type, or an
            // audioId with no prototype, plays nothing.
            if (proto.Type == 0)//背景音乐
            {
                PlayBackgroundAudio(proto.audioName.Trim(), (ulong)proto.DelayTime);
            }
            else if (proto.Type == 1)//音效音乐
            {
                PlayEffectAudio(proto.audioName.Trim(), (ulong)proto.DelayTime);
            }
        }
    }

    /// <summary>
    /// Play background audio.
    /// </summary>
    /// <param name="fileName">The background audio's name.</param>
    /// <param name="delay">Delay seconds.</param>
    /// 背景音效
    public void PlayBackgroundAudio(string fileName, ulong delay)
    {
        if (backgroundState)
        {
            AudioClip clip = Resources.Load(AUDIO_BACKGROUND_PATH + fileName) as AudioClip;
            // A clip that fails to load leaves the current music untouched and still playing.
            if (clip != null)
            {
                if (backgroundSource.isPlaying)
                {
                    backgroundSource.Stop();
                }
                backgroundSource.clip = clip;
                // Unity's Play(ulong) overload counts the delay in samples at a 44.1 kHz reference
                // rate, not in seconds.
                backgroundSource.Play(delay);
            }
        }
    }

    public void PlayBackgroundAudio(string fileName)
    {
        PlayBackgroundAudio(fileName, 0);
    }

    public void PlayBackgroundAudioOneShot(string fileName)
    {
        if (backgroundState)
        {
            AudioClip clip = Resources.Load(AUDIO_BACKGROUND_PATH + fileName) as AudioClip;
            if (clip != null)
            {
                if (backgroundSource.isPlaying)
                {
                    backgroundSource.Stop();
                }
                backgroundSource.clip = clip;
                // PlayOneShot plays the clip once regardless of the loop setting; the clip is
                // still assigned, so ChangeScene and the parameterless PlayBackgroundAudio treat
                // it as current.
                backgroundSource.PlayOneShot(clip);
            }
        }
    }

    /// <summary>
    /// 播放背影声音
    /// </summary>
    public void PlayBackgroundAudio()
    {
        // Not gated by backgroundState; it plays whatever clip is already assigned.
        if (!backgroundSource.isPlaying)
        {
            backgroundSource.Play();
        }
    }

    /// <summary>
    /// 暂停背景音效
    /// </summary>
    public void PauseBackgroundAudio()
    {
        if (backgroundSource != null && backgroundSource.isPlaying)
        {
            backgroundSource.Pause();
        }
    }

    /// <summary>
    /// Play effect audio.
    /// </summary>
    /// <param name="fileName">The foreground audio's name.</param>
    /// <param name="delay">Delay seconds.</param>
    /// 音效
    public void PlayEffectAudio(string fileName, ulong delay)
    {
        if (effectState)
        {

            // With 4 sources and currentIndex 3, the increment gives 4, which wraps to 0; the next
            // call uses 1.
            if (++currentIndex >= SOUNDTRACK_NUMBER)
            {
                currentIndex = 0;
            }
            int id = currentIndex;
            AudioClip clip = Resources.Load(AUDIO_EFFECT_PATH + fileName) as AudioClip;
            AudioSource source = lstEffects[id];
            // Stopping first lets a new effect cut off the older sound in that slot instead of
            // waiting for it to end; volume is reset to 1 on every reuse.
            if (source.isPlaying)
            {
                source.Stop();
            }
            source.volume = 1;
            source.clip = clip;
            source.Play(delay);
        }
    }

    /// <summary>
    /// 播放音效
    /// </summary>
    public void PlayEffectAudio()
    {
        foreach (AudioSource sound in lstEffects)
        {
            if (!sound.isPlaying)
            {
                // Every source that is not playing gets UnPause, so sounds paused by
                // PauseEffectAudio continue from where they stopped.
                sound.UnPause();
            }
        }
    }

    /// <summary>
    /// 暂停音效播放
    /// </summary>
    public void PauseEffectAudio()
    {
        foreach (AudioSource sound in lstEffects)
        {
            if (sound.isPlaying)
            {
                sound.Pause();
            }
        }
    }

    /// <summary>
    /// 停止音效播放
    /// </summary>
    public void StopEffectAudio()
    {
        // Clearing the flag blocks later name-based effect calls, while sounds already playing are
        // only paused, so PlayEffectAudio() or PlayAll can still resume them.
        effectState = false;
        PauseEffectAudio();
    }

    /// <summary>
    /// 停止背景音效
    /// </summary>
    public void StopBackgroundAudio()
    {
        backgroundState = false;
        PauseBackgroundAudio();
    }

    /// <summary>
    /// 开音效
    /// </summary>
    public void OpenEffectAudio()
    {
        effectState = true;
    }

    /// <summary>
    /// 开背景
    /// </summary>
    public void OpenBackgroundAudio()
    {
        backgroundState = true;
        // Starts the main UI music through Game.Instance's AudioManager right after the flag is
        // set.
        Game.Instance.AudioManager.PlayBackgroundAudio("mainUIBG", 0);
    }

    /// <summary>
    /// 暂停所有声音
    /// </summary>
    public void PauseAll()
    {
        PauseBackgroundAudio();
        PauseEffectAudio();
    }

    /// <summary>
    /// 播放所有声音
    /// </summary>
    public void PlayAll()
    {
        // Resumes effects and then music; neither step checks the on/off flags.
        PlayEffectAudio();
        PlayBackgroundAudio();
    }
}
