/*
 * Keeps a static lookup from text key to localized string, loaded from an XML resource. Init must
 * run before GetText, and SetPlayerName must run after it, because Init clears the table.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class TextLanguage : MonoBehaviour
{
    private static Dictionary<string, string> _text = new Dictionary<string, string>();

    public static void Init(SystemLanguage language)
    {
        _text.Clear();

        TextAsset xmlText = (TextAsset)Resources.Load("XML/Text/" + language.ToString());

        // Falls back to English, then Korean. If neither resource exists, xmlText stays null and
        // LoadXml throws.
        if (xmlText == null)
        {
            xmlText = Resources.Load<TextAsset>("XML/Text/English");

            if (xmlText == null)
            {
                xmlText = Resources.Load<TextAsset>("XML/Text/Korean");
            }
        }

        XmlDocument xmlDoc = new XmlDocument();
        // A null resolver stops the parser from fetching external DTDs or entities.
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(xmlText.text);

        XmlNodeList nodeList = xmlDoc.SelectNodes("Text");

        for (int cnt = 0; cnt < nodeList.Count; ++cnt)
        {
            XmlNodeList node = nodeList[cnt].SelectNodes("string");

            for (int j = 0; j < node.Count; ++j)
            {
                // Each string element needs a name attribute, and a name that repeats makes Add
                // throw.
                _text.Add(node[j].Attributes["name"].Value, node[j].InnerText);
            }
        }
    }

    public static string GetText(string key)
    {
        if (!_text.ContainsKey(key))
        {
            // A missing key is returned unchanged, so untranslated text shows its key.
            return key;
        }

        return _text[key];
    }

    public static void SetPlayerName(string playerName)
    {
        if (_text.ContainsKey("PlayerName"))
        {
            _text["PlayerName"] = playerName;
        }

        else
        {
            _text.Add("PlayerName", playerName);
        }
    }
}
