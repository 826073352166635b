// Stand-in for the third-party XMLParser script (XMLParser, XMLNode, XMLNodeList) that hurdleInformationScript
// uses, written on System.Xml. A path names elements and indexes in turn and may end in an attribute:
// "hurdleInformation>0>hurdle" is the list of <hurdle> elements in the first <hurdleInformation>,
// "hurdleInformation>0>hurdle>3>@name" the name attribute of the fourth.
using System.Collections.Generic;
using System.Xml;

public class XMLParser
{
	public XMLNode Parse(string content)
	{
		XmlDocument document = new XmlDocument();
		document.LoadXml(content);
		return new XMLNode(document);
	}
}

public class XMLNode
{
	readonly XmlNode node;

	internal XMLNode(XmlNode node) { this.node = node; }

	public XMLNodeList GetNodeList(string path) { return Walk(path) as XMLNodeList; }

	public string GetValue(string path) { return Walk(path) as string; }

	object Walk(string path)
	{
		XmlNode current = node;
		XMLNodeList list = null;
		foreach (string part in path.Split('>'))
		{
			if (list != null)
			{
				int index = int.Parse(part);
				if (index >= list.length) return null;
				current = list.nodes[index];
				list = null;
			}
			else if (part.StartsWith("@"))
			{
				XmlAttribute attribute = current.Attributes == null ? null : current.Attributes[part.Substring(1)];
				return attribute == null ? null : attribute.Value;
			}
			else
			{
				list = new XMLNodeList();
				foreach (XmlNode child in current.ChildNodes)
					if (child.Name == part) list.nodes.Add(child);
			}
		}
		return list;
	}
}

public class XMLNodeList
{
	internal readonly List<XmlNode> nodes = new List<XmlNode>();

	public int length { get { return nodes.Count; } }
}
