/*
 * While enabled, makes the parent unit look transparent. It does this by giving the unit a copy of
 * UnitManager's transparent material that keeps the unit's current main texture. It also swaps any
 * MaterialChanger's original material for a transparent copy, so that later material swaps stay
 * transparent. Disabling the component restores the materials and destroys the copies.
 */
using UnityEngine;


public class UnitHide : MonoBehaviour
{
    private SkinnedMeshRenderer skinnedMeshRenderer;
    private Material			material;
    private MaterialChanger     matChanger;
    private Material            matChangerOrg;
    private Material            matChangerMat;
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
        // Changes anything only when this object is a child of a UnitObject; otherwise HideOff has
        // nothing to restore.
        if (this.transform.parent != null)
        {
            unitObject = this.transform.parent.GetComponent<UnitObject>();
            if (unitObject != null)
            {
                Texture curtexture = unitObject.skinnedMeshRenderer.sharedMaterial.GetTexture("_MainTex");

                material = new Material(SingletonMonoBehaviour<UnitManager>.Instance.matUnitTransparent);
                material.SetTexture("_MainTex", curtexture);
                unitObject.skinnedMeshRenderer.sharedMaterial = material;

                matChanger = unitObject.GetComponentInChildren<MaterialChanger>();
                if (matChanger != null)
                {
                    // The original material is saved so HideOff can put it back.
                    matChangerOrg = matChanger.orgMatarial;
                    matChangerMat = new Material(SingletonMonoBehaviour<UnitManager>.Instance.matUnitTransparent);
                    matChangerMat.SetTexture("_MainTex", curtexture);
                    matChanger.orgMatarial = matChangerMat;
                }
            }
        }
    }

    void HideOff()
    {
        if (unitObject != null)
        {
            // Restores the unit's orgMaterial rather than the material that HideOn replaced.
            unitObject.skinnedMeshRenderer.material = unitObject.orgMaterial;
        }
        if (matChanger != null)
        {
            matChanger.orgMatarial = matChangerOrg;
        }
        matChanger = null;
        matChangerOrg = null;
        // The copies were created in HideOn and are destroyed once they are no longer assigned.
        if (material != null)
        {
            Destroy(material);
            material = null;
        }
        if (matChangerMat != null)
        {
            Destroy(matChangerMat);
            matChangerMat = null;
        }
    }

}
