/*
 * Row type for the card sheet. StaticVariable.GetCardShape reads type and grade to choose a card
 * prefab, and unit cards of Legend_1 grade get a separate legend layout.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 테이블 엑셀 파일의 Card 시트에 매칭 되는 클래스. Serializing에 필요함.
/// </summary>
public class CardTable
{
	public class CardTuple
	{
		public string cardIndex { get; set; }
		public int department { get; set; }
		public int type { get; set; }
		public int attackType { get; set; }
		public string bundle { get; set; }
		public string path { get; set; }
		public string name { get; set; }
		public int cost { get; set; }
		public int tribe { get; set; }
		public int grade { get; set; }
		public int at { get; set; }
		public int hp { get; set; }
        public int hudAbilityIcon { get; set; }
        public int shopType { get; set; }
        public int packType { get; set; }
    }

	/// <summary>
	/// Filled with one entry per sheet row.
	/// </summary>
	public List<CardTuple> cardList = new List<CardTuple>();
}
