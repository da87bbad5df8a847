/*
 * Turns objects into XmlDocument content and back by passing XML through an in-memory stream in
 * UTF-16 with XmlSerializer. Serialize fills a document the caller supplies, and Deserialize
 * returns a new object of the given type.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace PELVAVIO.RemotingServices.Utilities
{
	public class XmlSerializationHelper
	{
		public static void Serialize(object obj, XmlDocument dom)
		{
			// serialize the object
			MemoryStream stream=new MemoryStream();
			try
			{
				XmlTextWriter writer=new XmlTextWriter(stream,System.Text.Encoding.Unicode);
				XmlSerializer serializer=new XmlSerializer(obj.GetType());
				serializer.Serialize(writer,obj);
				stream.Position=0;
				dom.Load(stream);
			}
			finally
			{
				stream.Close();
			}
		}
		public static object Deserialize(Type type,XmlDocument dom)
		{
			object obj = Activator.CreateInstance(type);
			MemoryStream stream=new MemoryStream();
			try
			{
				XmlTextWriter xtw=new XmlTextWriter(stream,System.Text.Encoding.Unicode);
				
				dom.WriteTo(xtw);
				// Flushing pushes the buffered XML into the stream before it is rewound and read
				// back.
				xtw.Flush();
		
				stream.Position=0;

				XmlTextReader reader=new XmlTextReader(stream);
				// With no resolver, external references in the document are not fetched while
				// reading.
				reader.XmlResolver=null;
				XmlSerializer serializer=new XmlSerializer(type);
				obj=serializer.Deserialize(reader);
				reader.Close();
				xtw.Close();
				return obj;
			}
			finally
			{
				stream.Close();
			}
		}

	}
}
