using System;
using UnityEngine;

public class ModelHelper
{
	public enum eAniType
	{
		Ani_Unit,
		Ani_Hero
	}

	public static GameObject CreateModel(ModelHelper.eAniType ani, UnitTable.UnitTuple unitData)
	{
		GameObject gameObject = null;
		gameObject = ResourceLoader.Load<GameObject>(unitData.unitBundle, unitData.unitPath, unitData.modelName, ResourceLoader.eResourceLocation.External);
		if (gameObject != null)
		{
			GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(gameObject);
			gameObject2.transform.localScale = new Vector3(unitData.scale, unitData.scale, unitData.scale);
			Animation component = gameObject2.GetComponent<Animation>();
			string text = unitData.modelName.Substring(0, unitData.modelName.LastIndexOf('_'));
			string unitPath = unitData.unitPath;
			string text2 = string.Format("{0}/{1}", unitPath, "Animation");
			string[] array = null;
			ModelHelper.eAniType eAniType = ani;
			if (eAniType != ModelHelper.eAniType.Ani_Unit)
			{
				if (eAniType == ModelHelper.eAniType.Ani_Hero)
				{
					array = ExEnum.GetStringValues(typeof(eHeroAnimation));
				}
			}
			else
			{
				array = ExEnum.GetStringValues(typeof(eUnitAnimation));
			}
			for (int i = 0; i < array.Length; i++)
			{
				AnimationClip animationClip = null;
				animationClip = ResourceLoader.Load<AnimationClip>(unitData.unitBundle, text2, string.Format("{0}@{1}.anim", text, array[i]), ResourceLoader.eResourceLocation.External);
				if (animationClip != null)
				{
					component.AddClip(animationClip, array[i]);
				}
			}
			string key = string.Empty;
			eAniType = ani;
			if (eAniType != ModelHelper.eAniType.Ani_Unit)
			{
				if (eAniType == ModelHelper.eAniType.Ani_Hero)
				{
					key = ExEnum.GetStringValue(eHeroAnimation.Ani_03_01);
				}
			}
			else
			{
				key = ExEnum.GetStringValue(eUnitAnimation.Idle);
			}
			if (component[key] != null)
			{
				component[key].wrapMode = WrapMode.Loop;
				component.clip = component[key].clip;
			}
			return gameObject2;
		}
		return null;
	}
}
