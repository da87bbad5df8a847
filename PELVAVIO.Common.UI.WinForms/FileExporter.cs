using System;
using System.Xml;
using System.Data;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;


namespace PELVAVIO.Common.UI.WinForms
{
	/// <summary>
	/// Summary description for FileExporter.
	/// </summary>
	public class FileExporter
	{
		/// <summary>
		/// Export the contents of a control to the given format and open it
		/// </summary>
		public void ExportControlContents(Control control, ExportFormat exportFormat, string name)
		{
			// Both are declared outside the try so the finally block can close whichever of them
			// was opened before a failure.
			FileStream fs = null;
			XmlTextWriter writer = null;

			try
			{
				//create a dataset from the contents of the control
				DataSet ds = ToDataSet(control, name);

				// Every format except Xml is written as HTML; the target application opens the
				// .htm file and renders the table itself.
				string fileName = string.Empty;
				//if the user is not exporting to xml, write out to a temp html file
				//that will be open in the corresponding application later
				//otherwise, use xml file extension
				if (exportFormat != ExportFormat.Xml)
					fileName = System.IO.Path.GetTempFileName() + ".htm";
				else
					fileName = System.IO.Path.GetTempFileName() + ".xml";

				//create a file stream to contain the xml document on the hard drive
				fs = new FileStream(fileName, System.IO.FileMode.Create);

				//create an xmlvwritetextwriter to write to the file stream
				writer = new XmlTextWriter(fs, Encoding.Unicode);

				//create an xmldatadocument to contain the rows and columns of the specified datatable
				XmlDataDocument xmlDoc = new XmlDataDocument(ds);

				//handle the writing of xml data for the different formats
				if (exportFormat != ExportFormat.Xml)
				{
					//generate and load an xslt stylesheet
					string xslString = GenerateXSLStylesheet(ds.Tables[0]);

					// The stylesheet is built as a string, so it is parsed into a document before
					// XslTransform can load it.
					XmlDocument xsl = new XmlDocument();
					xsl.LoadXml(xslString);

					XslTransform xslTransform = new XslTransform();
					xslTransform.Load(xsl, null, null);

					//apply the stylesheet to the xmldocument
					//write the xmldatadocument to the hard drive as an xml file destined
					//for excel
					xslTransform.Transform(xmlDoc, null, writer, null);
				}
				else //for outputting the file as xml, it doesn't require xslt
				{
					// The raw dataset XML is written unchanged, with NewDataSet as the root and
					// one element per row named after the table.
					xmlDoc.WriteTo(writer);
				}

				// The file is closed first, so the application opens it whole and unlocked; closing
				// it again in the finally block does nothing.
				writer.Close();

				//launch the appropriate application with the xml file on the hard drive
				StartApplication(exportFormat, fileName);

			}
			finally
			{
				//be sure to close the xml textwriter & filestream!
				if (writer != null)
					writer.Close();
				// The writer is closed first so its buffered output reaches the stream before the
				// stream itself is closed.
				if (fs != null)
					fs.Close();
			}
		}
		/// <summary>
		/// Convert the relavent data from the specified control to a dataset for use with xml writing
		/// </summary>
		public DataSet ToDataSet(Control control, string tableName)
		{
			// Handle ListView control.
			if (control is ListView)
				return ToDataSet(control as ListView, tableName);

			// Cannot convert the control to a datatable.
			return null;
		}
		/// <summary>
		/// convert a listview control to a dataset for xml dumping
		/// </summary>
		public DataSet ToDataSet(ListView listView, string tableName)
		{
			// The dataset keeps its default name NewDataSet, which the generated stylesheet's
			// for-each select path depends on.
			DataSet destination = new DataSet();
			// Add table.
			DataTable targetTable = destination.Tables.Add(tableName);
			//remove the spaces from columm heading and replace them with underscores
			foreach (ColumnHeader sourceColumn in listView.Columns)
			{
				// Whitespace becomes underscores because column names turn into XML element names;
				// "Order Date" becomes "Order_Date" and GenerateXSLStylesheet turns it back into a
				// space for the heading.
				string columnName = sourceColumn.Text.Trim();
				string tmp = string.Empty;

				foreach (char c in columnName.ToCharArray())
				{
					if (!char.IsWhiteSpace(c))
						tmp += c;	//add the character to the new string if it isn't a white space character
					else
						tmp += '_';	//replace a space with an underscore
				}

				// Add column.
				targetTable.Columns.Add(tmp);
			}
			// A row with more subitems than there are columns makes Rows.Add throw; a row with
			// fewer leaves the remaining cells empty.
			foreach (ListViewItem item in listView.Items)
			{		
				// Every cell is stored as text, so every column of the table has type string.
				string[] itemValues = new string[item.SubItems.Count];

				for (int i = 0; i < item.SubItems.Count; i++)
					itemValues[i] = item.SubItems[i].Text;

				// Add row.
				targetTable.Rows.Add(itemValues);
			}
			return destination;		
		}
		/// <summary>
		/// Create an xsl stylesheet for prettying up our xml output for excel
		/// </summary>
		public string GenerateXSLStylesheet(DataTable dataTable)
		{
			//create an array of all the column headers
			string[] headers = new string[dataTable.Columns.Count];

			//iterate over each datacolumn and create a header from each
			for(int i = 0; i < dataTable.Columns.Count; i++)
			{
				//replace the underscores with spaces
				string name = dataTable.Columns[i].ColumnName.Replace("_", " ");
				//add the column name to the headers
				headers[i] = name;
			}

			// Both writers are declared outside the try so the finally block can close them even
			// if building the stylesheet fails.
			XmlTextWriter writer = null;
			StringWriter textWriter = null;
	
			try
			{
				//create a stringwrter and xmltextwriter
				textWriter = new StringWriter();
				writer = new XmlTextWriter(textWriter);
				// Namespaces must be on for the "xsl" prefix to be written with the XSLT namespace
				// declaration.
				writer.Namespaces = true;
				writer.Formatting = Formatting.Indented;
				
				writer.WriteStartElement("xsl", "stylesheet", "http://www.w3.org/1999/XSL/Transform");
				writer.WriteAttributeString("version", "1.0");
        
				
				writer.WriteStartElement("xsl", "template", "http://www.w3.org/1999/XSL/Transform");
				writer.WriteAttributeString("match", "/");

				writer.WriteStartElement("HTML");

				writer.WriteStartElement("HEAD");
				writer.WriteStartElement("STYLE");

				//add the css code to set the appropriate background color for our headers
				writer.WriteRaw(".HDR { background-color:bisque;font-weight:bold }");

				writer.WriteEndElement();
				writer.WriteEndElement();

				writer.WriteStartElement("BODY");
				writer.WriteStartElement("TABLE");

				//set a border around each column/row
				writer.WriteAttributeString("border", "1");

				//create group elements for each column of data so we can set the allignment		
				foreach(DataColumn dc in dataTable.Columns)
				{
					// Columns built by ToDataSet are always string, so in practice every COLGROUP
					// gets left alignment.
					writer.WriteStartElement("COLGROUP");
						
					//set all columns to 100 pixels in width
					writer.WriteAttributeString("WIDTH", "100");

					//check the datatype so we can set the allignment correctly
					//for columns containing numbers
					if (dc.DataType == typeof(string))
						writer.WriteAttributeString("ALIGN", "left");
					else
						writer.WriteAttributeString("ALIGN", "right");

					writer.WriteEndElement();
				}
				
      
				//write out the <td> element for our headings table row		
				for(int i = 0; i < dataTable.Columns.Count; i++)
				{
					writer.WriteStartElement("TD");
					writer.WriteAttributeString("CLASS", "HDR");

					// WriteString escapes the heading text, so a heading may contain < or &.
					writer.WriteString(headers[i]);	//write out the header text

					writer.WriteEndElement();
				}

				writer.WriteStartElement("xsl", "for-each", "http://www.w3.org/1999/XSL/Transform");
				// The path must match the dataset XML exactly, NewDataSet/<tableName>, with the table
				// name encoded as the dataset encodes it into an element name.
				writer.WriteAttributeString("select", "NewDataSet/" + XmlConvert.EncodeLocalName(dataTable.TableName));

				writer.WriteStartElement("TR");

				foreach (DataColumn dc in dataTable.Columns)
				{
					writer.WriteStartElement("TD");

					//bind the corresponding xml value of the data column
					//to the appropriate column
					writer.WriteStartElement("xsl", "value-of", "http://www.w3.org/1999/XSL/Transform");
					// The select uses the underscored column name, encoded as the dataset encodes
					// it into the element name in its XML.
					writer.WriteAttributeString("select", XmlConvert.EncodeLocalName(dc.ColumnName));

					writer.WriteEndElement();
					writer.WriteEndElement();
				}

				//close off TR tag
				writer.WriteEndElement();

				//close off xsl-for-each element
				writer.WriteEndElement();

				//close off TABLE, BODY, HTML, xsl-template, and xsl-lstylesheet tags
				writer.WriteEndElement();
				// The five closes must match the five elements still open, from TABLE out to the
				// stylesheet root, or the returned XSL is malformed.
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndElement();
				// Flush moves all output into the StringWriter before its text is read.
				writer.Flush();
				return textWriter.ToString();
			}
			finally
			{
				//be sure to close the xmltextwriter to clean up all resources
				if (writer != null)
					writer.Close();
				if (textWriter != null)
					textWriter.Close();
			}
		}
		/// <summary>
		/// Start the appropriate application based on the given file format
		/// </summary>
		private void StartApplication(ExportFormat exportFormat, string fileName)
		{
			// Format values not handled by the switch leave this empty, and Process.Start then
			// fails.
			string exportApplication = string.Empty;

			switch(exportFormat)
			{
				case ExportFormat.Excel:
					exportApplication = "excel";
					break;
				case ExportFormat.Word:
					exportApplication = "winword";
					break;
				case ExportFormat.PowerPoint:
					exportApplication = "powerpnt";
					break;
				case ExportFormat.Html:
				case ExportFormat.Xml:
					exportApplication = "iexplore";
					break;
				default:
					break;
			}
      
			// The file name is quoted so temp paths that contain spaces reach the application as a
			// single argument.
			ProcessStartInfo pi = new ProcessStartInfo(exportApplication, "\"" + fileName + "\"");
			System.Diagnostics.Process.Start(pi);
		}

	}
}
