/*
 * Holds hero rows read from a spreadsheet. HeroInfo carries per-hero display and placement data
 * tagged with a heroIndex, and HeroSkinList ties a job and skin pair to a heroIndex.
 */
using System.Collections.Generic;

public class HeroInfo
{
	public List< HeroTuple >	heros	= new List< HeroTuple >();	// 엑셀 시트에서 순차적으로 읽은 값

	public class HeroTuple
	{
		public string			heroIndex
		{
			get;
			set;
		}
		
		public int				job
		{
			get;
			set;
		}
		
		public float			lobbyY
		{
			get;
			set;
		}
		
		/// <summary>
		/// Vertical offset that HeroManager.LoadModel adds to the in-game model's local height.
		/// </summary>
		public float			inGameY
		{
			get;
			set;
		}
		
		public string			abilityName
		{
			get;
			set;
		}
		
		public string			portraitBundle
		{
			get;
			set;
		}
		
		public string			portraitPath
		{
			get;
			set;
		}
		
		public string			portraitName
		{
			get;
			set;
		}
		
		public string			skinName
		{
			get;
			set;
		}
	}	
}

public class HeroSkinList
{
	public List< HeroTuple >	list	= new List< HeroTuple >();	// 엑셀 시트에서 순차적으로 읽은 값
	
	public class HeroTuple
	{
		public int				job
		{
			get;
			set;
		}

		public int				skin
		{
			get;
			set;
		}

		public string			heroIndex
		{
			get;
			set;
		}		
	}
}
