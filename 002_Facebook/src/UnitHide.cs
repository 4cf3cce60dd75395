using UnityEngine;


public class UnitHide : MonoBehaviour
{
    private SkinnedMeshRenderer skinnedMeshRenderer;
    private Material			material;
    private UnitObject          unitObject = null;
    public	Color               transparentColor;

	void	OnEnable()
    {
		HideOn();
	}

	void	OnDisable()
	{
		HideOff();
    }

    void HideOn()
    {
        if (this.transform.parent != null)
        {
            unitObject = this.transform.parent.GetComponent<UnitObject>();
            if (unitObject != null)
            {
                Texture curtexture = unitObject.skinnedMeshRenderer.material.GetTexture("_MainTex");

                unitObject.skinnedMeshRenderer.material = new Material(SingletonMonoBehaviour<UnitManager>.Instance.matUnitTransparent);
                unitObject.skinnedMeshRenderer.material.SetTexture("_MainTex", curtexture);

                MaterialChanger matChanger = unitObject.GetComponentInChildren<MaterialChanger>();
                if (matChanger != null)
                {
                    matChanger.orgMatarial = new Material(SingletonMonoBehaviour<UnitManager>.Instance.matUnitTransparent);
                    matChanger.orgMatarial.SetTexture("_MainTex", curtexture);
                }
            }
        }
    }

    void HideOff()
    {
        if (unitObject != null)
        {
            unitObject.skinnedMeshRenderer.material = unitObject.orgMaterial;
        }
    }

}
