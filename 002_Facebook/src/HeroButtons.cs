/*
 * Shows the lobby hero in slot 0 of LobbyHeroController, under the "Pivot_Hero" child. Initialize
 * must run first: it finds the pivot and hides the object. Load builds the hero from the
 * configured job and skin. Activation shows the object and plays the default animation.
 */
using UnityEngine;

public class HeroButtons : MonoBehaviour
{

    GameObject pivot;

    public void Initialize()
    {
        pivot = ExObject.FindChild(gameObject, "Pivot_Hero");
        ExObject.SetActive(gameObject, false);
    }

    public void Load()
    {
        int jobIndex = Configure.developConfigure.lobbyEnv.heroJob;
        int skinIndex = Configure.developConfigure.lobbyEnv.heroSkin;

        // A configured value of 0 is treated as 1, for the job and for the skin.
        if (jobIndex == 0)
            jobIndex = 1;
        if (skinIndex == 0)
            skinIndex = 1;

        string heroIndex = StaticVariable.HeroIndex(jobIndex, skinIndex);
        SingletonMonoBehaviour<LobbyHeroController>.Instance.LoadHero(0, heroIndex, pivot.transform);
    }

    public void Activation()
    {
        ExObject.SetActive(gameObject, true);
        SingletonMonoBehaviour<LobbyHeroController>.Instance.PlayDefaultAnimation(0);
    }

    public void DeActivation()
    {
        ExObject.SetActive(gameObject, false);
    }

    public void PlayAnimation(string name)
    {
        SingletonMonoBehaviour<LobbyHeroController>.Instance.PlayAnimation(name, 0);
    }
}
