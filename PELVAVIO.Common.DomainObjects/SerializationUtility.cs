/*
 * Converts objects to and from byte arrays with BinaryFormatter, and to and from XmlDocument or
 * string form with XmlSerializer. The public wrappers hand off to the Serialize and Deserialize
 * overloads, which build a MemoryStream, StringWriter or StringReader, run the formatter or
 * serializer, and close the streams in finally blocks that swallow any error from closing. Errors
 * from the work itself are rethrown unchanged, and the Soap pair always throws
 * NotImplementedException.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace PELVAVIO.Common.DomainObjects
{
	public class SerializationUtility
	{
		#region Member constants		

		const string ERR_SOAP_NOT_IMPL = "Soap Serialization is not implemented in this release";
		const string XML_ATTR_NS = "xmlns";

		#endregion Member constants

		#region Constructors
		
		/// <summary>
		/// Private, so the class is reached only through its static methods.
		/// </summary>
		private SerializationUtility()
		{			
		}

		#endregion Constructors
				
		#region Public methods

		public static byte[] BinarySerialize(object obj)
		{			
			return Serialize(obj, new BinaryFormatter());
		}

		public static object BinaryDeserialize(byte[] data)
		{			
			return Deserialize(data, new BinaryFormatter());
		}

		public static byte[] SoapSerialize(object obj)
		{			
			throw new NotImplementedException(ERR_SOAP_NOT_IMPL);
		}

		public static object SoapDeserialize(byte[] data)
		{
			throw new NotImplementedException(ERR_SOAP_NOT_IMPL);
		}

		public static XmlDocument XmlSerialize(object obj)
		{
			XmlDocument dom = new XmlDocument();
			
			Serialize(obj, dom);

			return dom;
		}

		public static XmlDocument XmlSerializeAndStripNS(object obj)
		{
			XmlDocument dom = new XmlDocument();
			
			Serialize(obj, dom);

			XmlAttributeCollection atts = dom.DocumentElement.Attributes;
			// Walks backward because Remove shifts later attributes down. Every root attribute
			// whose lower-cased name starts with xmlns is removed, so xmlns and xmlns:xsi both go,
			// while attributes on child elements stay.
			for(int i=atts.Count-1; i >= 0; i--)
			{
				XmlAttribute att = atts[i];
				if (att.Name.ToLower().StartsWith(XML_ATTR_NS))
					atts.Remove(att);
			}

			return dom;
		}

		public static string XmlStringSerialize(object obj)
		{
			string xml = null;
			
			Serialize(obj, ref xml);

			return xml;
		}

		public static string XmlStringSerializeAndStripNS(object obj)
		{
			XmlDocument dom = new XmlDocument();
			
			Serialize(obj, dom);

			XmlAttributeCollection atts = dom.DocumentElement.Attributes;
			// Same backward walk, and a root attribute named encoding is also set to utf-8.
			for(int i=atts.Count-1; i >= 0; i--)
			{
				XmlAttribute att = atts[i];
				if (att.Name.ToLower().StartsWith(XML_ATTR_NS))
					atts.Remove(att);
				else if (att.Name.ToLower() == "encoding")
					dom.DocumentElement.Attributes[i].Value = "utf-8";
			}
			// The encoding is named in the XML declaration, not in an attribute of the root.
			if (dom.FirstChild is XmlDeclaration)
				((XmlDeclaration)dom.FirstChild).Encoding = "utf-8";

			return dom.OuterXml;
		}

		public static object XmlDeserialize(Type type, XmlDocument dom)
		{
			
			return Deserialize(type, dom); ;
		}

		public static object XmlStringDeserialize(Type type, string xml)
		{
			
			return Deserialize(type, xml);
		}

		#endregion Public methods

		#region Private Methods
		
		public static byte[] Serialize(object obj, IFormatter formatter)
		{
			MemoryStream ms = null;
			byte[] data = null;
			try
			{
				ms = new MemoryStream();

				formatter.Serialize(ms, obj);

				data = ms.ToArray();

			}
			catch
			{
				throw;
			}
			finally
			{
				try
				{
					ms.Close();
				}
				catch
				{}
			}

			return data;
		}

		/// <summary>
		/// A null data array makes the MemoryStream constructor throw ArgumentNullException, which
		/// is rethrown to the caller.
		/// </summary>
		public static object Deserialize(byte[] data, IFormatter formatter)
		{
			MemoryStream ms = null;
			object obj = null;

			try
			{
				ms = new MemoryStream(data);
				
				obj = formatter.Deserialize(ms);					
			}
			catch
			{
				throw;
			}
			finally
			{
				try
				{
					ms.Close();
				}
				catch
				{}
			}

			return obj;
		}

		/// <summary>
		/// Writes obj as UTF-16 into memory and loads it into dom, replacing any content dom held.
		/// A null obj throws at obj.GetType().
		/// </summary>
		public static void Serialize(object obj, XmlDocument dom)
		{
			XmlTextWriter w = null;
			XmlSerializer s = null;
			MemoryStream ms = null;
			try
			{
				ms = new MemoryStream();
                w = new XmlTextWriter(ms, System.Text.Encoding.Unicode);

				s = new XmlSerializer(obj.GetType());

				s.Serialize(w, obj);

				// Load reads from the current position, which after writing is the end, so the
				// stream is rewound first.
				ms.Position = 0;
				dom.Load(ms);
			}
			catch
			{
				throw;
			}
			finally
			{
				try
				{
					ms.Close();
					w.Close();
				}
				catch
				{}
			}
		}

		/// <summary>
		/// Copies dom out as UTF-16 text in memory, then has XmlSerializer read it back as type.
		/// </summary>
		public static object Deserialize(Type type, XmlDocument dom)
		{
			XmlTextWriter w = null;
			object obj = null;
			MemoryStream ms = null;
			XmlTextReader r	 = null;
			XmlSerializer s = null;

			try
			{
				ms = new MemoryStream();
                w = new XmlTextWriter(ms, System.Text.Encoding.Unicode);

				dom.WriteTo(w);
				// Flush moves buffered output into ms before the rewind; without it the reader
				// could see a cut-off document.
				w.Flush();
				ms.Position = 0;

				r = new XmlTextReader(ms);
				// A null resolver keeps the reader from fetching external DTDs or entities.
				r.XmlResolver = null;

				// Throws MissingMethodException before any parsing if type has no public
				// parameterless constructor; the object returned is the one XmlSerializer builds.
				obj = Activator.CreateInstance(type);

				s = new XmlSerializer(type);

				obj = s.Deserialize(r);

				return obj;
			}
			catch
			{
				throw;
			}
			finally
			{
				try
				{
					ms.Close();
					w.Close();
					r.Close();
				}
				catch
				{}
			}
		}

		/// <summary>
		/// xml is assigned only after Serialize succeeds, so on failure it keeps the caller's
		/// value.
		/// </summary>
		public static void Serialize(object obj, ref string xml)
		{
			XmlTextWriter w = null;
			XmlSerializer s = null;
			StringWriter ms = null;

			try
			{
				ms = new StringWriter();
				w = new XmlTextWriter(ms);

				s = new XmlSerializer(obj.GetType());

				s.Serialize(w, obj);

				xml = ms.ToString();
			}
			catch
			{
				throw;
			}
			finally
			{
				try
				{
					ms.Close();
					w.Close();
				}
				catch
				{}
			}
		}

		/// <summary>
		/// Reads the string directly, with no intermediate stream, and a null xml makes
		/// StringReader throw ArgumentNullException.
		/// </summary>
		public static object Deserialize(Type type, string xml)
		{
			XmlTextReader r  = null;
			object obj = null;
			StringReader ms = null;
			XmlSerializer s = null;

			try
			{
				ms = new StringReader(xml);
				r	 = new XmlTextReader(ms);
				r.XmlResolver = null;
				s = new XmlSerializer(type);

				obj = Activator.CreateInstance(type);
				obj = s.Deserialize(r);

			}
			catch
			{
				throw;
			}
			finally
			{
				try
				{
					ms.Close();
					r.Close();
				}
				catch
				{}
			}

			return obj;
		}

		#endregion
		
	}
}
