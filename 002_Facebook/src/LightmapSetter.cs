/*
 * Restores a stored snapshot of baked lighting whenever the component is enabled, including in the
 * editor. Apply rebuilds the scene's lightmap array from the textures list in order and sets the
 * lightmap mode. It then pushes each descendant LightmapInfo's index and scale/offset to its
 * Renderer. If an object named "Directional Light" exists, it also restores that light's transform
 * and settings and the ambient render settings.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[ExecuteInEditMode]
public class LightmapSetter : MonoBehaviour
{
	[System.Serializable]
	public class TextureInfo{
		[System.Serializable]
		public class AssetInfo{
			[SerializeField]
			public string name;
			[SerializeField]
			public Texture2D texture;			
		}
		[SerializeField]
		public AssetInfo lightmapDir = new AssetInfo();
		public AssetInfo lightmapColor = new AssetInfo();
	}

	/// <summary>
	/// List position is the lightmap index: entry 0 becomes lightmap 0, which
	/// LightmapInfo.lightmapIndex 0 refers to.
	/// </summary>
	public List<TextureInfo> textures = new List<TextureInfo>();

	[System.Serializable]
	public class LightInfo{
		[SerializeField]
		public Vector3 lightPosition;
		[SerializeField]
		public Quaternion lightRotation;
		[SerializeField]
		public LightType lightType;
		[SerializeField]
		public float lightRange;
		[SerializeField]
		public float lightSpotAngle;
		[SerializeField]
		public Color lightColor;
		[SerializeField]
		public float intensity;
		[SerializeField]
		public float bounceIntensity;
	}

	[SerializeField]
	public LightInfo lightInfo = new LightInfo();
	
	public string dataPath;
	
	public Color ambientEquatorColor;
	public Color ambientGroundColor;
	public float ambientIntensity;
	public Color ambientLight;
	public Color ambientSkyColor;
	public UnityEngine.Rendering.AmbientMode ambientMode;

	public LightmapsMode lightmaspMode;

	public void Apply ()
	{
		// An empty list leaves every scene lighting setting untouched.
		if (textures.Count == 0)
			return;

		var lightmaps = new List<LightmapData>();
		for (int i = 0; i < textures.Count; i++)
		{
			var lightmap = new LightmapData();
			lightmap.lightmapColor = textures[i].lightmapColor.texture;
			lightmap.lightmapDir =  textures[i].lightmapDir.texture;
			lightmaps.Add(lightmap);
		}
		// Replaces the whole lightmap array, so lightmaps from before are dropped.
		LightmapSettings.lightmaps = lightmaps.ToArray();

		LightmapSettings.lightmapsMode = lightmaspMode;
		
		// Includes this object and only active descendants.
		var infos = gameObject.GetComponentsInChildren<LightmapInfo>();
		foreach (var info in infos)
		{
			// Every object carrying LightmapInfo is expected to also carry a Renderer.
			var renderer = info.gameObject.GetComponent<Renderer>();
			renderer.lightmapIndex = info.lightmapIndex;
			renderer.lightmapScaleOffset = info.lightmapScaleOffset;
		}

		// The light is found by name across the whole scene; the first match is used.
		var dirLightObj =  GameObject.Find("Directional Light");
		if(dirLightObj != null) {
			var dirLight = dirLightObj.GetComponent<Light>();
			dirLight.transform.position = lightInfo.lightPosition;
			dirLight.transform.rotation = lightInfo.lightRotation;
			dirLight.type = lightInfo.lightType;
			dirLight.range = lightInfo.lightRange;
			dirLight.spotAngle = lightInfo.lightSpotAngle;
			dirLight.color = lightInfo.lightColor;
			dirLight.intensity = lightInfo.intensity;
			dirLight.bounceIntensity = lightInfo.bounceIntensity;
			// Ambient settings sit inside the light branch, so they are restored only when that
			// light exists.
			RenderSettings.ambientMode = ambientMode;
			RenderSettings.ambientEquatorColor = ambientEquatorColor;
			RenderSettings.ambientGroundColor = ambientGroundColor;
			RenderSettings.ambientIntensity = ambientIntensity;
			RenderSettings.ambientLight = ambientLight;
			RenderSettings.ambientSkyColor = ambientSkyColor;
		}
	}

	void OnEnable ()
	{
		// With ExecuteInEditMode, this also runs in the editor whenever the component is enabled.
		Apply ();
	}
}
