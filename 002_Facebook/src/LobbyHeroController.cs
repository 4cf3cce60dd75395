/*
 * Keeps the lobby hero models in a dictionary keyed by slot index. Each entry holds the model, its
 * Animation, its last parent and its running animation coroutine. LoadHero creates or reuses an
 * entry and rebuilds the model only when the hero id changes. It then reparents the model through
 * SetParent, which places it at the table's lobbyY height and restarts the default clip.
 * PlayAnimation runs one coroutine per slot that crossfades to a named clip, falls back to the
 * default clip and then calls the callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LobbyHeroController : SingletonMonoBehaviour<LobbyHeroController>
{
	public class HeroInfo
	{
		public string curHeroIndex;
		public GameObject heroGameObject;
		public Animation animationComponent;
		public Transform lastParent;
		public Coroutine coAni;
	}
	Dictionary<object, HeroInfo> heros = new Dictionary<object, HeroInfo>();

	public void Initialize()
	{
	}

	public void DeInitialize()
	{
	}

	public HeroInfo GetHero(int index)
	{
		if (heros.ContainsKey (index))
		{
			return heros [index];
		}

		return null;
	}

	public HeroInfo LoadHero( int index, string heroIndex, Transform t = null)
	{
		if (heros.ContainsKey(index) == false)
		{
			heros.Add(index, new HeroInfo());
		}

		// A new entry starts with a null id, so the first load of a slot builds the model; loading
		// the same id again only resets the rotation.
		if( heros[index].curHeroIndex != heroIndex )
		{
			Transform lastTr = null;

			// 기존 주인공 정보 있다면 제거
			if( heros[index].heroGameObject != null )
			{
				// The old parent is read before Destroy so the replacement model lands in the same
				// place.
				lastTr = heros[index].heroGameObject.transform.parent;
				Destroy(heros[index].heroGameObject);
			}

			// 새로 생성
			heros[index].curHeroIndex = heroIndex;
			heros[index].heroGameObject = HeroManager.CreateHeroModel(heroIndex);
			if( heros[index].heroGameObject != null )
			{
				var skinnedMeshRenderer = heros[index].heroGameObject.GetComponentInChildren<SkinnedMeshRenderer>();
				skinnedMeshRenderer.material.shader = Shader.Find("Standard");

				heros[index].animationComponent = heros[index].heroGameObject.GetComponent<Animation>();

				PlayDefaultAnimation(index);

				// 페어런트 설정도 바꾼다.

				// 셋팅하는 객체 지정 없다면
				if (t == null)
				{
					// 이전 위치가 null 이라면 저장된 위치를.
					if( lastTr == null )
					{
						// With no earlier model and no target, this uses the stored lastParent,
						// which is null for a new entry.
						SetParent(heros[index].lastParent, index);
					}
					// 이전 위치 그대로 적용.
					else
					{
						SetParent(lastTr, index);
					}

				}
				else
				{
					SetParent(t, index);
				}

				heros[index].lastParent = heros[index].heroGameObject.transform.parent;
			}
		}

		if( heros[index].heroGameObject != null )
			heros[index].heroGameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0f, 0f));

		return heros[index];
	}

	public void RemoveHero(int index = 0)
	{
		if (heros.ContainsKey(index))
		{
			// The coroutine indexes this slot, so it must stop before the entry is removed.
			if( heros[index].coAni != null )
				StopCoroutine(heros[index].coAni);

			Destroy(heros[index].heroGameObject);

			heros.Remove(index);
		}
	}

	public void SetParent(Transform t, int index = 0)
	{
		if (heros.ContainsKey(index) && heros[index].heroGameObject != null)
		{
			heros[index].heroGameObject.transform.SetParent(t, false);
			// The height comes from the hero table row for the current hero id.
			heros[index].heroGameObject.transform.localPosition = new Vector3(0.0f, Singleton<TableManager>.Instance.heroInfo[heros[index].curHeroIndex].lobbyY, 0.0f);
			heros[index].heroGameObject.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
			heros[index].lastParent = t;

			PlayDefaultAnimation(index);
		}
	}

	public void PlayAnimation( string name, int index = 0, System.Action animationComplete = null )
	{
		if (heros.ContainsKey(index))
		{
			if (heros[index].animationComponent == null)
				return;

			if( heros[index].coAni != null )
				StopCoroutine(heros [index].coAni);			
			
			heros[index].coAni = StartCoroutine( NextAnimation( name, index, animationComplete ) );			
		}
	}

	public void PlayDefaultAnimation(int index = 0)
	{
		if (heros.ContainsKey(index))
		{
			if (heros[index].animationComponent == null)
				return;

			// While a clip is playing, the default clip blends in over 0.3s; otherwise it starts
			// at once.
			if( heros[index].animationComponent.isPlaying )
				heros[index].animationComponent.CrossFade(heros[index].animationComponent.clip.name, 0.3f);
			else
				heros[index].animationComponent.Play(heros[index].animationComponent.clip.name);
		}
	}

	public void StopAnimation(int index = 0)
	{
		if (heros.ContainsKey(index))
		{
			if (heros[index].animationComponent == null)
				return;
			heros[index].animationComponent.Stop();
		}
	}

	IEnumerator NextAnimation( string aniName, int index = 0, System.Action animationComplete = null )
	{
		heros[index].animationComponent.CrossFade(aniName, 0.3f);
		// This returns 0.3s before the clip ends so the crossfade overlaps its tail; for example,
		// a 2.0s clip waits 1.7s.
		yield return new WaitForSeconds( heros[index].animationComponent[aniName].length - 0.3f );
		PlayDefaultAnimation(index);

		// Clearing the field here means a PlayAnimation call during the 0.4s wait does not stop
		// this coroutine, so the callback still runs.
		heros[index].coAni = null;

		yield return new WaitForSeconds( 0.4f );

		if (animationComplete != null)
			animationComplete();
	}
}
