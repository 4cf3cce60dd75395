/*
 * On initialize, registers itself as the static instance, applies a uniform 3.8 scale and moves to
 * local x of -380.
 */
using UnityEngine;

public class BigCardObjectForTool : MonoBehaviour
{
    public static BigCardObjectForTool bigCardObject;
    float DEFAULT_SCALE = 3.8f;
    float curScale;

    public CardCameraController cameraController;

    public void initialize()
    {
        bigCardObject = this;
        curScale = DEFAULT_SCALE;
        transform.localScale = new Vector3(curScale, curScale, curScale);
        transform.localPosition = new Vector3(-380f, 0, 0);
    }
}
