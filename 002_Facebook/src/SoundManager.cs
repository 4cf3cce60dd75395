/*
 * Plays music and sound effects through two AudioSources that BindComponent adds to this
 * GameObject. Clips are resolved by name from the SoundObjects.xml table, or by naming rules for
 * unit, hero and tutorial voices. BindComponent must run before Init or any playback, since it
 * creates the sources, fills soundInfo, records the starting music volume and picks langType.
 * Table-keyed calls prepend "Default_" to the key and load from Sound/Default, while voice lookups
 * try the language folder first and fall back to Default. Playback is gated by the playSFX and
 * playBGM preferences.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System;
using System.Xml.Serialization;

public class SoundManager : SingletonMonoBehaviour<SoundManager>
{
    /// <summary>
    /// Static so the static PlayBGM overloads can reach it; BindComponent adds a new component only
    /// while it is null.
    /// </summary>
    static AudioSource audioSourceBGM;
    AudioSource audioSourceFX;

    /// <summary>
    /// Holds the prefixed key of the last PlayBGM2 request, recorded even while music is switched
    /// off; the other music calls clear it.
    /// </summary>
    static string currentBMGName;

    /// <summary>
    /// Music volume captured in BindComponent, which Init puts back on the source.
    /// </summary>
    float orgBGMVolume;
    float sfxVolume;


    #region Table
    /// <summary>
    /// Shape read from SoundObjects.xml: groups of tuples, each naming a clip file by folder path
    /// and name.
    /// </summary>
    public class SoundTable
    {
        public List<SoundGroup> soundGroup = new List<SoundGroup>();


        public class SoundTuple
        {
            /// <summary>
            /// Excluded from the XML; PlaySFXSound fills it at run time to cache the loaded clip.
            /// </summary>
            [XmlIgnoreAttribute]
            public AudioClip audioClip { get; set; }

            public string bundle { get; set; }
            public string path { get; set; }
            public string name { get; set; }
            public string description { get; set; }
        }

        public class SoundGroup
        {
            public string groupName { get; set; }
            public string groupCode { get; set; }
            public bool fold { get; set; }
            public string comment { get; set; }

            public List<SoundTuple> soundTuples = new List<SoundTuple>();
        }

    }
    #endregion

    /// <summary>
    /// Selects which of a unit's three sound names GetUnitSound uses: sound1Name, sound2Name or
    /// sound3Name.
    /// </summary>
    public enum UnitSoundType
    {
        eSummon,
        eAttack,
        eDie
    }

    /// <summary>
    /// The names double as folder and file prefixes, e.g. Sound/Korean and Korean_...ogg. Only a
    /// Korean or English system language selects its own voice language.
    /// </summary>
    public enum eCountry
    {
        [StringValue("Default")] Default,
        [StringValue("Korean")] Korean,
        [StringValue("English")] English,
    }

    eCountry langType = eCountry.English;

    /// <summary>
    /// Tuples keyed by name across all groups. Keyed calls add the Default_ prefix, so an entry is
    /// found only if its table name includes that prefix.
    /// </summary>
    Dictionary<string, SoundTable.SoundTuple> soundInfo = new Dictionary<string, SoundTable.SoundTuple>();



    /// <summary>
    /// Needs BindComponent first. It stops the music, forgets the remembered key and restores the
    /// volume captured there.
    /// </summary>
    public void Init()
    {
        if (audioSourceBGM.isPlaying)
            audioSourceBGM.Stop();

        currentBMGName = string.Empty;

        audioSourceBGM.volume = orgBGMVolume;
    }

    public void BindComponent()
    {
        // SoundTable 읽어들이기
        TextAsset textAsset = ResourceLoader.Load<TextAsset>("Tables", "Tables", "SoundObjects.xml", ResourceLoader.eResourceLocation.External);
        SoundTable soundTable = XmlLoader.ReadClass<SoundTable>(textAsset.bytes);

        #region Base 컴포넌트 설정
        // Two sources let music and effects play independently; the static music source is reused
        // if one was already created.
        if (audioSourceBGM == null)
            audioSourceBGM = gameObject.AddComponent<AudioSource>();
        if (audioSourceFX == null)
            audioSourceFX = gameObject.AddComponent<AudioSource>();
        #endregion

        // soundInfo 자료구조 채우기
        for (int i = 0; i < soundTable.soundGroup.Count; i++)
        {
            for (int j = 0; j < soundTable.soundGroup[i].soundTuples.Count; j++)
            {
                // Dictionary.Add throws on a name repeated anywhere in the table. It also throws
                // if BindComponent runs twice, since soundInfo is not cleared.
                soundInfo.Add(soundTable.soundGroup[i].soundTuples[j].name, soundTable.soundGroup[i].soundTuples[j]);
            }
        }


        // 볼륨 기본설정
        orgBGMVolume = audioSourceBGM.volume;
        // Every one-shot effect and voice plays at 0.6 of the FX source's volume.
        sfxVolume = 0.6f;

        // Any system language other than Korean or English stays English.
        string language = Application.systemLanguage.ToString();
        langType = eCountry.English;
        string[] values = ExEnum.GetStringValues(typeof(eCountry));
        for (int i = 0; i < values.Length; i++)
        {
            if (language == values[i])
            {
                langType = ExEnum.GetEnumValue<eCountry>(language);
                break;
            }
        }
    }

    public void PlaySFXSound(string key)
    {
        // The prefix is added before any check, so callers pass the bare name, e.g. "Click" looks
        // up "Default_Click".
        key = "Default_" + key;
        if (!Setting.gamePreference.playSFX)
            return;

        if (string.IsNullOrEmpty(key))
            return;

        if (soundInfo.ContainsKey(key))
        {
            // Loads Sound/Default/<path>/<name>.ogg once and keeps it on the tuple, so later plays
            // reuse it; unknown keys play nothing.
            if (soundInfo[key].audioClip == null)
            {

                soundInfo[key].audioClip = ResourceLoader.Load<AudioClip>("Sound", string.Format("Sound/{0}/{1}", eCountry.Default.ToString(), soundInfo[key].path),
                    soundInfo[key].name + ".ogg", ResourceLoader.eResourceLocation.External);
            }
            audioSourceFX.PlayOneShot(soundInfo[key].audioClip, sfxVolume); // 기획에 따른 볼륨 추가
        }
    }

    // 사운드 번들 로드를 위해 사운드클립을 미리 넘겨주어 사운드 재생여부를 확인하고자 할 때 사용
    public void PlaySFXSound(AudioClip clip, float delay = 0.0f)
    {
        if (!Setting.gamePreference.playSFX)
            return;

        if (clip == null)
            return;

        // Routed through a coroutine so a delay can be applied. With zero delay it plays at once,
        // because the coroutine runs up to its first yield immediately.
        StartCoroutine(DelayPlay(clip, delay));
    }


    IEnumerator DelayPlay(AudioClip clip, float delay)
    {
        if (delay != 0)
            yield return new WaitForSeconds(delay);

        audioSourceFX.PlayOneShot(clip, sfxVolume);
    }

    AudioClip GetUnitSound(string unitIndex, UnitSoundType sType)
    {
        AudioClip clip = null;
        string path;

        if (clip == null)
        {
            // The language folder comes first. For example, Korean with sound1Name "s1" loads
            // Korean_s1.ogg from Sound/Korean/<soundPath>.
            path = string.Format("Sound/{0}/{1}", langType.ToString(), Singleton<TableManager>.Instance.unitTable[unitIndex].soundPath);
            switch (sType)
            {
                case UnitSoundType.eSummon:
                    clip = ResourceLoader.Load<AudioClip>("Sound", path,
                        string.Format("{0}_{1}.ogg", langType.ToString(), Singleton<TableManager>.Instance.unitTable[unitIndex].sound1Name), ResourceLoader.eResourceLocation.External);
                    break;
                case UnitSoundType.eAttack:
                    clip = ResourceLoader.Load<AudioClip>("Sound", path,
                        string.Format("{0}_{1}.ogg", langType.ToString(), Singleton<TableManager>.Instance.unitTable[unitIndex].sound2Name), ResourceLoader.eResourceLocation.External);
                    break;
                case UnitSoundType.eDie:
                    clip = ResourceLoader.Load<AudioClip>("Sound", path,
                        string.Format("{0}_{1}.ogg", langType.ToString(), Singleton<TableManager>.Instance.unitTable[unitIndex].sound3Name), ResourceLoader.eResourceLocation.External);
                    break;
            }
        }

        // Falls back to Sound/Default/<soundPath> with the Default_ prefix when the language has
        // no such clip.
        if (clip == null)
        {
            path = string.Format("Sound/{0}/{1}", eCountry.Default.ToString(), Singleton<TableManager>.Instance.unitTable[unitIndex].soundPath);
            switch (sType)
            {
                case UnitSoundType.eSummon:
                    clip = ResourceLoader.Load<AudioClip>("Sound", path,
                        string.Format("{0}_{1}.ogg", eCountry.Default.ToString(), Singleton<TableManager>.Instance.unitTable[unitIndex].sound1Name), ResourceLoader.eResourceLocation.External);
                    break;
                case UnitSoundType.eAttack:
                    clip = ResourceLoader.Load<AudioClip>("Sound", path,
                        string.Format("{0}_{1}.ogg", eCountry.Default.ToString(), Singleton<TableManager>.Instance.unitTable[unitIndex].sound2Name), ResourceLoader.eResourceLocation.External);
                    break;
                case UnitSoundType.eDie:
                    clip = ResourceLoader.Load<AudioClip>("Sound", path,
                        string.Format("{0}_{1}.ogg", eCountry.Default.ToString(), Singleton<TableManager>.Instance.unitTable[unitIndex].sound3Name), ResourceLoader.eResourceLocation.External);
                    break;
            }

        }
        return clip;
    }

    public void PlayUnitSound(string unitIndex, UnitSoundType sType)
    {
        if (!Setting.gamePreference.playSFX)
            return;

        AudioClip clip = GetUnitSound(unitIndex, sType);

        if (clip == null)
            return;

        // No owner is passed, so no busy flag is set or cleared and overlapping plays are allowed.
        StartCoroutine(DelaySoundPlay(null, clip, 0));
    }

    public void PlayUnitSound(CharacterObject characterObject, UnitSoundType sType, float delayTime = 0f, bool force = true)
    {
        if (!Setting.gamePreference.playSFX)
            return;

        string unitIndex = characterObject.identity;
        AudioClip clip = GetUnitSound(unitIndex, sType);

        if (clip == null)
            return;

        // With force false, a unit whose previous voice is still playing is skipped; the default,
        // force true, always plays.
        if (characterObject.isPlayingSound == false || force)
        {
            characterObject.isPlayingSound = true;
            StartCoroutine(DelaySoundPlay(characterObject, clip, delayTime));
        }
    }

    IEnumerator DelaySoundPlay(CharacterObject characterObject, AudioClip clip, float time)
    {
        if (time != 0)
            yield return new WaitForSeconds(time);

        audioSourceFX.PlayOneShot(clip, sfxVolume);

        // Waits for the clip's length before clearing the flag, so the owner counts as busy from
        // the call until the clip ends, delay included.
        yield return new WaitForSeconds(clip.length);

        if (characterObject != null)
            characterObject.isPlayingSound = false;
    }

    /// <summary>
    /// Same lookup as PlaySFXSound, but it loads a fresh clip on each call and does not fill the
    /// tuple cache; unknown keys give null.
    /// </summary>
    public AudioClip GetAudioClip(string key)
    {
        key = "Default_" + key;
        if (soundInfo.ContainsKey(key))
        {
            return ResourceLoader.Load<AudioClip>("Sound", string.Format("Sound/{0}/{1}", eCountry.Default.ToString(), soundInfo[key].path),
                soundInfo[key].name + ".ogg", ResourceLoader.eResourceLocation.External);
        }
        return null;
    }

    /// <summary>
    /// The track comes from the map table entry:
    /// Sound/Default/&lt;soundPath&gt;/Default_&lt;soundName&gt;.ogg. currentBMGName is cleared, so
    /// a map track is not what ReplayBGM later requests.
    /// </summary>
    public static void PlayBGM(string key)
    {
        if (!Setting.gamePreference.playBGM)
            return;

        if (audioSourceBGM.isPlaying)
            audioSourceBGM.Stop();

        currentBMGName = string.Empty;

        audioSourceBGM.clip = ResourceLoader.Load<AudioClip>("Sound", string.Format("Sound/{0}/{1}", eCountry.Default.ToString(), Singleton<TableManager>.Instance.mapTable[key].soundPath),
            "Default_" + Singleton<TableManager>.Instance.mapTable[key].soundName + ".ogg", ResourceLoader.eResourceLocation.External);
        audioSourceBGM.loop = true;


        audioSourceBGM.rolloffMode = AudioRolloffMode.Linear; // 사운드 감소곡선 
        audioSourceBGM.Play();
    }

    public void PlayBGM2(string key, bool loop = true, bool force = false)
    {
        key = "Default_" + key;
        // Asking again for the remembered track while it plays returns early and leaves it playing;
        // force skips this check.
        if (key.Equals(currentBMGName) && !force && audioSourceBGM.isPlaying)
            return;

        // Stops before the key is checked, so an unknown key leaves silence.
        if (audioSourceBGM.isPlaying)
            audioSourceBGM.Stop();

        if (soundInfo.ContainsKey(key))
        {
            // Recorded before the playBGM check, so with music off the key is still remembered for
            // ReplayBGM once music is switched back on.
            currentBMGName = key;
            if (!Setting.gamePreference.playBGM)
                return;

            audioSourceBGM.clip = ResourceLoader.Load<AudioClip>("Sound", string.Format("Sound/{0}/{1}", eCountry.Default.ToString(), soundInfo[key].path),
                soundInfo[key].name + ".ogg", ResourceLoader.eResourceLocation.External);
            audioSourceBGM.loop = loop; // 음악에 따라 바뀜...
            audioSourceBGM.rolloffMode = AudioRolloffMode.Linear; // 사운드 감소곡선 
            audioSourceBGM.Play();
        }
    }

    public static void PlayBGM(AudioClip clip, bool loop)
    {
        if (!Setting.gamePreference.playBGM)
            return;

        currentBMGName = string.Empty;

        audioSourceBGM.clip = clip;
        audioSourceBGM.loop = loop; // 음악에 따라 바뀜...
        audioSourceBGM.rolloffMode = AudioRolloffMode.Linear; // 사운드 감소곡선 
        audioSourceBGM.Play();
    }

    /// <summary>
    /// Drives the caller's source instead of the shared one and leaves currentBMGName untouched.
    /// </summary>
    public static void PlayBGM(AudioSource _audioSource, AudioClip clip, bool loop)
    {
        if (!Setting.gamePreference.playBGM)
            return;

        _audioSource.clip = clip;
        _audioSource.loop = loop; // 음악에 따라 바뀜...
        _audioSource.rolloffMode = AudioRolloffMode.Linear; // 사운드 감소곡선 
        _audioSource.Play();
    }

    public void StopBGM()
    {
        if (audioSourceBGM.isPlaying)
            audioSourceBGM.Stop();
    }

    // 사운드 환경설정 온으로 돌아왔을때 재생하기위해 쓰임
    public void ReplayBGM()
    {
        // force bypasses the same-track early return in PlayBGM2.
        PlayBGM2(currentBMGName.Replace("Default_", string.Empty), true, true);
    }

    public void FadeoutBMG(float FadeTime, Action action = null)
    {
        StartCoroutine(CoroutineFadeout(FadeTime, action));
    }

    IEnumerator CoroutineFadeout(float FadeTime, Action action)
    {
        float startVolume = audioSourceBGM.volume;

        while (audioSourceBGM.volume > 0)
        {
            // Drops by a fixed share of the starting volume per second, so it reaches zero in
            // about FadeTime seconds; e.g. from 0.8 over 2 s, each second removes 0.4.
            audioSourceBGM.volume -= startVolume * Time.deltaTime / FadeTime;
            yield return null;
        }

        // The volume is put back after stopping so the next track starts at the pre-fade level;
        // the callback runs last.
        audioSourceBGM.Stop();
        audioSourceBGM.volume = startVolume;

        if (action != null)
            action();
    }


    public AudioClip GetCurrentAudioClip()
    {
        return audioSourceBGM.clip;
    }

    /// <summary>
    /// Plays narration on the caller's source without looping, restarting it if it is busy.
    /// </summary>
    public void PlayTutorialSFX(AudioSource audioSource, int index)
    {
        if (!Setting.gamePreference.playSFX)
            return;

        if (audioSource.isPlaying)
            audioSource.Stop();

        audioSource.clip = GetTutorialSound(index);

        audioSource.loop = false; // 음악에 따라 바뀜...
        audioSource.rolloffMode = AudioRolloffMode.Linear; // 사운드 감소곡선 
        audioSource.Play();

    }

    public void StopTutorialSFX(AudioSource audioSource)
    {
        if (audioSource.isPlaying)
            audioSource.Stop();
    }

    public void PlayHeroSound(int job, eHeroSound soundIndex, float delay = 0f)
    {
        AudioClip clip = null;
        // Name example: Korean, job 12 and soundIndex 3 give
        // Sound/Korean/Hero/Korean_sound_hero_0012_03.ogg. The Default folder and prefix are tried
        // when that load returns null.
        clip = ResourceLoader.Load<AudioClip>("Sound", string.Format("Sound/{0}/Hero", langType.ToString()),
            string.Format("{0}_sound_hero_{1:0000}_{2:00}.ogg", langType.ToString(), job, (int)soundIndex), ResourceLoader.eResourceLocation.External);

        if (clip == null)
            clip = ResourceLoader.Load<AudioClip>("Sound", string.Format("Sound/{0}/Hero", eCountry.Default),
                string.Format("{0}_sound_hero_{1:0000}_{2:00}.ogg", eCountry.Default.ToString(), job, (int)soundIndex), ResourceLoader.eResourceLocation.External);
        PlaySFXSound(clip, delay);
    }

    public AudioClip GetTutorialSound(int index)
    {
        AudioClip clip = null;
        // The index is padded to two digits, e.g. 5 with English gives
        // English_sound_tutorial_05.ogg in Sound/English/Tutorial, with Default as the fallback.
        clip = ResourceLoader.Load<AudioClip>("Sound", string.Format("Sound/{0}/Tutorial", langType.ToString()),
            string.Format("{0}_sound_tutorial_{1:00}.ogg", langType.ToString(), index), ResourceLoader.eResourceLocation.External);

        if (clip == null)
            clip = ResourceLoader.Load<AudioClip>("Sound", string.Format("Sound/{0}/Tutorial", eCountry.Default),
            string.Format("{0}_sound_tutorial_{1:00}.ogg", eCountry.Default.ToString(), index), ResourceLoader.eResourceLocation.External);
        return clip;
    }

}
