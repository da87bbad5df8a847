// Stand-in for the ARM web service (ArmWS2), which cannot be had here: a small SOAP server on
// HttpListener that answers the methods ARMClientProxy calls, in ArmWS2's namespace, from trip
// documents (the XML form that ARMClientProxy.Save writes) and part packaging records read from a
// data folder at start. Updates are taken into the trips it holds in memory; the files are not
// changed. Results are binary-serialized with SerializationUtility, as the proxy expects.
// usage: mono ArmServer.exe PORT DATA_FOLDER
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using PELVAVIO.ARM.DomainObjects;
using PELVAVIO.Common.DomainObjects;

namespace ArmServer
{
	/// <summary>
	/// A part packaging record of a customer, as PartPackaging.xml holds them.
	/// </summary>
	public class PartPackagingRecord
	{
		public int CustomerId;
		public ArmPartPackaging Packaging;
	}

	public class ArmService
	{
		const string Ns = "http://fleetrouting.example/webservices/";
		private List<ArmTripDoc> m_trips = new List<ArmTripDoc>();
		private List<PartPackagingRecord> m_parts = new List<PartPackagingRecord>();
		private int m_lastUpdateId = 0;
		private int m_lastRequirementId = 900000;

		public ArmService(string dataFolder)
		{
			XmlSerializer tripSerializer = new XmlSerializer(typeof(ArmTripDoc));
			foreach (string file in Directory.GetFiles(dataFolder, "Trip*.xml"))
			{
				using (XmlReader reader = XmlReader.Create(file))
					m_trips.Add((ArmTripDoc)tripSerializer.Deserialize(reader));
			}
			string partsFile = Path.Combine(dataFolder, "PartPackaging.xml");
			if (File.Exists(partsFile))
			{
				using (XmlReader reader = XmlReader.Create(partsFile))
					m_parts = (List<PartPackagingRecord>)new XmlSerializer(typeof(List<PartPackagingRecord>)).Deserialize(reader);
			}
		}

		#region methods of ArmWS2
		public byte[] GetStopSummary(int stopId)
		{
			ArmTripDoc trip = TripOfStop(stopId);
			ArmStop stop = StopOf(trip, stopId);
			ArmStopSummary summary = new ArmStopSummary();
			summary.STOP_DETAIL_INSTANCE_ID = stop.STOP_DETAIL_INSTANCE_ID;
			summary.TRIP_INSTANCE_ID = trip.Trip.TRIP_INSTANCE_ID;
			summary.EZ_STOP_ID = stop.STOP_DETAIL_INSTANCE_ID;
			summary.STOP_NUMBER = stop.STOP_NUMBER;
			summary.ENTITY_NAME = stop.ENTITY_NAME;
			summary.SCHED_ARRV_DATETIME = stop.SCHED_ARRV_DATETIME;
			summary.SCHED_DEPART_DATETIME = stop.SCHED_DEPART_DATETIME;
			summary.ACTUAL_ARRV_DATETIME = stop.ACTUAL_ARRV_DATETIME;
			summary.ACTUAL_DEPART_DATETIME = stop.ACTUAL_DEPART_DATETIME;
			summary.SCHED_START_DATETIME = trip.Trip.SCHED_START_DATETIME;
			summary.SCHED_END_DATETIME = trip.Trip.SCHED_END_DATETIME;
			summary.ACTUAL_START_DATETIME = trip.Trip.ACTUAL_START_DATETIME;
			summary.ACTUAL_END_DATETIME = trip.Trip.ACTUAL_END_DATETIME;
			summary.CURRENT_STATUS = trip.Trip.CURRENT_STATUS;
			summary.ROUTE_ID_NUMBER = trip.Trip.ROUTE_ID_NUMBER;
			summary.IMC_ARRIVE_STATUS = stop.IMC_ARRIVE_STATUS;
			summary.IMC_DEPART_STATUS = stop.IMC_DEPART_STATUS;
			return SerializationUtility.BinarySerialize(summary);
		}

