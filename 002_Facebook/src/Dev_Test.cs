/*
 * A hand-of-cards preview test: Start sets up shared settings and managers, loads the arena UI and
 * spawns six card prefabs under the hand pivot. Pressing a card shows its description and moves it
 * to the view pivot. A placeholder keeps the card's slot in the hand. Releasing the card puts it
 * back into that slot. The handlers share the cards map and the one placeholder.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
public class Dev_Test : MonoBehaviour {

	private GameObject tmp;
	private static  UGUIEventListener.VoidDelegateWithPointerEventData acs;
	/// <summary>
	/// Maps each spawned card object to its child parts. Handlers look cards up by their go
	/// argument, so every card must be added before it can be pressed.
	/// </summary>
	private Dictionary<GameObject, CardInfo> cards = new Dictionary<GameObject, CardInfo> ();
	class CardInfo
	{
		public GameObject cardObject;
		public GameObject cardDescription;
		public GameObject cardBorder;
		public GameObject cardBorder2;
	}
	void Start()
	{
		Setting.Init ();
		Configure.Load ();
		SingletonMonoBehaviour<CameraManager>.Instance.Initialize();
		SingletonMonoBehaviour<HUDManager>.Instance.Initialize();
		GameObject origin = ResourceLoader.Load<GameObject>("UI", "UI", "UI_Root_Arena.prefab", ResourceLoader.eResourceLocation.External);
		GameObject instance = (GameObject)Instantiate(origin);
		GameObject found_go = ExObject.FindChild(instance, "UI_Canvas_Arena");
		GameObject pivot = ExObject.FindChild(found_go, "UI_Hand_0");
		GameObject cardPivot = ExObject.FindChild (pivot, "CardPivot");
		GameObject cardViewPivot = ExObject.FindChild (found_go, "UI_CardView_Pivot_0");
		GameObject refer = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Card_Unit.prefab", ResourceLoader.eResourceLocation.External);
		// Empty RectTransform that holds a pressed card's place in the hand layout.
		tmp = new GameObject ("tmp", typeof(RectTransform));
		for (int i = 0; i < 6; ++i) {

			CardInfo cardInfo = new CardInfo ();
			cardInfo.cardObject = GameObject.Instantiate (refer, cardPivot.transform, false) as GameObject;
			cardInfo.cardDescription = ExObject.FindChild (cardInfo.cardObject, "Image_Description");
			cardInfo.cardBorder = ExObject.FindChild (cardInfo.cardObject, "Image_Border");
			cardInfo.cardBorder2 = ExObject.FindChild (cardInfo.cardObject, "Image_Border2");
			GameObject m_goCardFrontSide = ExObject.FindChild (cardInfo.cardObject, "UI_Card_Front", true);
			GameObject m_goCardBackSide = ExObject.FindChild (cardInfo.cardObject, "UI_Card_Back", true);
			ChangeCardFrontSide changeCardFrontSide = cardInfo.cardObject.GetComponent<ChangeCardFrontSide> ();
			changeCardFrontSide.Init (m_goCardFrontSide, m_goCardBackSide);

			ExObject.SetActive (cardInfo.cardBorder2, false);
			// The placeholder takes the card's sibling index, so it keeps that slot once the card
			// leaves. For example, a card at index 2 leaves the placeholder at index 2.
			UGUIEventListener.Get (cardInfo.cardObject).onDown += (go, argEventData) => {
				ExObject.SetActive(cards[go].cardDescription, true);
				tmp.transform.SetParent(cardPivot.transform, false);
				tmp.transform.SetSiblingIndex(cards[go].cardObject.transform.GetSiblingIndex());
				cards[go].cardObject.transform.SetParent(cardViewPivot.transform, false);
				ExObject.SetActive(cardInfo.cardBorder, false);
			};
			UGUIEventListener.Get(cardInfo.cardObject).onDrag += (go, argEventData) =>
			{
			};
			// Reparenting appends the card at the end. The card then takes the placeholder's
			// index, which pushes the placeholder one later before it moves out. A card from index
			// 2 returns to index 2.
			UGUIEventListener.Get (cardInfo.cardObject).onUp += (go, argEventData) => {
				ExObject.SetActive(cards[go].cardDescription, false);
				cards[go].cardObject.transform.SetParent(cardPivot.transform, false);
				cards[go].cardObject.transform.SetSiblingIndex(tmp.transform.GetSiblingIndex());
				tmp.transform.SetParent (cardViewPivot.transform);
				ExObject.SetActive(cardInfo.cardBorder, true);
			};
			cards.Add (cardInfo.cardObject, cardInfo);
		}
	}

	void OnButtonDown(GameObject go, PointerEventData argEventData)
	{
	}

	void Update()
	{
	}
}
