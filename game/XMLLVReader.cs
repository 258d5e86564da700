using System;
using System.Xml;
using UnityEngine; 

/// <summary>
/// XML load reader
/// </summary>
public class XMLLVReader
{
    /// <summary>
    /// xmlDoc
    /// </summary>
    private XmlDocument mXmlDoc;

    /// <summary>
    /// The xml data.
    /// </summary>
	public TextAsset xmlData;

    /// <summary>
    /// Initializes a new instance of the <see cref="XMLLVReader"/> class.
    /// </summary>   
    public XMLLVReader()
    {
        // Loads the level table from Resources; if the asset is missing, xmlData is null and
        // LoadXml throws.
        xmlData = Resources.Load("_Config/GameLV") as TextAsset;
        mXmlDoc = new XmlDocument();
        mXmlDoc.LoadXml(xmlData.text);
    }

    /// <summary>
    /// Version this instance.
    /// </summary>
    /// <returns>
    /// the version
    /// </returns>
    public int version()
    {
        return 0;
    }
	
	
	/// <summary>
	/// Levels above 50 reuse level 50's requirement plus 2000 per level: level 53 needs
	/// up_exp(50)+6000.
	/// </summary>
	public int up_exp(int lv)
	{
		if(lv > 50)
		{
			return int.Parse(getAttribute("" + 50, "up_exp")) + 2000* (lv-50);
		}
		return int.Parse(getAttribute("" + lv, "up_exp"));
	}
	
	/// <summary>
	/// Above level 50 the bonus stays at level 50's value.
	/// </summary>
	public int up_bonus(int lv)
	{
		if(lv > 50)
		{
			return int.Parse(getAttribute("" + 50, "upbonus"));
		}
		return int.Parse(getAttribute("" + lv, "upbonus"));
	}
	
	/// <summary>
	/// There is no clamp above 50 here, so a level missing from the table makes getAttribute throw.
	/// </summary>
	public int timebonus(int lv)
	{
		return int.Parse(getAttribute(lv + "", "timebonus"));
	}
	

    public string getAttribute(string nodeName, string Attribute)
    {
        // Returns null for an unknown level, so the next line throws a NullReferenceException.
        XmlElement e = getElemnet(nodeName);
        return e.GetAttribute(Attribute);
    }



    /// <summary>
    /// Gets the elemnet.
    /// </summary>
    /// <param name='lv'>
    /// Level.
    /// </param>
    /// <returns>
    /// The elemnet.
    /// </returns>
    public XmlElement getElemnet(string lv)
    {
        // Child nodes are cast to XmlElement, so a comment or text node in the file throws
        // InvalidCastException.
        foreach(XmlNode node in mXmlDoc.DocumentElement.ChildNodes)
        {
            XmlElement el = (XmlElement)node;
            // Matches the "lv" attribute as a string, so "05" does not match level 5.
            if(el.GetAttribute("lv") == lv)
            {
                return el;
            }
        }
        return null;
    }
}
