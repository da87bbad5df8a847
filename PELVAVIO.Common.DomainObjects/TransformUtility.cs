/*
 * Validates an XML fragment against a schema collection and applies XSL transforms to an
 * XmlDocument. Transform re-encodes the document through a memory stream into an XPathDocument and
 * loads the transform's output into a new XmlDocument; the ASCII and Unicode variants differ only
 * in that encoding.
 */
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Schema;
using System.IO;

namespace PELVAVIO.Common.DomainObjects
{	
	public class TransformUtility
	{
		public XmlDocument Validate(string data, XmlSchemaCollection schema)
		{
			XmlParserContext context = new XmlParserContext(null, null, "", XmlSpace.None); 

			// XmlNodeType.Element makes the reader take data as element content rather than as a
			// full document.
			XmlValidatingReader reader =  new XmlValidatingReader(data, XmlNodeType.Element, context);
			reader.XmlResolver = null;

			XmlDocument doc = new XmlDocument();			

			reader.ValidationType = System.Xml.ValidationType.Schema; 

			reader.Schemas.Add(schema);

			reader.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(ValidationEventHandle);

			doc.Load(reader);

			return doc;
		}

		public XmlDocument Transform(XmlDocument doc, XslTransform transfrom)
		{
			return Transform(doc, transfrom, System.Text.Encoding.ASCII);
		}

		public XmlDocument TransformUnicode(XmlDocument doc, XslTransform transfrom)
		{
			return Transform(doc, transfrom, System.Text.Encoding.Unicode);
		}

		private void ValidationEventHandle(object sender, ValidationEventArgs args)
		{
			// Warnings reach this handler as well as errors, and each one aborts doc.Load.
			throw new XmlSchemaException(args.Message);

		}

		private XmlDocument Transform(XmlDocument doc, XslTransform transfrom, System.Text.Encoding encoding)
		{
			MemoryStream ms = new MemoryStream();

			ms.Position = 0;

			XmlTextWriter t = new XmlTextWriter(ms, encoding);
			doc.WriteTo(t);
			
			// Flush and rewind both matter, because XPathDocument must read the whole serialized
			// document from its start.
			t.Flush();
			ms.Position = 0;
			
			XPathDocument xpdoc = new XPathDocument(ms);


			XmlReader r = transfrom.Transform(xpdoc, null);
			XmlDocument d = new XmlDocument();

			d.Load(r);

			return d;
		}

	}
}
