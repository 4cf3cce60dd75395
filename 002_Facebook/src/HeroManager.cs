/*
 * Keeps one HeroObject per camp and builds each hero's model, layers and portrait camera.
 * CreateHero adds a HeroObject to the camp's face panel and calls LoadModel. LoadModel loads the
 * model from the hero table, places it under the camp's Hero pivot from CharacterManager and
 * starts the idle loop. It also wires a decoration camera into a RenderTexture shown on the camp's
 * face RawImage. Textures are tracked per camp, so a reload or DeInitialize destroys the old one.
 * CharacterManager.Initialize must run first, since LoadModel reads its pivots.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HeroManager : SingletonMonoBehaviour<HeroManager>
{
	public	Dictionary<eCamp, HeroObject>	heros;
	public bool availableHeroAbility = false;
	/// <summary>
	/// Holds one render texture per camp, replaced on each LoadModel that finds a camera and
	/// destroyed on release.
	/// </summary>
	private Dictionary<eCamp, RenderTexture> renderTextures = new Dictionary<eCamp, RenderTexture>();

	/// <summary>
	/// Destroys the camp's texture if one exists and drops the key; a camp with no entry is left as
	/// is.
	/// </summary>
	private void ReleaseRenderTexture( eCamp camp )
	{
		RenderTexture oldTexture;
		if( renderTextures.TryGetValue( camp, out oldTexture ) && oldTexture != null )
		{
			UnityEngine.Object.Destroy( oldTexture );
		}
		renderTextures.Remove( camp );
	}
	
	public void BindComponent()
	{
		
	}
	
	public void ReleaseComponent()
	{
		
	}
	
	public void Initialize()
	{
		heros = new Dictionary<eCamp, HeroObject>();
	}
	
	public void DeInitialize()
	{
		// Destroys each hero's two models, its render texture and the hero itself before the map
		// is cleared. Afterwards heros is null, so Initialize must run again before any lookup.
		foreach( KeyValuePair< eCamp, HeroObject > keyValuePair in heros )
		{
			GameObject.Destroy( keyValuePair.Value.modelPrefab );
			GameObject.Destroy( keyValuePair.Value.model );
			ReleaseRenderTexture( keyValuePair.Key );
			keyValuePair.Value.Destroy();
		}
		
		heros.Clear();	
		heros	= null;
	}

	/// <summary>
	/// Resets the gauge and ability count for camp indices 0 and 1. Both heroes must exist, since
	/// GetHero returns null for a missing camp.
	/// </summary>
	public void HeroInit()
	{
		for( int k = 0; k < 2; k++ )
		{
			HeroObject hero = GetHero( k );
			hero.SetAbilityGauge( 0 );
			hero.abilityCount	= 0;
		}
	}	
	
	/// <summary>
	/// Swaps the model of an existing hero in place. The old objects are destroyed and LoadModel
	/// reuses the same HeroObject and guid, so the camp's map entry is unchanged.
	/// </summary>
	public HeroObject ChangeModel( eCamp camp, int job, int skin, int hp, string userName )
	{
		
		GameObject.Destroy( heros[camp].modelPrefab );
		GameObject.Destroy( heros[camp].model );
		
		LoadModel(heros[camp], job, skin, heros[camp].guid, camp, hp, userName);
		
		return heros[camp];
	}
	
	/// <summary>
	/// Wraps the created model in a new empty container named after it, with Unity's "(Clone)"
	/// suffix stripped, and the model keeps its world pose under it. Returns null, with modelPrefab
	/// also null, when creation fails.
	/// </summary>
	public static GameObject CreateHeroModel( string heroIndex, out GameObject modelPrefab )
	{
		modelPrefab = ModelHelper.CreateModel(ModelHelper.eAniType.Ani_Hero, Singleton<TableManager>.Instance.heroTable[heroIndex]);
		if (modelPrefab != null)
		{
			GameObject containerGameObject = new GameObject(modelPrefab.name.Replace("(Clone)", string.Empty));
			modelPrefab.transform.SetParent(containerGameObject.transform, true);

			return containerGameObject;
		}
		return null;
	}
	
	public static GameObject CreateHeroModel( string heroIndex )
	{
		return ModelHelper.CreateModel(ModelHelper.eAniType.Ani_Hero, Singleton<TableManager>.Instance.heroTable[heroIndex]);
	}
	
	public void LoadModel(HeroObject heroObject, int job, int skin, string guid, eCamp camp, int hp, string userName)
	{
		// The key built from job and skin indexes both heroTable and heroInfo below.
		string heroIndex	= StaticVariable.HeroIndex( job, skin );
		
		GameObject	modelPrefab;
		// The hero sits under the Hero child of the camp's ground-line pivot.
		GameObject pivot		= ExObject.FindChild( SingletonMonoBehaviour<CharacterManager>.Instance.GetUserCampPivot( camp, (int)eLine.Ground ), "Hero", false );
		GameObject dummyObject	= ExObject.FindChild( pivot, "HeroDummy", false );

		GameObject filePivot	= CreateHeroModel( heroIndex, out modelPrefab );
		
		heroObject.Initialize( Singleton<TableManager>.Instance.heroTable[heroIndex], filePivot, camp, guid, modelPrefab, dummyObject, hp, userName);
		heroObject.job			= job;
		heroObject.skin			= skin;
		heroObject.heroInfo		= Singleton<TableManager>.Instance.heroInfo[heroIndex];

		filePivot.transform.SetParent( pivot.transform, false );	// 부모를 붙인후 위치를 조정한다
		filePivot.transform.localPosition	= new Vector3( 30.0f, 0.0f, 0.0f );
		filePivot.transform.localScale		= new Vector3( 2.0f, 2.0f, 2.0f );
		
		// Adds the per-hero inGameY from heroInfo to the model's height inside its container; for
		// example, an inGameY of 0.5 lifts it by half a unit.
		modelPrefab.transform.localPosition	+= new Vector3( 0, Singleton<TableManager>.Instance.heroInfo[heroIndex].inGameY, 0 );
		
		string aniEventName	= ExEnum.GetStringValue( eHeroAnimation.Ani_00_01 );
		// Makes the idle clip the default and sets it to loop before playing.
		heroObject.animationComponent.clip				= heroObject.animationComponent[aniEventName].clip;
		heroObject.animationComponent[aniEventName].wrapMode		= WrapMode.Loop;
		heroObject.animationComponent.Play( aniEventName );
		
		int layer	= 0;
		
		int cullingMask;

		// Camp1's portrait camera renders its hero layer plus the unit layer, while Camp2's
		// renders only its own hero layer. For layers 8 and 9, the Camp1 mask would be 256 | 512 =
		// 768.
		if( camp == eCamp.Camp1 )
		{
			layer		= LayerMask.NameToLayer( "Layer_Hero_1" );
			cullingMask	= 1 << layer |
						  1 << LayerMask.NameToLayer( "Layer_Unit" );

		}
		else
		{
			layer		= LayerMask.NameToLayer( "Layer_Hero_2" );
			cullingMask	= 1 << layer;
		}
		
		ExObject.SetLayer( filePivot, layer );

		// The same decoration prefab is loaded for every hero and moved onto the hero's layer, so
		// its camera and light take it in.
		GameObject prefab = ResourceLoader.Load<GameObject>("Hero_0001", "Hero_0001", "Hero_Decoration.prefab", ResourceLoader.eResourceLocation.External);
		GameObject decorationObject	= UnityEngine.Object.Instantiate( prefab ) as GameObject;
		ExObject.SetLayer( decorationObject, layer );

		decorationObject.transform.SetParent( filePivot.transform, false );
		Camera cameraObject	= decorationObject.GetComponentInChildren<Camera>();
		Light lightObject	= decorationObject.GetComponentInChildren<Light>();
		
		if( cameraObject != null )
		{
			cameraObject.cullingMask	= cullingMask;
			// The light affects only this hero's layer. Nothing below runs when the decoration has
			// no camera.
			lightObject.cullingMask		= 1 << layer;
			
			// The camp's previous texture is destroyed before a new 512x512 one with a 24-bit
			// depth buffer takes its place, so repeated loads through ChangeModel do not pile up
			// textures.
			ReleaseRenderTexture( camp );
			RenderTexture renderTexture			= new RenderTexture( 512, 512, 24 );
			renderTextures[camp]					= renderTexture;
			cameraObject.targetTexture				= renderTexture;

			GameObject canvas		= SingletonMonoBehaviour<ArenaUIMain>.Instance.GetCanvas();
			// Camp index n selects the panel UI_Arena_Face_n on the arena canvas, whose RawImage
			// then shows the texture.
			string sBinXX		= String.Format("UI_Arena/UI_Arena_Face_{0}/CharacterView/Panel_Character_Mask/RawImage", (int)camp);
			Transform transBinXX	= canvas.transform.Find(sBinXX);
			GameObject objectFaceMask	= transBinXX.gameObject;
			UnityEngine.UI.RawImage faceMaskRawImage	= objectFaceMask.GetComponent<UnityEngine.UI.RawImage>();
			faceMaskRawImage.texture = renderTexture;
		}
	}
		
	/// <summary>
	/// The HeroObject is added as a component on the camp's face panel. Dictionary.Add throws if
	/// the camp already has a hero, so use ChangeModel to replace one.
	/// </summary>
	public HeroObject CreateHero( int job, int skin, string guid, eCamp userCamp, int hp, string userName)
	{
		GameObject parentGameObject = ExObject.FindChild( SingletonMonoBehaviour<ArenaUIMain>.Instance.GetCanvas(), String.Format( "UI_Arena_Face_{0}", (int)userCamp ), false );
		HeroObject heroObject	= parentGameObject.AddComponent< HeroObject >();
		
		heroObject.BindComponent();
		LoadModel( heroObject, job, skin, guid, userCamp, hp, userName);

		heros.Add( userCamp, heroObject );
		
		return heroObject;
	}
	
	/// <summary>
	/// Returns null rather than throwing for a camp with no hero.
	/// </summary>
	public HeroObject GetHero( eCamp userCamp )
	{
		if( heros.ContainsKey( userCamp ) )
			return heros[userCamp];
		
		return null;
	}
	
	/// <summary>
	/// Casts the index straight to eCamp with no range check.
	/// </summary>
	public HeroObject GetHero( int campIndex )
	{
		return GetHero( (eCamp)campIndex );	
	}
	
	private void TestHeroButton( string buttonName )
	{
		heros[eCamp.Camp1].PlayAnimation( buttonName, true, null, false );	
	}	
}
