/*
 * Runs the arena's scripted camera sequences for the match intro and the win or defeat result.
 * SetHero first records each hero model's parent, sibling index and local transform. IntroPlay or
 * ResultPlay then detaches the models, places them from the ArenaDirecting.xml table and starts
 * delayed coroutines for animations, effects and hero sounds while a CameraPathAnimator flies the
 * main camera. When the intro path ends or is skipped, the spawned objects are destroyed and a
 * coroutine restores the heroes through InitHeros, re-enables the main camera manager and shows
 * the UI. The state field tracks the running sequence and gates skipping, and Initialize must run
 * before any sequence because it loads the table and finds the canvas.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ArenaDirectingManager : SingletonMonoBehaviour<ArenaDirectingManager>
{
    public static string tableName = "ArenaDirecting.xml";

    /// <summary>
    /// Parsed table, or null when the asset is not found; then IntroPlay still flies the camera but
    /// places no heroes and schedules no events, and ResultPlay only sets state, disables the
    /// camera manager and locks card input.
    /// </summary>
    private ArenaDirectingInfo arenaDirecting;

    /// <summary>
    /// Snapshot filled by SetHero and read back by InitHeros by list index, paired with
    /// HeroManager.GetHero of the same index.
    /// </summary>
    private List<HeroTransformInfo> orgHeroTranformInfo = new List<HeroTransformInfo>();

    public eState state;

    private GameObject uiDirectingCanvas;

    /// <summary>
    /// Camera path prefab of the sequence in progress, null between sequences; IntroSkip and
    /// OnInGameButton read its animator, so they need it set.
    /// </summary>
    private GameObject instantiatedObject;

    /// <summary>
    /// Effect instances spawned by EffectCoroutine, destroyed together when a camera path finishes.
    /// </summary>
    private List<GameObject> effects = new List<GameObject>();

    /// <summary>
    /// Invoked once by ResultPlay before the result camera path is loaded; Initialize points it at
    /// the battle result screen's Activation.
    /// </summary>
    public Action ResultUIAction;

    public void BindComponent()
    {
    }

    public void ReleaseComponent()
    {
    }

    public void Initialize()
    {
        var rootCanvas = SingletonMonoBehaviour<ArenaUIMain>.Instance.GetRootCanvas();
        uiDirectingCanvas = rootCanvas.FindChild("UI_Canvas_Directing", true);

        // The full-screen touch image forwards taps to Touch, which acts only during the intro.
        var button = uiDirectingCanvas.GetComponentInChild<Button>("Image_Touch", false);
        button.onClick.AddListener(Touch);

        ExObject.SetActive(uiDirectingCanvas, true);

        var textAsset = ResourceLoader.Load<TextAsset>("Tables", "Tables", ArenaDirectingManager.tableName, ResourceLoader.eResourceLocation.External);
        // Reset first so a missing asset leaves the table null rather than keeping an earlier
        // value.
        arenaDirecting = null;

        if (textAsset != null)
        {
            arenaDirecting = XmlLoader.ReadClass<ArenaDirectingInfo>(textAsset.bytes);
        }

        state = eState.Directing_None;

        // The canvas ends hidden; VisibleCanvas shows it when a sequence is being prepared.
        ExObject.SetActive(uiDirectingCanvas, false);

        ResultUIAction = SingletonMonoBehaviour<ArenaUIMain>.Instance.uiBattleResult.Activation;
    }

    public void DeInitialize()
    {
        orgHeroTranformInfo.Clear();
    }

    public void SetHero()
    {
        // Clearing first makes a repeated call replace the snapshot instead of appending to it.
        orgHeroTranformInfo.Clear();
        HeroObject heroObject;
        for (int i = 0; i < SingletonMonoBehaviour<HeroManager>.Instance.heros.Count; ++i)
        {            
            heroObject = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(i);
            
            if (heroObject != null)
            {
                HeroTransformInfo heroInfo = new HeroTransformInfo();

                // Parent and sibling index are kept so InitHeros returns the model to the same
                // place in the hierarchy, not only to the same pose.
                heroInfo.parent = heroObject.modelPrefab.transform.parent;
                heroInfo.siblingIndex = heroObject.modelPrefab.transform.GetSiblingIndex();
                heroInfo.position = heroObject.modelPrefab.transform.localPosition;
                heroInfo.rotation = heroObject.modelPrefab.transform.localRotation;
                heroInfo.scale = heroObject.modelPrefab.transform.localScale;
                orgHeroTranformInfo.Add(heroInfo);
            }
        }
    }

    public void IntroPlay()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM2("sound_bgm_intro");

        state = eState.Directing_Intro;

        // Disabling MainCameraManager leaves Camera.main to the path animator; InitHeros enables
        // it again.
        SingletonMonoBehaviour<MainCameraManager>.Instance.enabled = false;

        var obj = ResourceLoader.Load<GameObject>(string.Empty, "Directing", "Directing_Intro", ResourceLoader.eResourceLocation.External);
        instantiatedObject = GameObject.Instantiate(obj) as GameObject;

        var cameraPathAnimator = instantiatedObject.GetComponent<CameraPathAnimator>();
        cameraPathAnimator.animationObject = Camera.main.transform;

        // Turning the prefab off and on makes its components receive OnDisable and OnEnable after
        // animationObject has been assigned.
        ExObject.SetActive(instantiatedObject, false);
        ExObject.SetActive(instantiatedObject, true);

        cameraPathAnimator.Seek(0.0f);
        cameraPathAnimator.Play();

        if (arenaDirecting != null)
        {
            // Table entry i is applied to GetHero(i), so the table's hero order must match the
            // HeroManager order.
            for (int i = 0; i < arenaDirecting.intro.hero.Count; ++i)
            {
                HeroObject heroObject = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(i);
            
                if (heroObject != null)
                {                
                    // Unparenting makes the table's position and Euler rotation world-space
                    // values.
                    heroObject.modelPrefab.transform.SetParent(null);
                    heroObject.modelPrefab.transform.position = arenaDirecting.intro.hero[i].position;
                    heroObject.modelPrefab.transform.rotation = Quaternion.Euler(arenaDirecting.intro.hero[i].rotation);
                    heroObject.modelPrefab.transform.localScale = arenaDirecting.intro.hero[i].scale;

                    heroObject.PlayAnimation(eHeroAnimation.Ani_00_01.GetStringValue());

                    // Heroes render on Default while directed; InitHeros puts them back on their
                    // Layer_Hero_N layer.
                    heroObject.modelPrefab.SetLayer(LayerMask.NameToLayer("Default"));
                }
            }

            // Every event coroutine starts now and waits its own time in seconds, so all times
            // count from the start of the intro, not from the previous event.
            for (int i = 0; i < arenaDirecting.intro.actions.Count; ++i)
            {
                StartCoroutine(ActionCoroutine(arenaDirecting.intro.actions[i], true));                
            }

            for (int i = 0; i < arenaDirecting.intro.effects.Count; ++i)
            {
                StartCoroutine(EffectCoroutine(arenaDirecting.intro.effects[i]));
            }

            for (int i = 0; i < arenaDirecting.intro.heroSounds.Count; ++i)
            {
                StartCoroutine(HeroSound(arenaDirecting.intro.heroSounds[i]));
            }
        }

        cameraPathAnimator.AnimationFinishedEvent += new CameraPathAnimator.AnimationFinishedEventHandler(FinishedIntroCameraPath);

        // IntroSkip is pushed last, above SkipBlock; OnCameraUpdateComplete later removes only the
        // top action, and only in net games.
        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(SkipBlock);
        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(IntroSkip);
    }

    /// <summary>
    /// Reached from the animator's finished event and directly from IntroSkip and OnInGameButton;
    /// it tears down the path and effects, then hands over to CoroutineIntroProcess with no delay.
    /// </summary>
    public void FinishedIntroCameraPath()
    {
        state = eState.Directing_Intro_End;

        Destroy(instantiatedObject);
        instantiatedObject = null;

        for (int i = 0; i < effects.Count; ++i)
        {
            Destroy(effects[i]);
        }

        effects.Clear();

        StartCoroutine(CoroutineIntroProcess(0.0f));
    }

    /// <summary>
    /// Restores every snapshotted hero; SetParent with worldPositionStays false makes the stored
    /// local values relative to the original parent. The layer name is one-based, so hero 0 goes to
    /// Layer_Hero_1 and hero 1 to Layer_Hero_2.
    /// </summary>
    public void InitHeros()
    {
        for (int i = 0; i < orgHeroTranformInfo.Count; ++i)
        {
            HeroObject heroObject = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(i);
            if (heroObject != null)
            {
                heroObject.modelPrefab.transform.SetParent(orgHeroTranformInfo[i].parent, false);
                heroObject.modelPrefab.transform.SetSiblingIndex(orgHeroTranformInfo[i].siblingIndex);
                heroObject.modelPrefab.transform.localPosition = orgHeroTranformInfo[i].position;
                heroObject.modelPrefab.transform.localRotation = orgHeroTranformInfo[i].rotation;
                heroObject.modelPrefab.transform.localScale = orgHeroTranformInfo[i].scale;

                heroObject.PlayAnimation(eHeroAnimation.Ani_00_01.GetStringValue());

                heroObject.modelPrefab.SetLayer(LayerMask.NameToLayer(string.Format("Layer_Hero_{0}", (i + 1))));
            }
        }

        SingletonMonoBehaviour<MainCameraManager>.Instance.enabled = true;
    }

    /// <summary>
    /// Waits time seconds, flashes eff_06_0099 at each hero's directed position, waits 0.3 seconds
    /// more, snaps the heroes back, then eases the main camera to its gameplay transform over 1
    /// second.
    /// </summary>
    private IEnumerator CoroutineIntroProcess(float time)
    {
        yield return new WaitForSeconds(time);

        for (int i = 0; i < SingletonMonoBehaviour<HeroManager>.Instance.heros.Count; ++i)
        {
            HeroObject heroObject = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(i);
            if (heroObject != null)
            {
                var obj = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.Hero, "eff_06_0099");
                // Unparented so the effect stays where the hero stood after InitHeros moves the
                // model; the effect manager takes it back after 2 seconds.
                obj.transform.SetParent(null, false);
                obj.transform.position = heroObject.modelPrefab.transform.position;
                SingletonMonoBehaviour<EffectManager>.Instance.DelayEffectPush(2.0f, obj);
            }
        }

        yield return new WaitForSeconds(0.3f);

        InitHeros();

        SingletonMonoBehaviour<MainCameraManager>.Instance.UpdateTransform(OnCameraUpdateComplete, 1.0f);
    }

    /// <summary>
    /// Final step of the intro: UI shown, directing canvas hidden, state back to None. Net games
    /// also start the map BGM, observer or replay playback and pop the back action;
    /// QueueLock(false) releases the lock taken in ReadyToStartScene.
    /// </summary>
    private void OnCameraUpdateComplete()
    {
        SingletonMonoBehaviour<ArenaUIMain>.Instance.ShowUI();

        VisibleCanvas(false);

        state = eState.Directing_None;

        if (StaticVariable.isNet)
        {
            SoundManager.PlayBGM((string)StaticVariable.mapIndex);

            if (StaticVariable.isObserve)
            {
                Singleton<Observe>.Instance.Init();
            }

            if (StaticVariable.isReplay)
            {
                StaticVariable.rePlayer.GamePlay();
            }

            SingletonMonoBehaviour<Scenes>.Instance.RemoveTopBackAction();
        }
        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
    }

    /// <summary>
    /// Plays the result sequence; state stays Directing_Result afterwards, since
    /// FinishedResultCameraPath does not reset it.
    /// </summary>
    public void ResultPlay(bool won)
    {
        state = eState.Directing_Result;

        SingletonMonoBehaviour<MainCameraManager>.Instance.enabled = false;

        // Card input is locked here and nothing in this class unlocks it.
        SingletonMonoBehaviour<InputManager>.Instance.InputCardLock = true;

        if (arenaDirecting != null)
        {
            for (int i = 0; i < arenaDirecting.result.hero.Count; ++i)
            {
                HeroObject heroObject = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(i);

                if (heroObject != null)
                {
                    heroObject.modelPrefab.transform.SetParent(null);
                    heroObject.modelPrefab.transform.position = arenaDirecting.result.hero[i].position;
                    heroObject.modelPrefab.transform.rotation = Quaternion.Euler(arenaDirecting.result.hero[i].rotation);
                    heroObject.modelPrefab.transform.localScale = arenaDirecting.result.hero[i].scale;

                    heroObject.PlayAnimation(eHeroAnimation.Ani_00_01.GetStringValue());

                    heroObject.modelPrefab.SetLayer(LayerMask.NameToLayer("Default"));
                }
            }

            // won selects which action and sound lists run; the effects list is shared by both
            // outcomes.
            if (won)
            {
                for (int i = 0; i < arenaDirecting.result.wonActions.Count; ++i)
                {
                    StartCoroutine(ActionCoroutine(arenaDirecting.result.wonActions[i], true));
                }

                for (int i = 0; i < arenaDirecting.result.wonHeroSounds.Count; ++i)
                {
                    StartCoroutine(HeroSound(arenaDirecting.result.wonHeroSounds[i]));
                }
            }
            else
            {
                for (int i = 0; i < arenaDirecting.result.defeatedActions.Count; ++i)
                {
                    StartCoroutine(ActionCoroutine(arenaDirecting.result.defeatedActions[i], true));
                }

                for (int i = 0; i < arenaDirecting.result.defeatedHeroSounds.Count; ++i)
                {
                    StartCoroutine(HeroSound(arenaDirecting.result.defeatedHeroSounds[i]));
                }
            }            

            for (int i = 0; i < arenaDirecting.result.effects.Count; ++i)
            {
                StartCoroutine(EffectCoroutine(arenaDirecting.result.effects[i]));
            }

            if (ResultUIAction != null)
            {
                ResultUIAction();
            }

            GameObject obj = null;
            if (won)
            {
                obj = ResourceLoader.Load<GameObject>(string.Empty, "Directing", "Directing_Result_Won", ResourceLoader.eResourceLocation.External);
                SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM2("sound_bgm_victory");
            }
            else
            {
                obj = ResourceLoader.Load<GameObject>(string.Empty, "Directing", "Directing_Result_Defeated", ResourceLoader.eResourceLocation.External);
                SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM2("sound_bgm_defeat");
            }

            // Index 0 is the player's hero, the same one GameEnd checks for isDie.
            var playerHero = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(0);

            instantiatedObject = GameObject.Instantiate(obj) as GameObject;

            var cameraPathAnimator = instantiatedObject.GetComponent<CameraPathAnimator>();

            var cameraPath = instantiatedObject.GetComponent<CameraPath>();
            var orientationList = cameraPath.orientationList;
            // The last orientation point of the path is re-aimed so the shot ends on the player
            // hero. The target is Pivot_Front's position moved 0.8 units along its negative right
            // axis and 0.6 units down, so a pivot at (0, 2, 0) facing +z looks at (-0.8, 1.4, 0).
            var cameraPathOrientation = orientationList[orientationList.numberOfPoints - 1];

            var pivotFront = playerHero.modelPrefab.FindChild("Pivot_Front", false);
            var target = pivotFront.transform.position + (pivotFront.transform.right * -0.8f) + new Vector3(0.0f, -0.6f, 0.0f);
            cameraPathOrientation.rotation = Quaternion.LookRotation(target - cameraPathOrientation.worldPosition);

            cameraPathAnimator.animationObject = Camera.main.transform;

            ExObject.SetActive(instantiatedObject, false);
            ExObject.SetActive(instantiatedObject, true);

            cameraPathAnimator.Seek(0.0f);
            cameraPathAnimator.Play();

            // Unlike the intro, the end of the result path only cleans up; heroes and the camera
            // manager are not restored.
            cameraPathAnimator.AnimationFinishedEvent += FinishedResultCameraPath;
        }
    }

    public void FinishedResultCameraPath()
    {
        GameObject.Destroy(instantiatedObject);
        instantiatedObject = null;

        for (int i = 0; i < effects.Count; ++i)
        {
            GameObject.Destroy(effects[i]);
        }

        effects.Clear();
    }

    /// <summary>
    /// After actionEvent.time seconds plays the event's animation on the hero at heroArrayIndex,
    /// passing Ani_03_01 as the idle animation; every caller in this class passes true.
    /// </summary>
    private IEnumerator ActionCoroutine(ArenaDirectingInfo.HeroActionEvent actionEvent, bool useIdleAnimation)
    {
        yield return new WaitForSeconds(actionEvent.time);

        HeroObject heroObject = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(actionEvent.heroArrayIndex);

        if (heroObject != null)
        {
            heroObject.PlayAnimation(actionEvent.animation, useIdleAnimation, eHeroAnimation.Ani_03_01.GetStringValue());
        }
    }

    /// <summary>
    /// After effectEvent.time seconds instantiates Effect/path/effectName.prefab at the table
    /// position with no rotation and records it for cleanup; StopAllCoroutines in the skip paths
    /// cancels effects not yet spawned.
    /// </summary>
    private IEnumerator EffectCoroutine(ArenaDirectingInfo.EffectEvent effectEvent)
    {
        yield return new WaitForSeconds(effectEvent.time);

        GameObject loadedObject = ResourceLoader.Load<GameObject>("Effect", effectEvent.path, effectEvent.effectName + ".prefab", ResourceLoader.eResourceLocation.External);
        var obj = GameObject.Instantiate(loadedObject, effectEvent.position, Quaternion.identity) as GameObject;
        effects.Add(obj);
    }

    /// <summary>
    /// Looks the hero up through the eCamp overload of GetHero, not the plain index overload used
    /// elsewhere, and plays the sound for that hero's job.
    /// </summary>
    private IEnumerator HeroSound(ArenaDirectingInfo.HeroSoundEvent heroSound)
    {
        yield return new WaitForSeconds(heroSound.time);

        var heroObject = SingletonMonoBehaviour<HeroManager>.Instance.GetHero((eCamp)heroSound.heroArrayIndex);
        
        SingletonMonoBehaviour<SoundManager>.Instance.PlayHeroSound(heroObject.job, (eHeroSound)heroSound.soundIndex);
    }

    public void VisibleCanvas(bool visible)
    {
        ExObject.SetActive(uiDirectingCanvas, visible);
    }

    /// <summary>
    /// Prepares the intro: camera eased to its transform, UI hidden, snapshot taken, canvas shown,
    /// heroes reset, and the sequence queue locked until OnCameraUpdateComplete. SetHero must come
    /// before InitHeros because InitHeros walks the snapshot.
    /// </summary>
    public void ReadyToStartScene()
    {
        SingletonMonoBehaviour<MainCameraManager>.Instance.UpdateTransform(null, 1.0f);
        state = eState.Directing_None;

        SingletonMonoBehaviour<ArenaUIMain>.Instance.HideUI();

        SetHero();
        VisibleCanvas(true);
        InitHeros();

        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);
    }

    /// <summary>
    /// Resets heroes to the snapshot before placing them, so IntroPlay always starts from the
    /// recorded hierarchy.
    /// </summary>
    public void OnIntroButton()
    {
        InitHeros();
        
        IntroPlay();
    }

    /// <summary>
    /// Like ReadyToStartScene but without camera easing, hero reset or queue lock; OnResultButton
    /// does the reset.
    /// </summary>
    public void ReadyToResultScene()
    {
        state = eState.Directing_None;

        SingletonMonoBehaviour<ArenaUIMain>.Instance.HideUI();

        SetHero();
        VisibleCanvas(true);
    }

    public void OnResultButton(bool won)
    {
        InitHeros();

        ResultPlay(won);
    }

    /// <summary>
    /// Same teardown as IntroSkip but without the state check or BGM fade.
    /// </summary>
    public void OnInGameButton()
    {
        state = eState.Directing_None;

        var cameraPathAnimator = instantiatedObject.GetComponent<CameraPathAnimator>();
        cameraPathAnimator.Stop();

        StopAllCoroutines();
        FinishedIntroCameraPath();        
    }

    /// <summary>
    /// The outcome is decided only by whether hero 0 is dead.
    /// </summary>
    public void GameEnd()
    {
        ReadyToResultScene();

        HeroObject player1 = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(0);
        if (player1.isDie)
        {
            OnResultButton(won: false);
        }
        else
        {
            OnResultButton(won: true);
        }
    }

    /// <summary>
    /// Directing_Intro is the only state that allows a skip or touch.
    /// </summary>
    public enum eState
    {
        Directing_None,
        Directing_Intro,
        Directing_Intro_End,
        Directing_Result
    }

    /// <summary>
    /// Local transform of a hero model plus where it sat in the hierarchy, as recorded by SetHero.
    /// </summary>
    public class HeroTransformInfo
    {
        public Vector3 position;

        public Quaternion rotation;

        public Vector3 scale;

        public Transform parent;

        public int siblingIndex;
    }

    /// <summary>
    /// Pushed beneath IntroSkip as a back action that always returns false.
    /// </summary>
    public bool SkipBlock()
    {
        return false;
    }

    /// <summary>
    /// Returns true only when it skipped an intro in progress; state is changed first, so a second
    /// call returns false.
    /// </summary>
    public bool IntroSkip()
    {
        if (state == eState.Directing_Intro)
        {
            state = eState.Directing_Intro_End;
            SingletonMonoBehaviour<SoundManager>.Instance.FadeoutBMG(1.0f);

            var cameraPathAnimator = instantiatedObject.GetComponent<CameraPathAnimator>();
            cameraPathAnimator.Stop();

            StopAllCoroutines();

            FinishedIntroCameraPath();

            return true;
        }

        return false;
    }

    /// <summary>
    /// During the intro a tap goes through the Scenes back-button handling; at any other time it is
    /// ignored.
    /// </summary>
    void Touch()
    {
        if (state == eState.Directing_Intro)
        {
            SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
        }
    }
}
