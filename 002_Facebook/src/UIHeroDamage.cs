/*
 * Shows a hero damage number and replays its child tweens each time a value is set; Init must run
 * first.
 */
using UnityEngine;
using UnityEngine.UI;
using uTools;

public class UIHeroDamage : MonoBehaviour
{
    TextBinder textDamage;
    Tweener[] mTweeners;

    public void Init()
    {
        textDamage = TextBinder.FindObjectByName(gameObject, "Text_Damage", false);
        mTweeners = gameObject.GetComponentsInChildren<Tweener>();
    }

    public void SetDamage(int damage)
    {
        textDamage.text = damage.ToString();

        if (mTweeners != null)
        {
            foreach (Tweener tw in mTweeners)
            {
                // Rewinding before Play restarts an animation that is still running.
                tw.ResetToBeginning();
                tw.Play(true);
            }
        }
    }
}
