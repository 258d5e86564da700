using System;
using System.IO;
using System.Xml;
using UnityEngine; 

/// <summary>
/// XML load reader
/// </summary>
public class XMLParameterReader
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
	/// Only the parameterless constructor uses this path; changing the field after construction has
	/// no effect. Settings saved on the device, under Application.persistentDataPath, replace the
	/// packaged ones.
	/// </summary>
	public string xmlPath = "_Config/GameParameter";

    /// <summary>
    /// Initializes a new instance of the <see cref="XMLParameterReader"/> class.
    /// </summary>   
    public XMLParameterReader()
    {
        xmlData = Resources.Load(xmlPath) as TextAsset;
        mXmlDoc = new XmlDocument();
        string saved = Application.persistentDataPath + "/" + xmlPath + ".xml";
        mXmlDoc.LoadXml(File.Exists(saved) ? File.ReadAllText(saved) : xmlData.text);
    }
	
	public  XMLParameterReader(string path)
    {
        xmlData = Resources.Load(path) as TextAsset;
        mXmlDoc = new XmlDocument();
        mXmlDoc.LoadXml(xmlData.text);
    }
	
	/// <summary>
	/// Purchase data is loaded by Resources path and saved by file path under Application.dataPath;
	/// the two must name the same file.
	/// </summary>
	public static string xmlPathPurchase = "_Config/Purchase";
	
  public static string xmlPathPurchaseSave ="/Resources/_Config/Purchase.xml";
	
	
    /// <summary>
    /// Gets the parameter.
    /// </summary>
    /// <returns>
    /// The parameter.
    /// </returns>
    /// <param name='nodeName'>
    /// Node name.
    /// </param>
    public string getParameter(string nodeName, string Attribute)
    {
        // A missing node gives null and this throws; a missing attribute returns an empty string,
        // which makes int.Parse throw for callers.
        XmlElement e = getElemnet(nodeName);
        return e.GetAttribute(Attribute);
    }

    /// <summary>
    /// Changes only the loaded copy in memory until save or savePurchase is called.
    /// </summary>
    public void setParameter(string nodeName, string Attribute, string value)
    {
        XmlElement e = getElemnet(nodeName);
        e.SetAttribute(Attribute, value);
    }
	
	public void savePurchase(string path)
	{
		Debug.Log(Application.dataPath+path);
		// Writes under Application.dataPath, which resolves to the Assets folder in the editor.
		mXmlDoc.Save(Application.dataPath+path);
	}
  /// <summary>
  /// Saves to Application.persistentDataPath: the packaged Resources can't be written on a device.
  /// </summary>
  public void save()
  {
    Debug.Log(Application.persistentDataPath + "/_Config/GameParameter.xml");
    Directory.CreateDirectory(Application.persistentDataPath + "/_Config");
    mXmlDoc.Save(Application.persistentDataPath + "/_Config/GameParameter.xml");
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
        // Child nodes are cast to XmlElement, so a comment in the file throws
        // InvalidCastException.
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
}
