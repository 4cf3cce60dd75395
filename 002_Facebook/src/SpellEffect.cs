using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 이펙트를 수행하기 위한 정보를 가지고 있는 클래스
/// 따로 관련 설정을 하는 이유는 카드의 스펠효과 순서에 따라 수행하기 위해서이다.
/// </summary>
public class SpellEffect
{	
	[XmlElement("EffectProjectile", typeof(EffectProjectile))]
    [XmlElement("EffectNormal", typeof(EffectNormal))]
    [XmlElement("EffectSound", typeof(EffectSound))]
	public List<EffectBase> spellEffects = new List<EffectBase> ();

	// 0.이펙트
	public class EffectBase
	{	
		public string cardIndex { get; set; }
		public int spellOrder { get; set; }		
			
		public string bundle { get; set; }
		public string path { get; set; }
		public string effectName { get; set; }		
		
		// 데미지 이펙트 이름
		public string damageName { get; set; }
		
		/// <summary>
		/// 데미지가 표시되는 시간이다. spellEffectTuple.ApplyTime
		/// Projectile의 경우 이 delayTime 이후에 업데이트 맞춰 스펠 이펙트가 삭제되기 때문에 Projectile般 적용되는
		/// duration 정보는 자동으로 셋팅됨
		/// </summary>
		public float delayTime { get; set; }

		public List<SoundInfo> sounds = new List<SoundInfo>();

		public class SoundInfo
		{
			public float soundDelayTime { get; set; } // 스펠 이펙트가 표현되고 난 후 사운드를 재생하는 시간

			public string soundName { get; set; } // 스펠 사운드 이름
		}	
	}

	public class EffectProjectile : EffectBase
	{		
		public float speed { get; set; }
		public float height { get; set; }				
	}

	/// <summary>
	/// EffectTuple의 각 데이터들은 EffectManager.SpellEffect 에서 사용하는 객체에 대한 정보임
	/// </summary>
	public class EffectNormal : EffectBase
	{	
		public eSpellEffectTarget target { get; set; }
		public Vector3 offset { get; set; }
		public float duration { get; set; }
		public float applyTime { get; set; }
	}

	/// <summary>
	/// 소리만 재생하는 경우 EffectBase 를 상속 받음
	/// </summary>
	public class EffectSound : EffectBase
	{
	}
}
