/*
 * Writes an object to an XML file wrapped in an Item element and reads that format back from
 * bytes. Writing uses XmlSerializer with tab indentation, and reading skips comments and
 * whitespace.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;


public class XmlLoader
{
	public static void WriteClass<TValue>(string fileName, TValue c)
	{
		XmlWriterSettings settings = new XmlWriterSettings();

		settings.Indent = true;
		settings.IndentChars = "\t";
		settings.CloseOutput = true;

		XmlWriter w = XmlWriter.Create(fileName, settings);
		try
		{
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// An empty prefix and namespace stop the serializer from emitting its default xsi/xsd
			// declarations.
			ns.Add(string.Empty, string.Empty);

			XmlSerializer x = new XmlSerializer(typeof(TValue));
			w.WriteStartElement("Item");
			x.Serialize(w, c, ns);
			w.WriteEndElement();
		}
		finally
		{
			w.Close();
		}
	}

	public static T ReadClass<T>(byte[] bytes)
	{
		XmlSerializer x = new XmlSerializer(typeof(T));
		XmlReaderSettings readerSettings = new XmlReaderSettings();

		readerSettings.IgnoreComments = true;
		readerSettings.IgnoreWhitespace = true;

		MemoryStream ms = new MemoryStream(bytes);

		XmlReader r = XmlReader.Create(ms, readerSettings);

		if(r.IsEmptyElement == true)
		{
			return default(T);
		}

		r.Read();
		// Moves past the Item wrapper written by WriteClass, so Deserialize starts at the
		// serialized object.
		r.ReadStartElement("Item");
		T c = (T)x.Deserialize(r);

		if (r.NodeType != XmlNodeType.None)
		{
			r.ReadEndElement();
		}

		return c;
	}
}
