/*
 * Shows the card filter popup and applies its choices to lists of card indices. Popup instantiates
 * the filter prefab under the lobby canvas, and Init builds cost and grade toggles from the
 * prefab's children, preselecting those in the given FilterInfo. OK gathers the toggles and input
 * text into a new FilterInfo and passes it to the callback. The static Filtering method then
 * narrows a card list by department, cost, grade and text, and sorts it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 로비 카드 필터 설정
/// </summary>
public class LobbyCardFilter : MonoBehaviour
{
    /// <summary>
    /// 필터 결과 콜백 형식
    /// </summary>
    /// <param name="filter"></param>
    public delegate void DelegateFilterResult(FilterInfo filter);
    /// <summary>
    /// /필터 결과 콜백
    /// </summary>
    DelegateFilterResult delegateResult;
    /// <summary>
    /// 문자열 입력창
    /// </summary>
    TextInputFieldBinder inputString;

    /// <summary>
    /// 팝업하기
    /// </summary>
    /// <param name="filter">표시할 필터 정보</param>
    /// <param name="result">완료 후 호출될 콜백</param>
    /// <returns></returns>
    public static LobbyCardFilter Popup(FilterInfo filter, DelegateFilterResult result)
    {
        // The prefab is loaded from external resources and placed under the lobby canvas without
        // keeping world position, then initialized with the current filter and the result
        // callback.
        GameObject loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "UI_Filter.prefab", ResourceLoader.eResourceLocation.External);
        GameObject inventoryObj = Instantiate(loadedObject, SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCanvas.transform, false);
        LobbyCardFilter inventoryInst = inventoryObj.AddComponent<LobbyCardFilter>();
        inventoryInst.Init(filter, result);

        return inventoryInst;
    }

    /// <summary>
    /// 필터링 하기
    /// </summary>
    /// <param name="list"></param>
    /// <param name="job"></param>
    /// <param name="filter"></param>
    /// <param name="applyFilter"></param>
    /// <returns></returns>
    public static List<string> Filtering(List<string> list, int job, FilterInfo filter, bool applyFilter)
    {
        // Indices missing from the card table are dropped, as are cards whose department differs
        // from job. With applyFilter false, only those two checks apply.
        List<string> filteredList = new List<string>();

        for (int i = 0; i < list.Count; ++i)
        {
            if (Singleton<TableManager>.Instance.cardTable.ContainsKey(list[i]))
            {
                CardTable.CardTuple cardTuple = Singleton<TableManager>.Instance.cardTable[list[i]];

                if (cardTuple.department != job)
                    continue;

                bool validData = true;

                if (applyFilter == true)
                {
                    // Cost values act as buckets: 1 also matches any cost below 1, 7 matches any
                    // cost from 7 up, and others match exactly. With costs {1, 7}, a cost-0 card
                    // and a cost-9 card pass and a cost-4 card fails.
                    if (filter.costs.Count > 0)
                    {
                        validData = false;
                        if (filter.costs.Contains(1) && cardTuple.cost <= 1)
                        {
                            validData = true;
                        }
                        if (filter.costs.Contains(7) && cardTuple.cost >= 7)
                        {
                            validData = true;
                        }
                        if (filter.costs.Contains(cardTuple.cost))
                        {
                            validData = true;
                        }
                    }

                    // Each group only narrows the result: an empty cost or grade list, or an empty
                    // search string, skips that check.
                    if (validData == true && filter.grades.Count > 0)
                    {
                        validData = false;
                        if (filter.grades.Contains(cardTuple.grade))
                        {
                            validData = true;
                        }
                    }

                    // The search string is matched case-sensitively with string.Contains. It is
                    // tried against the localized name, then the description, then the tribe name
                    // for cards that have a tribe, and any one match keeps the card.
                    if (validData == true && string.IsNullOrEmpty(filter.filterString) == false)
                    {
                        validData = false;
                        string name = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.CardName, cardTuple.cardIndex);
                        if (name.Contains(filter.filterString))
                        {
                            validData = true;
                        }

                        if (validData == false)
                        {
                            string description = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.CardDescription, cardTuple.cardIndex);
                            if (description.Contains(filter.filterString))
                            {
                                validData = true;
                            }
                        }

                        if (validData == false && cardTuple.tribe != (int)eTribe.None)
                        {
                            string t = string.Format("tribe_{0}", cardTuple.tribe);
                            string tribeStr = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, t);
                            if (tribeStr.Contains(filter.filterString))
                            {
                                validData = true;
                            }
                        }
                    }
                }

                if (validData == true)
                {
                    filteredList.Add(list[i]);
                }
            }

        }

        // Sorted by ascending cost, with ties ordered by cardIndex.
        filteredList.Sort((obj1, obj2) =>
        {
            var card1 = Singleton<TableManager>.Instance.cardTable[obj1];
            var card2 = Singleton<TableManager>.Instance.cardTable[obj2];

            if (card1.cost == card2.cost)
            {
                return card1.cardIndex.CompareTo(card2.cardIndex);
            }
            else
            {
                return card1.cost.CompareTo(card2.cost);
            }
        });

        return filteredList;
    }

    /// <summary>
    /// 필터 정보
    /// </summary>
    public class FilterInfo
    {
        /// <summary>
        /// A null or empty filterString means no text filter. Costs and grades hold 1-based button
        /// positions, and Filtering treats cost values 1 and 7 as open-ended buckets.
        /// </summary>
        public string filterString;
        public List<int> costs = new List<int>();
        public List<int> grades = new List<int>();
    }

    /// <summary>
    /// Holds one entry per cost or grade button, in child order; position i stands for filter value
    /// i + 1.
    /// </summary>
    List<InnerButtonInfo> costList = new List<InnerButtonInfo>();
    List<InnerButtonInfo> gradeList = new List<InnerButtonInfo>();

    /// <summary>
    /// 필터 표시 시작
    /// </summary>
    /// <param name="filter">표시할 필터 정보</param>
    /// <param name="result">완료 후 호출될 콜백</param>
    public void Init(FilterInfo filter, DelegateFilterResult result)
    {
        delegateResult = result;

        Button button = ExObject.GetComponentInChild<Button>(gameObject, "Button_Ok", false);
        button.onClick.AddListener(OnButtonOk);

        Button cancel = ExObject.GetComponentInChild<Button>(gameObject, "Button_Cancel", false);
        // Cancel goes through the scene's back handling; the back action pushed at the end of Init
        // is OnButtonCancel, which destroys the popup.
        cancel.onClick.AddListener(SingletonMonoBehaviour<Scenes>.Instance.OnBackButton);

        GameObject objectCost = ExObject.FindChild(gameObject, "Object_Cost", false);
        // obj is declared inside the loop, so each click listener captures its own button entry.
        for (int i = 0; i < objectCost.transform.childCount; ++i)
        {
            InnerButtonInfo obj = new InnerButtonInfo();
            GameObject go = objectCost.transform.GetChild(i).gameObject;

            obj.seq = i;
            obj.colorChanger = go.GetComponentsInChildren<ButtonColorChanger>();
            for (int j = 0; j < obj.colorChanger.Length; ++j)
            {
                obj.colorChanger[j].Init();
            }

            Button btnCost = go.GetComponent<Button>();
            btnCost.onClick.AddListener(() => OnButtonCost(obj));

            costList.Add(obj);
        }

        GameObject objectGrade = ExObject.FindChild(gameObject, "Object_Grade", false);
        for (int i = 0; i < objectGrade.transform.childCount; ++i)
        {
            InnerButtonInfo obj = new InnerButtonInfo();
            GameObject go = objectGrade.transform.GetChild(i).gameObject;

            obj.seq = i;
            obj.colorChanger = go.GetComponentsInChildren<ButtonColorChanger>();
            for (int j = 0; j < obj.colorChanger.Length; ++j)
            {
                obj.colorChanger[j].Init();
            }

            Button btnGrade = go.GetComponent<Button>();
            btnGrade.onClick.AddListener(() => OnButtonGrade(obj));

            gradeList.Add(obj);
        }

        // Child i is selected when the filter holds value i + 1, so the first cost button
        // corresponds to cost 1.
        for (int i = 0; i < costList.Count; ++i)
        {
            if (filter.costs.Contains(i + 1))
            {
                costList[i].Select();
            }
            else
            {
                costList[i].UnSelect();
            }
        }

        for (int i = 0; i < gradeList.Count; ++i)
        {
            if (filter.grades.Contains(i + 1))
            {
                gradeList[i].Select();
            }
            else
            {
                gradeList[i].UnSelect();
            }
        }

        inputString = TextInputFieldBinder.FindObjectByName(gameObject, "InputField_Filter_String", false);
        // Text is copied in only when it is non-empty; otherwise the prefab's field is left as is.
        if (string.IsNullOrEmpty(filter.filterString) == false)
        {
            inputString.text = filter.filterString;
        }

        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(OnButtonCancel);
    }

    void OnButtonOk()
    {
        // Back handling runs first. If it reaches OnButtonCancel, Unity's Destroy takes effect
        // only at frame end, so the fields read below are still available.
        SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();

        FilterInfo filter = new FilterInfo();

        // An empty input becomes an empty filterString, which Filtering ignores.
        filter.filterString = inputString.text;

        for (int i = 0; i < costList.Count; ++i)
        {
            if (costList[i].isSelected)
                filter.costs.Add(i + 1);
        }
        for (int i = 0; i < gradeList.Count; ++i)
        {
            if (gradeList[i].isSelected)
                filter.grades.Add(i + 1);
        }

        delegateResult(filter);
    }

    bool OnButtonCancel()
    {
        Destroy(gameObject);

        return true;
    }

    /// <summary>
    /// Cost and grade clicks only flip the entry's selection; nothing is applied until OK.
    /// </summary>
    void OnButtonCost(InnerButtonInfo info)
    {
        if (info.isSelected)
        {
            info.UnSelect();
        }
        else
        {
            info.Select();
        }
    }

    void OnButtonGrade(InnerButtonInfo info)
    {
        if (info.isSelected)
        {
            info.UnSelect();
        }
        else
        {
            info.Select();
        }
    }

    /// <summary>
    /// Keeps a button's selected flag and its color changers in step: Select and UnSelect set the
    /// flag and restyle every changer.
    /// </summary>
    class InnerButtonInfo
    {
        public int seq;
        public ButtonColorChanger[] colorChanger;
        public bool isSelected;

        public void Select()
        {
            isSelected = true;
            for (int i = 0; i < colorChanger.Length; ++i)
            {
                colorChanger[i].Select();
            }
        }

        public void UnSelect()
        {
            isSelected = false;
            for (int i = 0; i < colorChanger.Length; ++i)
            {
                colorChanger[i].Unselect();
            }
        }
    }
}
