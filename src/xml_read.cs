/*
 * Saves and loads a UserData as UTF-8 XML under Application.dataPath/xml. WriteFile serializes to
 * a string through XmlSerializer on a MemoryStream, creates the folder and replaces the file.
 * ReadFile reads the whole file and deserializes it. Both first set _FileLocation and _FileName,
 * which CreateXML and LoadXML read, so those two must not be called before them.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

[System.Serializable]
public class xml_read : MonoBehaviour
{
	private string _FileLocation;
	private string _FileName = "SaveData.xml";
	private UserData myData;
	private string _data;
	private Vector3 VPosition;

	public UserData ReadFile(string file_name)
	{
		_FileLocation = Application.dataPath + "/xml";
		_FileName = file_name;
		LoadXML();
		myData = (UserData)DeserializeObject(_data);
		return myData;
	}

	public void WriteFile(string file_name, UserData data)
	{
		_FileLocation = Application.dataPath + "/xml";
		_FileName = file_name;
		_data = SerializeObject(data);
		Directory.CreateDirectory(_FileLocation);
		CreateXML();
	}

	public string UTF8ByteArrayToString(byte[] characters)
	{
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetString(characters);
	}

	public byte[] StringToUTF8ByteArray(string pXmlString)
	{
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetBytes(pXmlString);
	}

	public string SerializeObject(object pObject)
	{
		string xmlizedString = null;
		MemoryStream memoryStream = new MemoryStream();
		// The serializer is built for UserData, so pObject must be a UserData.
		XmlSerializer serializer = new XmlSerializer(typeof(UserData));
		XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
		serializer.Serialize(xmlTextWriter, pObject);
		// BaseStream is the same MemoryStream the writer was given; ToArray copies all bytes
		// written.
		memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
		xmlizedString = UTF8ByteArrayToString(memoryStream.ToArray());
		return xmlizedString;
	}

	public object DeserializeObject(string pXmlizedString)
	{
		XmlSerializer serializer = new XmlSerializer(typeof(UserData));
		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		XmlTextReader reader = new XmlTextReader(memoryStream);
		// A null resolver stops external entity and DTD references from being fetched while
		// reading.
		reader.XmlResolver = null;
		return serializer.Deserialize(reader);
	}

	public void CreateXML()
	{
		StreamWriter writer = null;
		FileInfo file = new FileInfo(_FileLocation + "/" + _FileName);
		// An existing file is deleted before being recreated.
		if (!file.Exists)
		{
			writer = file.CreateText();
		}
		else
		{
			file.Delete();
			writer = file.CreateText();
		}
		writer.Write(_data);
		writer.Close();
	}

	public void LoadXML()
	{
		// File.OpenText throws FileNotFoundException when the file is missing, and ReadFile passes
		// that on.
		StreamReader reader = File.OpenText(_FileLocation + "/" + _FileName);
		string info = reader.ReadToEnd();
		reader.Close();
		_data = info;
	}
}
