using System;
using System.Runtime.Remoting;
using System.Configuration;
using PELVAVIO.Common.ObnoVio;

namespace PELVAVIO.RemotingServices.Utilities
{
	public class RemoteConfigurationHelper
	{
		public RemoteConfigurationHelper()
		{
		}
		public static void ConfigureRemoting(string strDefaultName)
		{
			try
			{
				// first try to load it using our config tags
				string	strFile=ConfigurationSettings.AppSettings["PELVAVIO.REMOTING.CONFIGFILE"];

				// an unset or empty setting falls back to the default file in the application base
				// directory
				if ( strFile == null || strFile.Length <1)
				{
					// otherwise try the default location
					strFile=AppDomain.CurrentDomain.BaseDirectory+"\\"+strDefaultName;
				}

				// this always holds after the fallback, so the else branch is not reached here
				if ( strFile != null && strFile.Length >0)
				{
					// load it
					RemotingConfiguration.Configure(strFile);
				}
				else
				{
					// report we are unable to load it
					throw new CriticalException("Unable to configure remoting environment due to missing config file");
				}

			}
			catch(Exception e )
			{
				// every failure, including a missing or invalid file, surfaces as
				// CriticalException carrying only the message
				throw new CriticalException(e.Message);

			}
		}
		
}
}