		public byte[] GetTripById(int tripId)
		{
			foreach (ArmTripDoc trip in m_trips)
			{
				if (trip.Trip.TRIP_INSTANCE_ID == tripId)
					return SerializationUtility.BinarySerialize(trip);
			}
			throw new ApplicationException("Unknown trip " + tripId + ".");
		}

		/// <summary>
		/// The trip as the driver works one stop of it: that stop, its orders, the order legs
		/// that start there with their assignments, the requirements of its orders, its
		/// references, unit loads, signatures and configuration, and the trip's ETAs.
		/// </summary>
		public byte[] GetTripByStopId(int stopId)
		{
			ArmTripDoc trip = TripOfStop(stopId);
			ArmTripDoc doc = new ArmTripDoc();
			doc.BusinessUnitId = trip.BusinessUnitId;
			doc.Trip = trip.Trip;
			doc.Stops = new ArmStop[] { StopOf(trip, stopId) };
			doc.Orders = Array.FindAll(trip.Orders, delegate(ArmOrder o) { return o.STOP_DETAIL_INSTANCE_ID == stopId; });
			List<int> orderIds = new List<int>();
			foreach (ArmOrder order in doc.Orders)
				orderIds.Add(order.ORDER_ID);
			doc.OrderLegs = Array.FindAll(trip.OrderLegs, delegate(ArmOrderLeg l) { return l.ORIGIN_STOP_DETAIL_INSTANCE_ID == stopId; });
			doc.OrderAssignments = Array.FindAll(trip.OrderAssignments, delegate(ArmOrderAssignment a) { return orderIds.Contains(a.ORDER_ID); });
			doc.Requirements = Array.FindAll(trip.Requirements, delegate(ArmRequirement r) { return orderIds.Contains(r.ORDER_ID); });
			doc.StopReferences = Array.FindAll(trip.StopReferences, delegate(ArmStopReference r) { return r.STOP_DETAIL_INSTANCE_ID == stopId; });
			doc.Unitloads = Array.FindAll(trip.Unitloads, delegate(ArmUnitload u) { return u.ORIGIN_STOP_DETAIL_INSTANCE_ID == stopId; });
			doc.Signatures = Array.FindAll(trip.Signatures, delegate(ArmStopSignature g) { return g.STOP_DETAIL_INSTANCE_ID == stopId; });
			doc.StopUpdateConfigurationList = Array.FindAll(trip.StopUpdateConfigurationList, delegate(ArmStopUpdateConfiguration c) { return c.STOP_DETAIL_INSTANCE_ID == stopId; });
			doc.ETAList = trip.ETAList;
			return SerializationUtility.BinarySerialize(doc);
		}

		public void ArriveStop(int stopId, long arrivalTicks)
		{
			StopOf(TripOfStop(stopId), stopId).ACTUAL_ARRV_DATETIME = new DateTime(arrivalTicks);
		}

		public int PerformStopUpdate(int tripId, int stopId, byte[] data)
		{
			ArmTripDoc upload = (ArmTripDoc)SerializationUtility.BinaryDeserialize(data);
			ArmTripDoc trip = TripOfStop(stopId);
			if (trip.Trip.TRIP_INSTANCE_ID != tripId)
				throw new ApplicationException("Stop " + stopId + " is not a stop of trip " + tripId + ".");
			Merge(trip, upload);
			return ++m_lastUpdateId;
		}

		public int PerformRouteUpdate(int tripId, byte[] data)
		{
			ArmTripDoc upload = (ArmTripDoc)SerializationUtility.BinaryDeserialize(data);
			Merge(TripOfStop(upload.Stops.Length > 0 ? upload.Stops[0].STOP_DETAIL_INSTANCE_ID : int.MinValue, tripId), upload);
			return ++m_lastUpdateId;
		}

