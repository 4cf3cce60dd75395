/*
 * Sets up one weapon trail. Init takes the WeaponTrail on the same object and builds a separate
 * mesh object with a shadowless renderer and an additive material from trailTexture. It registers
 * with WeaponTrailManager together with the nearest parent Animation, and aims the trail at the
 * "PointStart" child. OnDestroy unregisters and destroys the mesh only if Init created it.
 */
using UnityEngine;

public class WeaponTrailUtil : MonoBehaviour
{

    private GameObject meshObject;

    public Texture trailTexture;
    public WeaponTrail weaponTrail;
    public float desiredTime;

    public void Init()
    {
        weaponTrail = GetComponent<WeaponTrail>();

        meshObject = new GameObject("TrailMeshObject");

        MeshFilter meshFilter = meshObject.AddComponent<MeshFilter>();
        weaponTrail.mesh = meshFilter.mesh;
        weaponTrail.meshRenderer = meshObject.AddComponent<MeshRenderer>();
        weaponTrail.meshRenderer.receiveShadows = false;
        weaponTrail.meshRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;

        
        Animation animation = gameObject.GetComponentInParent<Animation>();

        // WeaponTrailManager.CreateWeaponTrailManager must have run first, because the static
        // field is used here.
        WeaponTrailManager.weaponTrailManager.Add(animation, this, meshObject);
        
    
        Material mat = new Material(Shader.Find("Particles/Additive"));
        mat.SetTexture("_MainTex", trailTexture);
        weaponTrail.trailMaterial = mat;
        weaponTrail.meshRenderer.material = mat;

        weaponTrail.targetTransform = ExObject.FindChild(gameObject, "PointStart").transform;
    }

    private void OnDestroy()
    {
        if (meshObject != null)
        {
            WeaponTrailManager.weaponTrailManager.Remove(this);
            GameObject.Destroy(meshObject);
        }
    }
}
