// Stand-in for the weapon-trail script: WeaponTrail keeps the sections of a blade's trail. Each
// Itterate records the blade at that moment (from this object to targetTransform) with its time;
// UpdateTrail eases time (the trail's length in seconds) toward desiredTime and drops the sections
// older than that. The mesh, renderer and material are only held; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class WeaponTrail : MonoBehaviour
{
	struct Section
	{
		public Vector3 point;
		public Vector3 upDir;
		public float time;
	}

	public MeshRenderer meshRenderer;
	public Mesh mesh;
	public Material trailMaterial;
	public Transform targetTransform;
	public float time = 0.5f;
	public float desiredTime = 0.5f;

	readonly List<Section> sections = new List<Section>();

	public void Itterate(float itterateTime)
	{
		Section section = new Section();
		section.point = transform.position;
		section.upDir = targetTransform != null ? targetTransform.position - transform.position : Vector3.zero;
		section.time = itterateTime;
		sections.Add(section);
	}

	public void UpdateTrail(float currentTime, float deltaTime)
	{
		time = Mathf.MoveTowards(time, desiredTime, deltaTime);
		sections.RemoveAll(section => currentTime - section.time > time);
	}
}
