using System;
using System.Xml;
using UnityEngine; 

/// <summary>
/// XML load reader
/// </summary>
public class XMLLVWriter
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
    /// Initializes a new instance of the <see cref="XMLLVWriter"/> class.
    /// </summary>   
    public XMLLVWriter()
    {
        // Reads a separate asset from the level reader; matches children by element name, not by
        // the lv attribute.
        xmlData = Resources.Load("_Config/GameLVWriter") as TextAsset;
        mXmlDoc = new XmlDocument();
        mXmlDoc.LoadXml(xmlData.text);
    }
	
    public string getAttribute(string nodeName, string Attribute)
    {
        XmlElement e = getElemnet(nodeName);
        return e.GetAttribute(Attribute);
    }

    /// <summary>
    /// Its body is empty, so nothing is written.
    /// </summary>
    public void setAttribute(string nodeName, string Attribute, string value)
    {
    }

    /// <summary>
    /// Gets the elemnet.
    /// </summary>
    /// <param name='nodeName'>
    /// Node name.
    /// </param>
    /// <returns>
    /// The elemnet.
    /// </returns>
    public XmlElement getElemnet(string nodeName)
    {
        foreach(XmlNode node in mXmlDoc.DocumentElement.ChildNodes)
        {
            XmlElement el = (XmlElement)node;
            if(el.Name == nodeName)
            {
                return el;
            }
        }
        return null;
    }
    
    private XmlNode getRoot()
    {
        // Searches the root's children for an element named "root", not the document root itself.
        return getElemnet("root");
    }
}
