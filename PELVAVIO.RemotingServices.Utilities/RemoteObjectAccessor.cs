using System;
using System.Runtime.Remoting;
using PELVAVIO.Common.ObnoVio ;

namespace PELVAVIO.RemotingServices.Utilities
{
	public class RemoteObjectAccessor
	{
		public static object GetRemoteObject(Type aType)
		{
			object	aRemObj=null;
			try
			{
				// try to retrieve a remote object for the give type. The remote configuration
				// is contained in the app config that can be loaded via RemoteConfigurationHelper.ConfigureRemoting
				// this allows different configurations, protocol schemes and machines to be used

				// first we need to get the registration values
				string strObjURI=GetObjectURI(aType);
				// a null URI means no well-known client entry was registered for this exact type
				if (strObjURI != null)
				{
					aRemObj=Activator.GetObject(aType,strObjURI);
				}
				else
				{
					// report an error
					string strMessage=string.Format("Remote object entry not found for given type (type={0})",aType.ToString());
					throw new PELVAVIOApplicationException(strMessage);
				}
			}
			catch (Exception ex )
			{
				// the application exception above is wrapped again here, so callers only ever see
				// ApplicationException
				string strMessage=string.Format("RemoteObjectAccessor::GetRemoteObject failed with {0} (type={1})",ex.Message,aType.ToString());
				throw new ApplicationException(strMessage);

			}

			return aRemObj;
		}
		public static string GetObjectURI(Type aType)
		{
			WellKnownClientTypeEntry[] remClientTypes=RemotingConfiguration.GetRegisteredWellKnownClientTypes();
			if (remClientTypes == null || remClientTypes.Length < 1) return null;

			string strRetVal=null;
			// the loop stops at the first match, so if a type is registered twice the earlier
			// entry wins
			for (int i=0;i<remClientTypes.Length && strRetVal == null;i++)
			{
				// find the type in question
				if (remClientTypes[i].ObjectType == aType)
				{
					strRetVal=remClientTypes[i].ObjectUrl;
				}
			}
			return strRetVal;
		}

	}
}
