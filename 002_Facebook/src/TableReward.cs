using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 테이블 엑셀 파일의 Achievement 시트에 매칭 되는 클래스. Serializing에 필요함.
/// </summary>
public class AchievementTable
{
	public class AchievememtInfo
	{
		public int type { get; set; }
		public int seq { get; set; }
		public int param1 { get; set; }
		public int reward { get; set; }
	}

	public List<AchievememtInfo> achievementList = new List<AchievememtInfo>();
}

/// <summary>
/// 테이블 엑셀 파일의 Mission 시트에 매칭 되는 클래스. Serializing에 필요함.
/// </summary>
public class MissionTable
{
	public class MissionInfo
	{
		public int type { get; set; }
		public int param1 { get; set; }
		public int reward_type { get; set; }
		public int reward { get; set; }
	}

	public List<MissionInfo> missiontList = new List<MissionInfo>();
}

public class QuestTable
{
	public class QuestInfo
	{
		public int type { get; set; }
		public int reward { get; set; }
	}

	public List<QuestTable.QuestInfo> questList = new List<QuestTable.QuestInfo>();
}
