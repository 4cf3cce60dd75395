using UnityEngine;
using System.Collections.Generic;

public class SpellTable
{
	public class SpellTuple
	{
		public string unitIndex { get; set; }
		public int spellOrder { get; set; }					// 체크 순서.
		public eSpellTrigger trigger { get; set; }			// 발동 타입.
		public string triggerParam1 { get; set; }
		public eSpellCondition condition { get; set; }		// 발동 조건.
		public string conditionParam1 { get; set; }			// 예시)(eSpellCondition.cardChanged & eCommandType.SpecificCard) => 특정 카드가...
		public eCommandType commandType { get; set; }		// command 파라미터1 형식.
		public int commandTypeParam1 { get; set; }			// command 파라미터1 형식.
		public eSpellCommand command { get; set; }			// 실행 할 커맨드.
		public string commandParam1 { get; set; }			// 커맨드에 필요한 파라미터1
		public string commandParam2 { get; set; }			// 커맨드에 필요한 파라미터2
		public string commandParam3 { get; set; }			// 커맨드에 필요한 파라미터3
		public eSpellTargetType targetType { get; set; }	// 타겟팅 타입
		public eSpellTargetRange targetCategory1 { get; set; }
		public eSpellTargetRange targetCategory2 { get; set; }
		public eSpellTargetRange targetCategory3 { get; set; }
		public string paramTargetCategory3 { get; set; }
		public eSpellTargetRange targetCategory4 { get; set; }
		public string description { get; set; }				// 설명
	}

	public List<SpellTuple> spellList = new List<SpellTuple>();
}
