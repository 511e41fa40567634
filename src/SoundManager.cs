/*
 * Plays background music and GUI sounds, and sets AudioMixer parameters from the game's sound
 * options and the current GameState. The static instance is assigned in Awake, so it stays null
 * until a SoundManager in the scene has awoken. The switch in PlayBGMAndEffect picks the music
 * clip for each state. Any clip already playing is left alone, so repeated calls with the same
 * state do not restart it.
 */
using UnityEngine;
using UnityEngine.Audio;

public class SoundManager : MonoBehaviour
{
    private static SoundManager _instance;

    public static SoundManager instance
    {
        get
        {
            return _instance;
        }
    }

    public void SetOption()
    {
        // 0 dB leaves a group at its mixer level, and -80 dB, the mixer minimum, mutes it. Effects
        // play at -5 dB when enabled.
        _audioMixer.SetFloat("bgmVolume", DuelX.Option.enableMusic ? 0.0f : -80.0f);
        _audioMixer.SetFloat("effectVolume", DuelX.Option.enableSound ? -5.0f : -80.0f);
    }

    public AudioMixer _audioMixer;
    public AudioSource _bgmAudioSource;
    public AudioSource _guiAudioSource;

    [Header("Audio Group")]
    public AudioMixerGroup _planeEngineGroup;
    public AudioMixerGroup _skillGroup;



    [Header("BGM")]
    public AudioClip _titleIntroBGM;
    public AudioClip _lobbyBGM;
    private AudioClip _inGameBGM;

    [Header("GUI")]
    public AudioClip _button;
    public AudioClip _shopGoldOpen;
    public AudioClip _popupView;
    public AudioClip _rankingReward;

    [Header("GUI/Play Result")]
    public AudioClip _pvpResult;
    public AudioClip _missionSuccess;
    public AudioClip _missionFail;

    [Header("GUI/GearInfo&Assemble")]
    public AudioClip _choiceGear;
    public AudioClip _assembleResult;
    public AudioClip _assembleMainGear;
    public AudioClip _assembleSubGear;

    [Header("GUI/Gamble")]
    public AudioClip _gambleGearOpen;
    public AudioClip _gambleItemOpen;
    public AudioClip _gambleResult;

    [Header("GUI/Play Result")]
    public AudioClip _PlayerLevelUp;
    public AudioClip _gearLevelUp;

    
    [Header("Epic BGM / Effect BGM")]
    public AudioClip _epicDirection;
    public AudioClip _powerOnGather;
    public AudioClip _aceGearAppear;
    public AudioClip _specialBossAppear;


    [Header("Sound Library")]
    public AudioClip _gearExplosion;
    public AudioClip _obstacleWallExplosion;


    /// <summary>
    /// By default the curve rises from -40 at time 0 to 0 at time 1. Values saved in the Inspector
    /// replace these defaults.
    /// </summary>
    [SerializeField]
    private AnimationCurve _bgmSoundStartVolume = new AnimationCurve(new Keyframe(0.0f, -40.0f),
        new Keyframe(0.3f, -10.0f),
        new Keyframe(0.8f, -5.0f),
        new Keyframe(1.0f, 0.0f));
    
    void Awake()
    {
        _instance = this;

        // A lobby clip assigned in the Inspector takes priority. The in-game clip is always loaded
        // from Resources.
        if (_lobbyBGM == null)
        {
            _lobbyBGM = Resources.Load<AudioClip>("Sound/BGM/Lobby_BGM");
        }

        _inGameBGM = Resources.Load<AudioClip>("Sound/BGM/01_Battle_BGM_take01_ver02");
    }
    
    public void PlayBGMAndEffect(GameState state)
    {
        switch (state)
        {
            case GameState.Account:
                // Switching clips restarts playback from the start. The isPlaying check below
                // resumes music that was stopped, for example by StopBackgroundMusic, while the
                // clip stayed the same.
                if (_bgmAudioSource.clip != _titleIntroBGM)
                {
                    _bgmAudioSource.clip = _titleIntroBGM;
                    _bgmAudioSource.Play();
                }

                if (!_bgmAudioSource.isPlaying)
                {
                    _bgmAudioSource.Play();
                }

                // Engine sound stays audible on these menu screens.
                _audioMixer.SetFloat("planeEngineVolume", 0.0f);
                break;
            
            case GameState.Main:
            case GameState.Info:
            case GameState.PlayReady:
                if (_bgmAudioSource.clip != _lobbyBGM)
                {
                    _bgmAudioSource.clip = _lobbyBGM;
                    _bgmAudioSource.Play();
                }

                if (!_bgmAudioSource.isPlaying)
                {
                    _bgmAudioSource.Play();
                }

                _audioMixer.SetFloat("planeEngineVolume", 0.0f);
                break;

            case GameState.Shop:
            case GameState.Rank:
            case GameState.PVP:
            case GameState.Gamble:
            case GameState.ScenarioMap:
                if (_bgmAudioSource.clip != _lobbyBGM)
                {
                    _bgmAudioSource.clip = _lobbyBGM;
                    _bgmAudioSource.Play();
                }

                if (!_bgmAudioSource.isPlaying)
                {
                    _bgmAudioSource.Play();
                }

                // These screens mute the engine group. The Play case leaves planeEngineVolume as
                // it was, and states with no case change nothing.
                _audioMixer.SetFloat("planeEngineVolume", -80.0f);
                break;

            case GameState.Play:
                if (_bgmAudioSource.clip != _inGameBGM)
                {
                    _bgmAudioSource.clip = _inGameBGM;
                    _bgmAudioSource.Play();
                }

                if (!_bgmAudioSource.isPlaying)
                {
                    _bgmAudioSource.Play();
                }
                break;
        }
    }

    public void StopBackgroundMusic()
    {
        _bgmAudioSource.Stop();
    }

    public void PlayButtonSound()
    {
        // PlayOneShot layers the clip over anything already playing on the source instead of
        // replacing its clip.
        _guiAudioSource.PlayOneShot(_button);
    }

    public void PlayOneShotGUI(AudioClip audio)
    {
        _guiAudioSource.PlayOneShot(audio);
    }

    public void PlayOneShotBGM(AudioClip audio)
    {
        // Music one-shots are skipped while music is disabled. PlayOneShotGUI has no such check.
        if (DuelX.Option.enableMusic)
        {
            _bgmAudioSource.PlayOneShot(audio);
        }
    }
}
