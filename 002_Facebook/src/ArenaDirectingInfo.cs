/*
 * Holds plain data for arena staging: intro gives hero transforms plus timed animation, effect and
 * sound events, and result does the same with separate won and defeated actions and sounds. The
 * XmlSerialization import and the XmlIgnore attribute show the data is meant for XML, with the
 * live effect GameObject left out.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;

public class ArenaDirectingInfo {	
	public class TransformInfo {
		public Vector3 position { get; set; }
		public Vector3 rotation { get; set; }
		public Vector3 scale { get; set; }
	}
	public class HeroActionEvent {
		public int heroArrayIndex { get; set; }
		public float time { get; set; }
		public string animation { get; set; }
	}
	public class EffectEvent {
		/// <summary>
		/// Only the runtime instance is excluded, and bundle, path and effectName stay in the saved
		/// data.
		/// </summary>
		[XmlIgnore]
		public GameObject effectObject { get; set; }
		public string bundle { get; set; }
		public string path { get; set; }
		public string effectName { get; set; }
		public Vector3 position { get; set; }
		public float time { get; set; }
	}
	public class HeroSoundEvent {
		public int heroArrayIndex { get; set; }
		public float time { get; set; }
		public int soundIndex { get; set; }
	}
	
	public class Directing {
		/// <summary>
		/// Lists start empty rather than null, so callers can add to them or loop over them
		/// straight away.
		/// </summary>
		public List<TransformInfo> hero = new List<TransformInfo>();
		public List<HeroActionEvent> actions = new List<HeroActionEvent>();
		public List<EffectEvent> effects = new List<EffectEvent>();
		public List<HeroSoundEvent> heroSounds = new List<HeroSoundEvent>();
	}	
	
	public class Result {
		public List<TransformInfo> hero = new List<TransformInfo>();
		public List<HeroActionEvent> wonActions = new List<HeroActionEvent>();
		public List<HeroActionEvent> defeatedActions = new List<HeroActionEvent>();
		public List<EffectEvent> effects = new List<EffectEvent>();
		public List<HeroSoundEvent> wonHeroSounds = new List<HeroSoundEvent>();
		public List<HeroSoundEvent> defeatedHeroSounds = new List<HeroSoundEvent>();
	}

	public Directing intro = new Directing();
	public Result result = new Result();
}
