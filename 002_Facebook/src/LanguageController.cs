/*
 * Holds localized strings for one language in nested dictionaries keyed by language, group and
 * string key, and builds the word sets used to mask chat and reject player names. The language is
 * chosen once from the system language. Init must run first: it fixes langType, creates that
 * language's group dictionary and loads the internal default group. AddFiles then loads the
 * external groups and the word lists; AddFile called before Init fails on the missing language
 * entry. GetString and GetSize read only the current language, while FilteredString and InvalidID
 * read the sets that MakeSlangList fills.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// <para/> Localization을 위한 컨트롤러.
/// <para/> - Localization, Text와 Key를 이용하여 변경을 한다.
/// <para/> Text의 경우 특정언어에 대한 Collection를 저장한다.
/// </summary>
public class LanguageController : Singleton<LanguageController>
{
    /// <summary>
    /// <para/> 등록된 Country의 이름을 저장하는 Enum.
    /// <para/> - 각 국가별로 Text의 value는 다음과 같은 의미를 가진다.
    /// <para/> - Korean : 한국어(대한민국)
    /// <para/> - English : 영어(미국, 영국 등)
    /// </summary>
    public enum eCountry
    {
        /// <summary>
        /// Init compares Application.systemLanguage.ToString() with these string values, so a
        /// language is picked only when its value equals the Unity SystemLanguage name. The same
        /// value names the resource folder, e.g. Language/Korean.
        /// </summary>
        [StringValue("Default")] Default,
        [StringValue("Korean")] Korean,
        [StringValue("English")] English,
        [StringValue("Japanese")] Japanese,
        [StringValue("ChineseSimplified")] ChineseSimplified,
        [StringValue("ChineseTraditional")] ChineseTraditional,
        [StringValue("German")] German,
        [StringValue("French")] French,
        [StringValue("Spanish")] Spanish,
        [StringValue("Russian")] Russian,
        [StringValue("Portuguese")] Portuguese,
        [StringValue("Italian")] Italian,
        [StringValue("Vietnamese")] Vietnamese,
        [StringValue("Indonesian")] Indonesian,
        [StringValue("Thai")] Thai,

    }
    /// <summary>
    /// 현재 언어 타입
    /// </summary>
    eCountry langType;
    /// <summary>
    /// 현재 언어 스트링
    /// </summary>
    public string currentLanguage;

    /// <summary>
    /// Dictionary를 통해 Language를 카테고라이징하여 관리하는 Collection.
    /// <para/> - 1st Key : 국가 문자
    /// <para/> - 2nd Key : 언어 그룹
    /// <para/> - 3rd Key : 문자 키
    /// <para/> - Value   : 문자
    /// </summary>
    Dictionary<eCountry, Dictionary<eLanguageGroup, Dictionary<string, string>>> languageCollection = new Dictionary<eCountry, Dictionary<eLanguageGroup, Dictionary<string, string>>>();

    /// <summary>
    /// Used as a set: the value is always true and only the keys are searched. It holds the chat
    /// words that FilteredString masks.
    /// </summary>
    Dictionary<string, bool> slangWord = new Dictionary<string, bool>();
    /// <summary>
    /// Set of fragments that make a player name invalid in InvalidID; MakeSlangList fills it
    /// alongside slangWord.
    /// </summary>
    Dictionary<string, bool> badIDs = new Dictionary<string, bool>();

    /// <summary>
    /// Makes Init run its body once, so a second call does not reload Inner_Default, which would
    /// throw on the duplicate group key.
    /// </summary>
    bool isInit;

    /// <summary>
    /// 초기화.
    /// <para/> - Unity에서 제공하는 Language를 기반으로 현재 시스템의 언어를 체크하여 적용시킨다.
    /// </summary>
    public void Init()
    {
        if (!isInit)
        {
            isInit = true;
            // The default is English. For example, a French system gives "French", which matches a
            // value below and switches both fields; a language not listed keeps English.
            string language = Application.systemLanguage.ToString();

            currentLanguage = eCountry.English.ToString();
            langType = eCountry.English;
            string[] values = ExEnum.GetStringValues(typeof(eCountry));
            for (int i = 0; i < values.Length; i++)
            {
                if (language == values[i])
                {
                    currentLanguage = language;
                    langType = ExEnum.GetEnumValue<eCountry>(language);
                    break;
                }
            }
            // The language entry must exist before AddFile, which indexes it directly.
            if (!languageCollection.ContainsKey(langType))
            {
                languageCollection.Add(langType, new Dictionary<eLanguageGroup, Dictionary<string, string>>());
            }
            AddFile(eLanguageGroup.Inner_Default, ResourceLoader.eResourceLocation.Internal);
        }
    }

    /// <summary>
    /// Call only after Init. Each group is added with Dictionary.Add, so a second call throws on
    /// the first repeated group. MakeSlangList runs last and clears its sets before refilling them.
    /// </summary>
    public void AddFiles()
    {
        AddFile(eLanguageGroup.CardName, ResourceLoader.eResourceLocation.External);
        AddFile(eLanguageGroup.CardDescription, ResourceLoader.eResourceLocation.External);
        AddFile(eLanguageGroup.SpellToolTip, ResourceLoader.eResourceLocation.External);
        AddFile(eLanguageGroup.HeroChat, ResourceLoader.eResourceLocation.External);
        AddFile(eLanguageGroup.Occupation, ResourceLoader.eResourceLocation.External);
        AddFile(eLanguageGroup.Mission_Achievement, ResourceLoader.eResourceLocation.External);
        AddFile(eLanguageGroup.Game_Tip, ResourceLoader.eResourceLocation.External);

        AddFile(eLanguageGroup.Etc, ResourceLoader.eResourceLocation.External);
        AddFile(eLanguageGroup.InGame, ResourceLoader.eResourceLocation.External);
        AddFile(eLanguageGroup.Lobby_Basic, ResourceLoader.eResourceLocation.External);
        AddFile(eLanguageGroup.Lobby_Top, ResourceLoader.eResourceLocation.External);
        AddFile(eLanguageGroup.Lobby_Menu1, ResourceLoader.eResourceLocation.External);

        MakeSlangList();
    }

    /// <summary>
    /// 파일추가.
    /// <para/> - 지정된 경로의 파일을 얻어 Dictionary로 변환시킨다.
    /// </summary>
    /// <param name="languageGroup"> 언어 그룹 </param>
    public void AddFile(eLanguageGroup languageGroup, ResourceLoader.eResourceLocation resourceLocation = ResourceLoader.eResourceLocation.External)
    {
        // The empty group is registered before loading, so if the file is missing, GetString and
        // GetSize still find the group and return an empty string or zero instead of throwing. A
        // group that is already present makes Add throw.
        languageCollection[langType].Add(languageGroup, new Dictionary<string, string>());

        LanguageTable languageTable;

        string langGroup = ExEnum.GetStringValue(languageGroup);
        // The group's string value is used as a format template, so any {0} in it is replaced by
        // the language value; a value without {0} is used unchanged.
        string langGroup2 = string.Format(langGroup, ExEnum.GetStringValue(langType));

        string name = string.Format("{0}.xml", langGroup2);
        string path = string.Format("Language/{0}", ExEnum.GetStringValue(langType));

        TextAsset textAsset = ResourceLoader.Load<TextAsset>("Language", path, name, resourceLocation);

        if (textAsset == null)
        {
            Debug.LogError(string.Format("The language flie cannot be found ({0}:{1})", langType.ToString(), languageGroup.ToString()));
            return;
        }
        languageTable = XmlLoader.ReadClass<LanguageTable>(textAsset.bytes);

        for (int i = 0; i < languageTable.textInfo.Count; i++)
        {
            // Turns the two-character sequence backslash-n stored in the XML text into a real line
            // break.
            languageTable.textInfo[i].value = languageTable.textInfo[i].value.Replace("\\n", "\n");

            // A key repeated within one table makes Add throw, leaving the group partly filled.
            languageCollection[langType][languageGroup].Add(languageTable.textInfo[i].key, languageTable.textInfo[i].value);
        }
    }
    /// <summary>
    /// 지정된 언어 그룹, 키 테이블에서 지정된 문자 키에 대한 문자를 반환합니다.
    /// </summary>
    /// <param name="languageGroup">언어 그룹</param>
    /// <param name="key">문자 키</param>
    /// <returns> 지정된 문자 </returns>
    public string GetString(eLanguageGroup languageGroup, string key)
    {
        // A missing key yields an empty string; a group never added for the current language
        // throws from the dictionary indexer.
        if (languageCollection[langType][languageGroup].ContainsKey(key))
            return languageCollection[langType][languageGroup][key];
        else
            return string.Empty;
    }
    /// <summary>
    /// Collection의 사이즈 반환.
    /// </summary>
    public int GetSize(eLanguageGroup languageGroup)
    {
        return languageCollection[langType][languageGroup].Count;
    }


    void MakeSlangList()
    {
        // The list file is named after the language, e.g. Korean_Language_Slang.csv under
        // Language/Korean.
        string name = string.Format("{0}_Language_Slang.csv", ExEnum.GetStringValue(langType));

        TextAsset csv = ResourceLoader.Load<TextAsset>("Language", string.Format("Language/{0}", ExEnum.GetStringValue(langType)), name, ResourceLoader.eResourceLocation.External);

        // Every cell separator and every CRLF line break becomes a comma. Example:
        // "a,b\r\nc,,\r\n" becomes "a,b,c,,,", then "a,b,c,," after the single-pass ",," collapse.
        // It splits into a, b, c and two empty entries, which the loop skips.
        string CSVData = (csv != null ? csv.text : string.Empty).Replace("\r\n", ",");
        CSVData = CSVData.Replace(",,", ",");

        //1.행에 대한 분리
        string[] strSplit_one = CSVData.Split(',');
        // Cleared so a reload replaces the set rather than adding to it; a word repeated within or
        // across files is kept once.
        slangWord.Clear();
        for (int i = 0; i < strSplit_one.Length; i++)
        {
            if (string.IsNullOrEmpty(strSplit_one[i]))
                continue;
            if (!slangWord.ContainsKey(strSplit_one[i]))
            {
                slangWord.Add(strSplit_one[i], true);
            }

        }

        name = string.Format("{0}_Language_BadIDs.csv", ExEnum.GetStringValue(langType));

        TextAsset csvBadIDs = ResourceLoader.Load<TextAsset>("Language", string.Format("Language/{0}", ExEnum.GetStringValue(langType)), name, ResourceLoader.eResourceLocation.External);

        string CSVBadIDsData = (csvBadIDs != null ? csvBadIDs.text : string.Empty).Replace("\r\n", ",");
        CSVBadIDsData = CSVBadIDsData.Replace(",,", ",");

        //1.행에 대한 분리
        string[] strBadIDsSplit_one = CSVBadIDsData.Split(',');
        badIDs.Clear();
        for (int i = 0; i < strBadIDsSplit_one.Length; i++)
        {
            if (string.IsNullOrEmpty(strBadIDsSplit_one[i]))
                continue;
            if (!badIDs.ContainsKey(strBadIDsSplit_one[i]))
            {
                badIDs.Add(strBadIDsSplit_one[i], true);
            }
        }

        // Every language other than English and Default also gets the English slang and
        // banned-name lists merged in, so English words are caught in any locale.
        if (langType != LanguageController.eCountry.Default && langType != LanguageController.eCountry.English)
        {
            name = string.Format("{0}_Language_Slang.csv", LanguageController.eCountry.English);

            TextAsset csv_Eng = ResourceLoader.Load<TextAsset>("Language", string.Format("Language/{0}", eCountry.English), name, ResourceLoader.eResourceLocation.External);

            string CSVData_Eng = csv_Eng.text.Replace("\r\n", ",");
            CSVData_Eng = CSVData_Eng.Replace(",,", ",");

            //1.행에 대한 분리
            string[] strSplit_one_Eng = CSVData_Eng.Split(',');
            for (int i = 0; i < strSplit_one_Eng.Length; i++)
            {
                if (string.IsNullOrEmpty(strSplit_one_Eng[i]))
                    continue;
                if (!slangWord.ContainsKey(strSplit_one_Eng[i]))
                {
                    slangWord.Add(strSplit_one_Eng[i], true);
                }

            }

            name = string.Format("{0}_Language_BadIDs.csv", LanguageController.eCountry.English);

            TextAsset csvBadIDs_Eng = ResourceLoader.Load<TextAsset>("Language", string.Format("Language/{0}", eCountry.English), name, ResourceLoader.eResourceLocation.External);

            string CSVBadIDsData_Eng = csvBadIDs_Eng.text.Replace("\r\n", ",");
            CSVBadIDsData_Eng = CSVBadIDsData_Eng.Replace(",,", ",");

            //1.행에 대한 분리
            string[] strBadIDsSplit_one_Eng = CSVBadIDsData_Eng.Split(',');
            for (int i = 0; i < strBadIDsSplit_one_Eng.Length; i++)
            {
                if (string.IsNullOrEmpty(strBadIDsSplit_one_Eng[i]))
                    continue;
                if (!badIDs.ContainsKey(strBadIDsSplit_one_Eng[i]))
                {
                    badIDs.Add(strBadIDsSplit_one_Eng[i], true);
                }
            }
        }

    }

    /// <summary>
    /// Each listed word is searched case-insensitively and overwritten with as many asterisks as it
    /// has characters, searching again from the start until no match is left. Example: with "bad"
    /// listed, "Bad day, bad" becomes "*** day, ***".
    /// </summary>
    public string FilteredString(string text)
    {
        foreach (var word in slangWord)
        {
            int index = text.IndexOf(word.Key, System.StringComparison.OrdinalIgnoreCase);
            while (index >= 0)
            {
                string mask = new string('*', word.Key.Length);
                text = text.Remove(index, word.Key.Length);
                text = text.Insert(index, mask);
                index = text.IndexOf(word.Key, System.StringComparison.OrdinalIgnoreCase);
            }
        }
        return text;
    }

    /// <summary>
    /// Returns true as soon as any banned fragment occurs anywhere in the name, ignoring case; e.g.
    /// a listed "admin" rejects "TheAdmin99".
    /// </summary>
    public bool InvalidID(string text)
    {
        foreach (var word in badIDs)
        {
            int index = text.IndexOf(word.Key, System.StringComparison.OrdinalIgnoreCase);
            if (index >= 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True when the text holds an apostrophe, a tab or a line feed.
    /// </summary>
    public bool CheckSpecialChar(string text)
    {
        System.Text.RegularExpressions.Regex pattern = new System.Text.RegularExpressions.Regex(@"['\t\n]");

        return pattern.IsMatch(text);
    }

    /// <summary>
    /// Narrower check: true only when the text holds an apostrophe.
    /// </summary>
    public bool CheckSpecialChar2(string text)
    {
        System.Text.RegularExpressions.Regex pattern = new System.Text.RegularExpressions.Regex(@"[']");

        return pattern.IsMatch(text);
    }

    /// <summary>
    /// Returns the raw system language, which may differ from langType when that language is not
    /// listed in eCountry.
    /// </summary>
    public static SystemLanguage GetLanguage() { return Application.systemLanguage; }
}
