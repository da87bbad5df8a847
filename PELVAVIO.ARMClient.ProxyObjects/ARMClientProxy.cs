/*
 * Wraps the ArmWS2 SOAP proxy with typed calls for trip documents, stop summaries, part packaging,
 * arrivals and stop or route updates. Each network call builds a fresh proxy from app settings in
 * GetArmWs. It then sends ids or a binary-serialized ArmTripDoc, and turns returned byte arrays
 * back into domain objects through SerializationUtility. LoadFromFile and Save instead round-trip
 * an ArmTripDoc through an XML file with XmlSerializer, using the private Serialize and
 * Deserialize helpers. No state is kept between calls.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web.Services.Protocols;
using System.Net;
using System.Xml;
using System.Text;
using System.Xml.Serialization;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARMClient.ProxyObjects
{
	public class ARMClientProxy
	{
		public ARMClientProxy()
		{
		}
		
		public ArmStopSummary GetStopSummary(int EZStopId)
		{
			ArmWS2 webSvc = GetArmWs();
			byte[] bytes = webSvc.GetStopSummary(EZStopId);
			// The as cast yields null rather than throwing when the bytes decode to some other
			// type.
			return SerializationUtility.BinaryDeserialize(bytes) as ArmStopSummary;
		}
		
		public ArmTripDoc LoadFromFile(string filename)
		{
			XmlDocument doc = new XmlDocument();

			try
			{
				//Load the document
				doc.Load(filename);

				//Convert it to an object
				return Deserialize(typeof(ArmTripDoc), doc) as ArmTripDoc;
			}
			catch (Exception exc)
			{
				throw exc;
			}
		}
		
		//Get trip document for mobile service
		public ArmTripDoc LoadByTripId(int TripInstanceId)
		{
			//Get proxy
			ArmWS2 webSvc = GetArmWs();

			try
			{
				byte[] bytes = webSvc.GetTripById(TripInstanceId);

				//Convert it to an object
				return SerializationUtility.BinaryDeserialize(bytes) as ArmTripDoc;
			}
			catch (Exception exc)
			{
				throw exc; 
			}
		}

		//Get trip document for mobile service
		public ArmTripDoc  LoadByStopId(int StopDetailInstanceId)
		{
			//Get proxy
			ArmWS2 webSvc = GetArmWs();

			try
			{
				byte[] bytes = webSvc.GetTripByStopId(StopDetailInstanceId);

				//Convert it to an object
				return SerializationUtility.BinaryDeserialize(bytes) as ArmTripDoc;
			}
			catch (Exception exc)
			{
				throw exc;
			}
		}

		public void Save(ArmTripDoc doc, string filename)
		{
			XmlDocument xml = new XmlDocument();
			Serialize(doc, xml);
			xml.Save(filename);
		}

		//MOBILE TRIP UPDATE
		public int  SendStopUpdate(ArmTripDoc doc, int StopDetailInstanceId)
		{
			// The first address DNS returns for this machine is sent as the caller's address; an
			// empty address list would throw IndexOutOfRangeException at the index below.
			string hostname = System.Net.Dns.GetHostName();
			IPAddress[] addresses = Dns.Resolve(hostname).AddressList;
			IPAddress address = addresses[0];

			ArmWS2 webSvc = GetArmWs();
			// doc and doc.Trip must be non-null, since the trip instance id passed alongside the
			// bytes is read from them.
			byte[] bytes = SerializationUtility.BinarySerialize(doc);
			return webSvc.PerformStopUpdate(doc.Trip.TRIP_INSTANCE_ID, StopDetailInstanceId, bytes, address.ToString());
		}

		public int SendRouteUpdate(ArmTripDoc doc)
		{
			string hostname = System.Net.Dns.GetHostName();
			IPAddress[] addresses = Dns.Resolve(hostname).AddressList;
			IPAddress address = addresses[0];

			ArmWS2 webSvc = GetArmWs();
			byte[] bytes = SerializationUtility.BinarySerialize(doc);
			return webSvc.PerformRouteUpdate(doc.Trip.TRIP_INSTANCE_ID, bytes, address.ToString());
		}

		public void  ArriveStop(int stopDetailInstanceId, DateTime arrivalTime)
		{
			ArmWS2 webSvc = GetArmWs();
			// Ticks counts 100-nanosecond units, so a time one second later is 10,000,000 larger;
			// DateTime.Kind is not sent.
			webSvc.ArriveStop(stopDetailInstanceId, arrivalTime.Ticks);
		}

		public ArmPartPackaging GetPartPackaging(int CustomerId, string PartNumber, string OriginAlias, string DestAlias)
		{
			//Get proxy
			ArmWS2 webSvc = GetArmWs();

			try
			{
				byte[] bytes = webSvc.GetPartPackaging(CustomerId, OriginAlias, DestAlias, PartNumber);

				//Convert it to an object
				return SerializationUtility.BinaryDeserialize(bytes) as ArmPartPackaging;
			}
			catch (Exception exc)
			{
				throw exc; 
			}
		}

		//CONVERTING
		private static void Serialize(Object obj, XmlDocument dom)
		{
			MemoryStream mem = new MemoryStream();
			try
			{
				XmlTextWriter w = new XmlTextWriter(mem, Encoding.Unicode);
				XmlSerializer ser = new XmlSerializer(obj.GetType());
				ser.Serialize(w, obj);
				// Rewinding is required because Load reads from the stream's current position,
				// which sits at the end after writing.
				mem.Position = 0;

				dom.Load(mem);
			}
			finally
			{
				mem.Close();
			}
		}

		private static Object Deserialize(Type type, XmlDocument dom)
		{
			Object obj = Activator.CreateInstance(type);

			MemoryStream mem = new MemoryStream();
			try
			{
				XmlTextWriter w = new XmlTextWriter(mem, Encoding.Unicode);
				dom.WriteTo(w);
				// Flush moves buffered writer output into the stream before it is rewound and
				// read; without it the reader could see a truncated document.
				w.Flush();
				mem.Position = 0;

				XmlTextReader r = new XmlTextReader(mem);
				XmlSerializer ser = new XmlSerializer(type);

				obj = ser.Deserialize(r);

				r.Close();
				w.Close();

				return obj;
			}
			finally
			{
				mem.Close();
			}
		}

		private ArmWS2 GetArmWs()
		{
			ArmWS2 webSvc = new ArmWS2();
			// Timeout is in milliseconds; int.Parse throws if the setting is missing or not a
			// whole number, so every service call fails until it is set.
			webSvc.Timeout = int.Parse(ConfigurationSettings.AppSettings["ARM_CLIENT_TIMEOUT"]);
			webSvc.Url = ConfigurationSettings.AppSettings["ARM_WEB_SERVER_URL"];
			// Only the exact, case-sensitive value NT attaches explicit credentials; any other
			// value leaves the proxy without them.
			if (ConfigurationSettings.AppSettings["ARM_WEB_SERVER_AUTHENTICATION"] == "NT")
			{
				webSvc.PreAuthenticate = true;
				webSvc.Credentials = new NetworkCredential(ConfigurationSettings.AppSettings["ARM_WEB_SERVER_USERNAME"], ConfigurationSettings.AppSettings["ARM_WEB_SERVER_PASSWORD"], ConfigurationSettings.AppSettings["ARM_WEB_SERVER_DOMAIN"]);
			}
			return webSvc;
		}
	}
}
