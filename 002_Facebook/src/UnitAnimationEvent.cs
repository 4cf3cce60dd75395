/*
 * Holds a unit's effect and animation event data as plain lists that start empty, plus the viewing
 * and camera values kept in UnitBigCardInfo.
 */
using System.Collections.Generic;
using UnityEngine;
public class UnitAnimationEvent
{
	public List<DefaultEffect>	defaultEffect	= new List<DefaultEffect>();
	public List<AnimationEffect> animationEffect = new List<AnimationEffect>();
	public List<UnitEvent>		unitEvent		= new List<UnitEvent>();
	public UnitBigCardInfo      unitBigCardInfo = new UnitBigCardInfo();
	
	public class DefaultEffect
	{
		public int				type
		{
			get;
			set;
		}
		
		public string			bundle
		{
			get;
			set;
		}
		
		public string			path
		{
			get;
			set;
		}
		
		public string			name
		{
			get;
			set;
		}
		
		public int				pivot
		{
			get;
			set;
		}
	}
	
	public class AnimationEffect
	{
		public string			bundle
		{
			get;
			set;
		}
		
		public string			path
		{
			get;
			set;
		}
		
		public string			name
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Each entry pairs an animation type and a time with a function name and float, int and string
	/// arguments.
	/// </summary>
	public class UnitEvent
	{
		public int				animationType
		{
			get;
			set;
		}

		public string			functionName
		{
			get;
			set;
		}
		
		public float			eventTime
		{
			get;
			set;
		}
		
		public float			floatParameter
		{
			get;
			set;
		}
		
		
		public int				intParameter
		{
			get;
			set;
		}
		
		public string			stringParameter
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Uses plain fields rather than the auto-properties of the other nested classes; every value
	/// starts at zero, and cameraPos starts at the zero vector.
	/// </summary>
	public class UnitBigCardInfo
	{
		public int ver;
		public float scaleForDistance;
		public float viewDistance;
        public float viewCenterX;
        public float viewCenterY;
        public float viewAngleX;
        public float viewAngleY;
		public Vector3 cameraPos;
	}
}