		public byte[] GetPartPackaging(int customerId, string originAlias, string destAlias, string partNumber)
		{
			foreach (PartPackagingRecord record in m_parts)
			{
				if (record.CustomerId == customerId && record.Packaging.ORIGIN_ALIAS == originAlias &&
					record.Packaging.DEST_ALIAS == destAlias && record.Packaging.PART_NUMBER == partNumber)
					return SerializationUtility.BinarySerialize(record.Packaging);
			}
			throw new ApplicationException("No packaging for part " + partNumber + " from " + originAlias + " to " + destAlias + ".");
		}
		#endregion

		#region trip data
		private ArmTripDoc TripOfStop(int stopId)
		{
			return TripOfStop(stopId, int.MinValue);
		}

		private ArmTripDoc TripOfStop(int stopId, int tripId)
		{
			foreach (ArmTripDoc trip in m_trips)
			{
				if (trip.Trip.TRIP_INSTANCE_ID == tripId)
					return trip;
				foreach (ArmStop stop in trip.Stops)
				{
					if (stop.STOP_DETAIL_INSTANCE_ID == stopId)
						return trip;
				}
			}
			throw new ApplicationException(tripId == int.MinValue ? "Unknown stop " + stopId + "." : "Unknown trip " + tripId + ".");
		}

		private static ArmStop StopOf(ArmTripDoc trip, int stopId)
		{
			foreach (ArmStop stop in trip.Stops)
			{
				if (stop.STOP_DETAIL_INSTANCE_ID == stopId)
					return stop;
			}
			throw new ApplicationException("Unknown stop " + stopId + ".");
		}

		/// <summary>
		/// Takes the uploaded stops into the trip: their times, and for each of them its
		/// references, unit loads, signatures and the ETAs reported from it; requirements by id,
		/// new ones under a new id; the trip header as uploaded.
		/// </summary>
		private void Merge(ArmTripDoc trip, ArmTripDoc upload)
		{
			List<int> stopIds = new List<int>();
			foreach (ArmStop stop in upload.Stops)
				stopIds.Add(stop.STOP_DETAIL_INSTANCE_ID);
			if (upload.Trip != null)
				trip.Trip = upload.Trip;

			List<ArmStop> stops = new List<ArmStop>(trip.Stops);
			for (int i = 0; i < stops.Count; i++)
			{
				foreach (ArmStop stop in upload.Stops)
				{
					if (stop.STOP_DETAIL_INSTANCE_ID == stops[i].STOP_DETAIL_INSTANCE_ID)
						stops[i] = stop;
				}
			}
			trip.Stops = stops.ToArray();

			trip.StopReferences = Replace(trip.StopReferences, upload.StopReferences, delegate(ArmStopReference r) { return stopIds.Contains(r.STOP_DETAIL_INSTANCE_ID); });
			trip.Unitloads = Replace(trip.Unitloads, upload.Unitloads, delegate(ArmUnitload u) { return stopIds.Contains(u.ORIGIN_STOP_DETAIL_INSTANCE_ID); });
			trip.Signatures = Replace(trip.Signatures, upload.Signatures, delegate(ArmStopSignature s) { return stopIds.Contains(s.STOP_DETAIL_INSTANCE_ID); });
			List<int> etaStops = new List<int>();
			foreach (ArmETA eta in upload.ETAList)
				etaStops.Add(eta.STOP_DETAIL_INSTANCE_ID);
			trip.ETAList = Replace(trip.ETAList, upload.ETAList, delegate(ArmETA e) { return etaStops.Contains(e.STOP_DETAIL_INSTANCE_ID); });

			List<ArmRequirement> reqs = new List<ArmRequirement>(trip.Requirements);
			foreach (ArmRequirement req in upload.Requirements)
			{
				int index = reqs.FindIndex(delegate(ArmRequirement r) { return req.STOP_DETAIL_REQ_ID > 0 && r.STOP_DETAIL_REQ_ID == req.STOP_DETAIL_REQ_ID; });
				if (index >= 0)
				{
					reqs[index] = req;
				}
				else
				{
					req.STOP_DETAIL_REQ_ID = ++m_lastRequirementId;
					reqs.Add(req);
				}
			}
			trip.Requirements = reqs.ToArray();
		}

