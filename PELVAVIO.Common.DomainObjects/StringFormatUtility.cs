/*
 * Wraps string.Format so that formatting never throws: on any exception, such as a bad placeholder
 * or too few arguments, the format string comes back unchanged.
 */
using System.Runtime.Serialization.Formatters.Binary;

namespace PELVAVIO.Common.DomainObjects
{
	public class StringFormatUtility
	{			
		private StringFormatUtility()
		{
		}

		/// <summary>
		/// Copies args into a fresh object[], and null args become an empty one, so "{0}" with null
		/// args throws FormatException and returns "{0}".
		/// </summary>
		public static string Format(string format, DomainObject[] args)
		{
			string str = format;

			object[] formatArgs = null;
			
            try
			{                
                if (args != null)
                {
                    formatArgs = new object[args.Length];
                    args.CopyTo(formatArgs, 0);
                }
                else
                    formatArgs = new object[0];

                str = string.Format(format, formatArgs);
			}
			catch
			{
				str = format;
			}

			return str; 
		}

		public static string Format(string format, params object[] args)
		{
			string str = format;
			object arg = null;
            try
            {
                // With null or empty args, string.Format is skipped, so an escape like {{ is
                // returned still doubled.
                if (args != null && args.Length > 0)
                {
					for (int i = 0; i < args.Length; i++)
					{
						arg = args[i];

						// Null entries become <null> and are written back into args, so an array
						// passed in directly is changed.
						if (arg == null)
							args[i] = "<null>";
						else if (arg.GetType().IsInterface) // hack
						{
							args[i] = arg.ToString();
						}
					}
                    str = string.Format(format, args);
                }
            }
			catch 
			{
				str = format;
			}
		
			return str;	
		}

		public static string Format(string format, object arg)
		{
			string str = format; 
			try
            {
				if (arg == null)
					arg = "<null>";
				else if (arg.GetType().IsInterface) // hack
				{
					arg = arg.ToString();
				}				

				str = string.Format(format, arg);
            }
			catch 
			{
				str = format;
			}
		
			return str;
		}
	}
}
