/*
 * Builds a unit or hero model from an external bundle, scales it evenly, attaches every animation
 * clip it can find and makes a looping default clip; returns null when the prefab cannot be
 * loaded.
 */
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
		GameObject prefab = ResourceLoader.Load<GameObject>(unitData.unitBundle, unitData.unitPath, unitData.modelName, ResourceLoader.eResourceLocation.External);
		if (prefab != null)
		{
			GameObject model = UnityEngine.Object.Instantiate<GameObject>(prefab);
			model.transform.localScale = new Vector3(unitData.scale, unitData.scale, unitData.scale);
			Animation modelAnimation = model.GetComponent<Animation>();
			// Clip files are named after the model name up to its last underscore, e.g. "orc_02"
			// gives "orc" and files like "orc@<clip>.anim"; a name with no underscore makes
			// Substring throw.
			string modelNamePrefix = unitData.modelName.Substring(0, unitData.modelName.LastIndexOf('_'));
			string unitPath = unitData.unitPath;
			string animationPath = string.Format("{0}/{1}", unitPath, "Animation");
			string[] clipNames = null;
			ModelHelper.eAniType aniType = ani;
			if (aniType != ModelHelper.eAniType.Ani_Unit)
			{
				if (aniType == ModelHelper.eAniType.Ani_Hero)
				{
					clipNames = ExEnum.GetStringValues(typeof(eHeroAnimation));
				}
			}
			else
			{
				clipNames = ExEnum.GetStringValues(typeof(eUnitAnimation));
			}
			for (int i = 0; i < clipNames.Length; i++)
			{
				AnimationClip animationClip = ResourceLoader.Load<AnimationClip>(unitData.unitBundle, animationPath, string.Format("{0}@{1}.anim", modelNamePrefix, clipNames[i]), ResourceLoader.eResourceLocation.External);
				// Clips missing from the bundle are skipped, so a model can end up with only some
				// of the listed clips.
				if (animationClip != null)
				{
					modelAnimation.AddClip(animationClip, clipNames[i]);
				}
			}
			string key = string.Empty;
			aniType = ani;
			if (aniType != ModelHelper.eAniType.Ani_Unit)
			{
				if (aniType == ModelHelper.eAniType.Ani_Hero)
				{
					key = ExEnum.GetStringValue(eHeroAnimation.Ani_03_01);
				}
			}
			else
			{
				key = ExEnum.GetStringValue(eUnitAnimation.Idle);
			}
			// The default clip is only set if it was actually loaded above; otherwise the model
			// keeps the prefab's clip.
			if (modelAnimation[key] != null)
			{
				modelAnimation[key].wrapMode = WrapMode.Loop;
				modelAnimation.clip = modelAnimation[key].clip;
			}
			return model;
		}
		return null;
	}
}
