using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 테이블 엑셀 파일의 HeroSpell 시트에 매칭 되는 클래스. Serializing에 필요함.
/// </summary>
public class HeroSpellAction
{
	public class ActionInfo
	{
		public string card_index { get; set; }
		public string bundle { get; set; }
		public string path { get; set; }
		public string name { get; set; }
	}

	public List<ActionInfo> heroActions = new List<ActionInfo>();
}

/// <summary>
/// 테이블 엑셀 파일의 CardTuple 시트에 매칭 되는 클래스. Serializing에 필요함.
/// </summary>
public class CardMakingCost
{
	public class CostInfo
	{
		public string index { get; set; }
		public int makeCost { get; set; }
		public int decomposeCost { get; set; }
	}

	public List<CostInfo> costInfo = new List<CostInfo>();
}

/// <summary>
/// 테이블 엑셀 파일의 Map 시트에 매칭 되는 클래스. Serializing에 필요함.
/// </summary>
public class MapTable
{
	public class MapInfo
	{
		public string key { get; set; } // index
		public string modelBundle { get; set; }
		public string modelPath { get; set; }
		public string modelName { get; set; }
 		public string soundBundle { get; set; }
		public string soundPath { get; set; }
		public string soundName { get; set; }
	}

	public List<MapInfo> mapInfo = new List<MapInfo>();
}
