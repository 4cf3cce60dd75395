/*
 * Plays a hero spell's cinematic for a card. The action is looked up in the hero spell table; the
 * queue is locked, the HUD hidden, and the directing prefab spawned at the Camp1 hero, whose model
 * is moved to Layer_Unit. When the directing event ends, FinishedCamera destroys the prefab,
 * restores the layer and moves the main camera. CompleteCamera then unlocks the queue and shows
 * the HUD. heroObject, orgLayer and directingComponent carry state from the start into these
 * callbacks.
 */
using UnityEngine;

public class SequenceObjHeroSpellAction : SequenceInfoBase
{
    #region variables
    private DirectingManager directingComponent;
    private HeroObject heroObject;
    /// <summary>
    /// The hero model's layer from before the cinematic, restored in FinishedCamera.
    /// </summary>
    private int orgLayer;
    private string cardIndex;
    #endregion

    #region function
    public SequenceObjHeroSpellAction(string cardIndex)
    {
        this.cardIndex = cardIndex;
    }

    public override void Action()
    {
        HeroAction();
    }

    private void HeroAction()
    {
        HeroSpellAction.ActionInfo heroAction = Singleton<TableManager>.Instance.heroSpellAction[cardIndex];
        // When the table returns null, nothing is locked, hidden or spawned, and the sequence does
        // nothing.
        if(heroAction != null)
        {
            SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true, 0);
            SingletonMonoBehaviour<HUDManager>.Instance.Hide();

            heroObject = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp1);
            GameObject loadedObject = ResourceLoader.Load<GameObject>(heroAction.bundle, heroAction.path, heroAction.name, ResourceLoader.eResourceLocation.External);
            GameObject instantiateObject = (GameObject)UnityEngine.Object.Instantiate(loadedObject, heroObject.modelPrefab.transform.position, Quaternion.identity);
            orgLayer = heroObject.modelPrefab.layer;
            heroObject.modelPrefab.SetLayer(LayerMask.NameToLayer("Layer_Unit"));

            directingComponent = instantiateObject.GetComponent<DirectingManager>();
            directingComponent.Init();
            // QueueUnLock has an empty body, so the queue is unlocked only through the
            // FinishedCamera to CompleteCamera chain.
            directingComponent.SetAction(QueueUnLock);

            directingComponent.ownHeroObject = heroObject;

            heroObject.PlayAnimation(eHeroAnimation.Ani_02_01.GetStringValue(), true, null, false);
            // FinishedCamera is the callback that ends the cinematic; the queue stays locked and
            // the HUD hidden until it and CompleteCamera have run.
            directingComponent.PlayEvent(FinishedCamera);
        }
    }

    private void QueueUnLock(string param)
    {
    }

    private void FinishedCamera()
    {
        UnityEngine.Object.Destroy(directingComponent.gameObject);
        heroObject.modelPrefab.SetLayer(orgLayer);
        // The layer is restored before the camera move, and the queue unlock waits for
        // UpdateTransform to call CompleteCamera.
        SingletonMonoBehaviour<MainCameraManager>.Instance.UpdateTransform(CompleteCamera, 1f);
    }

    private void CompleteCamera()
    {
        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false, 0);
        SingletonMonoBehaviour<HUDManager>.Instance.Show();
    }
    #endregion
}