		private static T[] Replace<T>(T[] held, T[] uploaded, Predicate<T> replaced)
		{
			List<T> list = new List<T>(held);
			list.RemoveAll(replaced);
			list.AddRange(uploaded);
			return list.ToArray();
		}
		#endregion

		#region SOAP
		/// <summary>
		/// Answers one SOAP request: the first element of the body names the method, its children
		/// are the parameters.
		/// </summary>
		public string Dispatch(string requestXml)
		{
			XmlDocument request = new XmlDocument();
			request.LoadXml(requestXml);
			XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
			names.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
			XmlElement call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*", names);
			string method = call.LocalName;
			object result;
			switch (method)
			{
				case "GetStopSummary":
					result = GetStopSummary(Int(call, "EZStopId"));
					break;
				case "GetTripById":
					result = GetTripById(Int(call, "TripInstanceId"));
					break;
				case "GetTripByStopId":
					result = GetTripByStopId(Int(call, "StopDetailInstanceId"));
					break;
				case "ArriveStop":
					ArriveStop(Int(call, "StopDetailInstanceId"), long.Parse(Text(call, "ActualArrivalDatetime")));
					result = null;
					break;
				case "PerformStopUpdate":
					result = PerformStopUpdate(Int(call, "TripInstanceId"), Int(call, "StopDetailInstanceId"), Convert.FromBase64String(Text(call, "data")));
					break;
				case "PerformRouteUpdate":
					result = PerformRouteUpdate(Int(call, "TripInstanceId"), Convert.FromBase64String(Text(call, "data")));
					break;
				case "GetPartPackaging":
					result = GetPartPackaging(Int(call, "CustomerId"), Text(call, "OriginAlias"), Text(call, "DestAlias"), Text(call, "PartNumber"));
					break;
				default:
					throw new ApplicationException("Unknown method " + method + ".");
			}
			string body = "";
			if (result is byte[])
				body = "<" + method + "Result>" + Convert.ToBase64String((byte[])result) + "</" + method + "Result>";
			else if (result != null)
				body = "<" + method + "Result>" + result + "</" + method + "Result>";
			return Envelope("<" + method + "Response xmlns=\"" + Ns + "\">" + body + "</" + method + "Response>");
		}

		public static string Fault(string message)
		{
			return Envelope("<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(message) + "</faultstring></soap:Fault>");
		}

		private static string Envelope(string body)
		{
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + body + "</soap:Body></soap:Envelope>";
		}

		private static string Text(XmlElement call, string name)
		{
			foreach (XmlNode child in call.ChildNodes)
			{
				if (child.LocalName == name)
					return child.InnerText;
			}
			return null;
		}

		private static int Int(XmlElement call, string name)
		{
			return int.Parse(Text(call, name));
		}
		#endregion
	}

	public static class Program
	{
		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
			string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
			ArmService service = new ArmService(data);
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("ArmServer listening on http://127.0.0.1:" + port + "/ with data from " + data);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				string answer;
				int status = 200;
				if (context.Request.HttpMethod == "GET")
				{
					answer = "ArmWS2 stand-in";
				}
				else
				{
					string request;
					using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
						request = reader.ReadToEnd();
					try
					{
						answer = service.Dispatch(request);
					}
					catch (Exception e)
					{
						Console.WriteLine("Fault: " + e.Message);
						answer = ArmService.Fault(e.Message);
						status = 500;
					}
				}
				byte[] bytes = Encoding.UTF8.GetBytes(answer);
				context.Response.StatusCode = status;
				context.Response.ContentType = "text/xml; charset=utf-8";
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}
	}
}
