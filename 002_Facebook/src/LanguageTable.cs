/*
 * Holds a language table as a list of entries, each pairing a text key with its value.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;


public class LanguageTable {
    public List<LanguageInfo> textInfo = new List<LanguageInfo>();

    public class LanguageInfo {
        public string key { get; set; }
        public string value { get; set; }
    }
}
