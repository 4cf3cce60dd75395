/// <summary>
/// Ids for the conditions a spell checks before acting. Values follow declaration order from b0001
/// = 0 to b1101 = 12, so reordering the members changes their numbers.
/// </summary>
public enum eSpellCondition
{
	b0001,//특정 유닛이 필드에 존재할 경우
	b0102,//특정 영웅 카드가 필드에 존재할 경우(레벨 상관X)
	b0201,//특정 영웅 카드, 특정 레벨이 필드에 존재할 경우[LV>]
	b0202,//특정 영웅 카드, 특정 레벨이 필드에 존재할 경우[LV<]
	b0203,//특정 영웅 카드가 필드에 존재하지 않을 경우
	b0301,//아군 유닛이 체력 50%, 또는 x% 이하일 경우[HP*=0.5]
	b0302,//스펠 대상 유닛 중에 가장 체력이 낮은 유닛
	b0303,//적 유닛이 체력 50%, 또는 x% 이하일 경우[HP*=0.5]
	b0401,//적 유닛이 필드에 좌, 우 위치에 특정 타입이 동시 존재할 경우
	b0501,//마나 바가 x 일 경우 마나 바 변경 0.5 ~ 3.0 기준 각각 0.5단위 추가시 최대 5씩 단계 상승[비를라쿠프]
	b0502,//마나 바가 x 이상 일 경우[(2배일경우 x=1),(3배일경우 x=2)],[= 숫자 넣기][비를라쿠프]
	b1001,//상대카드로인해 사망한 배틀카드에
	b1101,//총 코스트
}
