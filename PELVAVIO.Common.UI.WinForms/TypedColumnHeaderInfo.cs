using System;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms
{
	/// <summary>
	/// column header information including a dataType which is used for sorting the list(to allow for int and dates to be sorted differently)
	/// </summary>
	[Serializable]
	public class TypedColumnHeaderInfo
	{
		/// <summary>
		/// Stored as a Type but exposed as text through TheType, so the serialized form only
		/// carries a name from the fixed list below.
		/// </summary>
		private System.Type dataType;
		public int Width;
		public String Text;
		public HorizontalAlignment Alignment;

		// Whether or not to display a column
		public bool Display;

		/// <summary>
		/// Parameterless constructor so the class can be created by serializers; dataType stays
		/// null until TheType is set.
		/// </summary>
		public TypedColumnHeaderInfo()
		{
		}


		public TypedColumnHeaderInfo(Type type, int width, String text, HorizontalAlignment alignment, bool display)
		{
			dataType = type;
			Width = width;
			Text = text;
			Alignment = alignment;
			Display = display;
		}

		/// <summary>
		/// Text name of the column type. Get returns null for any type not listed; set throws
		/// ArgumentException for any other name, so names must match exactly, in lower case.
		/// </summary>
		public string TheType
		{
			get
			{	
				// Names here must stay in step with the case labels in the setter, or a value read
				// out will not read back in.
				if(dataType == typeof(string)) return "string";
				else if(dataType == typeof(float)) return "single";
				else if(dataType == typeof(double)) return "double";
				else if(dataType == typeof(int)) return "int32";
				else if(dataType == typeof(short)) return "int16";
				else if(dataType == typeof(long)) return "int64";
				else if(dataType == typeof(DateTime)) return "datetime";
				else if(dataType == typeof(bool)) return "boolean"; 
				else return null;
			}
			set
			{
				switch(value)
				{
					case "string":
						dataType = typeof(string);
						break;
					case "double":
						dataType = typeof(System.Double);
						break;
					case "single":
						dataType = typeof(System.Single);
						break;
					case "int32":
						dataType = typeof(System.Int32);
						break;
					case "int16":
						dataType = typeof(System.Int16);
						break;
					case "int64":
						dataType = typeof(System.Int64);
						break;
					case "datetime":
						dataType = typeof(System.DateTime);
						break;
					case "boolean":
						dataType = typeof(System.Boolean);
						break;
					default:						
						// We don't know this type, throw an exception
						throw new ArgumentException("unexpected type");
				}

			}

		}

	}
}
