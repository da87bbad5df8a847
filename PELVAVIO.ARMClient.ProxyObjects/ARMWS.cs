/*
 * Provides a synchronous and an asynchronous client for a SOAP web service whose operations
 * exchange plain strings, ints and a DateTime. Every operation is a triplet: a blocking method
 * that calls Invoke, and a Begin/End pair that start the same call with BeginInvoke and collect
 * its result with EndInvoke. Invoke uses the name it is given to find the matching method's
 * SoapDocumentMethodAttribute, sends the argument array in order as document-literal wrapped XML,
 * and returns an object array whose first slot holds the return value. The proxy keeps no state
 * beyond what it inherits from SoapHttpClientProtocol, such as Url, Timeout and Credentials.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Web.Services.Protocols;
using System.Web.Services;

namespace PELVAVIO.ARMClient.ProxyObjects
{
	/// <summary>
	/// DebuggerStepThrough makes the debugger step over these members, the designer category keeps
	/// the class out of the component designer, and the binding attribute names the SOAP binding
	/// and XML namespace every operation below shares.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="ArmWSSoap", Namespace="http://fleetrouting.example/webservices/")]
	public class ArmWS : System.Web.Services.Protocols.SoapHttpClientProtocol 
	{
		public ArmWS() 
		{
			// Callers can set Url to another endpoint before invoking an operation; this default
			// points at the local machine.
			this.Url = "http://localhost/armwebservice/armws.asmx";
		}
		
		/// <summary>
		/// The SOAP action, namespaces, literal use and wrapped style must match the service
		/// description; with Wrapped, the request is one element named after the operation with one
		/// child per parameter.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/GetTripById", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public string  GetTripById(int TripInstanceId) 
		{
			// The string passed to Invoke must equal this method's name so the attribute above is
			// found, and the array order must match the parameter order.
			object[] results = this.Invoke("GetTripById", new object[] {
						TripInstanceId});
			// Slot 0 holds the deserialized return value; SOAP faults surface from Invoke as
			// SoapException, so this line runs only on success.
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Starts the call without blocking; callback, if given, runs when the response arrives,
		/// and asyncState comes back through the IAsyncResult.
		/// </summary>
		public System.IAsyncResult BeginGetTripById(int TripInstanceId, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("GetTripById", new object[] {
						TripInstanceId}, callback, asyncState);
		}
		
		/// <summary>
		/// Must receive the IAsyncResult from BeginGetTripById; it blocks until the call completes
		/// and rethrows any fault.
		/// </summary>
		public string  EndGetTripById(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Returns the summary as a string, whereas the ArmWS2 counterpart returns base64-decoded
		/// bytes.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/GetStopSummary", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public string  GetStopSummary(int EZStopId) 
		{
			object[] results = this.Invoke("GetStopSummary", new object[] {
						EZStopId});
			return ((string)(results[0]));
		}
		
		public System.IAsyncResult BeginGetStopSummary(int EZStopId, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("GetStopSummary", new object[] {
						EZStopId}, callback, asyncState);
		}
		
		public string  EndGetStopSummary(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Same pattern as GetTripById, with a stop detail id as the single argument.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/GetTripByStopId", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public string  GetTripByStopId(int StopDetailInstanceId) 
		{
			object[] results = this.Invoke("GetTripByStopId", new object[] {
						StopDetailInstanceId});
			return ((string)(results[0]));
		}
		
		public System.IAsyncResult BeginGetTripByStopId(int StopDetailInstanceId, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("GetTripByStopId", new object[] {
						StopDetailInstanceId}, callback, asyncState);
		}
		
		public string  EndGetTripByStopId(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// The xml argument travels as an ordinary string element, so its markup is escaped inside
		/// the SOAP body rather than embedded as XML.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/PerformStopUpdate", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int  PerformStopUpdate(int TripInstanceId, int StopDetailInstanceId, string xml, string IPAddress) 
		{
			object[] results = this.Invoke("PerformStopUpdate", new object[] {
						TripInstanceId,
						StopDetailInstanceId,
						xml,
						IPAddress});
			// The int result is unboxed from slot 0; the cast throws InvalidCastException if the
			// response held anything else.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Argument order must mirror the synchronous method so the same attribute metadata
		/// serializes them.
		/// </summary>
		public System.IAsyncResult BeginPerformStopUpdate(int TripInstanceId, int StopDetailInstanceId, string xml, string IPAddress, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("PerformStopUpdate", new object[] {
						TripInstanceId,
						StopDetailInstanceId,
						xml,
						IPAddress}, callback, asyncState);
		}
		
		/// <summary>
		/// Yields the same int PerformStopUpdate would, once the asynchronous call finishes.
		/// </summary>
		public int  EndPerformStopUpdate(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Same as PerformStopUpdate without the stop id: three parameters, serialized in this
		/// order.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/PerformRouteUpdate", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int  PerformRouteUpdate(int TripInstanceId, string xml, string IPAddress) 
		{
			object[] results = this.Invoke("PerformRouteUpdate", new object[] {
						TripInstanceId,
						xml,
						IPAddress});
			return ((int)(results[0]));
		}
		
		public System.IAsyncResult BeginPerformRouteUpdate(int TripInstanceId, string xml, string IPAddress, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("PerformRouteUpdate", new object[] {
						TripInstanceId,
						xml,
						IPAddress}, callback, asyncState);
		}
		
		public int  EndPerformRouteUpdate(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// This GetPartPackaging takes no customer id; customer-scoped lookups are the separate
		/// GetPartPackagingForPartNumber and GetPartPackagingForCustomerAndOD operations below,
		/// while ArmWS2's GetPartPackaging takes the id first.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/GetPartPackaging", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public string  GetPartPackaging(string OriginAlias, string DestAlias, string PartNumber) 
		{
			object[] results = this.Invoke("GetPartPackaging", new object[] {
						OriginAlias,
						DestAlias,
						PartNumber});
			return ((string)(results[0]));
		}
		
		public System.IAsyncResult BeginGetPartPackaging(string OriginAlias, string DestAlias, string PartNumber, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("GetPartPackaging", new object[] {
						OriginAlias,
						DestAlias,
						PartNumber}, callback, asyncState);
		}
		
		public string  EndGetPartPackaging(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Same as GetPartPackaging without the part number, so only the origin and destination
		/// aliases are sent.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/GetPartPackagingForOD", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public string  GetPartPackagingForOD(string OriginAlias, string DestAlias) 
		{
			object[] results = this.Invoke("GetPartPackagingForOD", new object[] {
						OriginAlias,
						DestAlias});
			return ((string)(results[0]));
		}
		
		public System.IAsyncResult BeginGetPartPackagingForOD(string OriginAlias, string DestAlias, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("GetPartPackagingForOD", new object[] {
						OriginAlias,
						DestAlias}, callback, asyncState);
		}
		
		public string  EndGetPartPackagingForOD(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// The arrival time is serialized as an XML dateTime value, not as the raw tick count that
		/// ArmWS2.ArriveStop sends.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/ArriveStop", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void  ArriveStop(int StopDetailInstanceId, System.DateTime ActualArrivalDatetime) 
		{
			// No result is read because the operation returns void; Invoke still throws on a SOAP
			// fault or HTTP error.
			this.Invoke("ArriveStop", new object[] {
						StopDetailInstanceId,
						ActualArrivalDatetime});
		}
		
		/// <summary>
		/// Starts ArriveStop asynchronously; EndArriveStop must still be called to observe
		/// failures.
		/// </summary>
		public System.IAsyncResult BeginArriveStop(int StopDetailInstanceId, System.DateTime ActualArrivalDatetime, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("ArriveStop", new object[] {
						StopDetailInstanceId,
						ActualArrivalDatetime}, callback, asyncState);
		}
		
		/// <summary>
		/// EndInvoke's result array is ignored since there is no return value, but the call still
		/// raises any fault.
		/// </summary>
		public void  EndArriveStop(System.IAsyncResult asyncResult) 
		{
			this.EndInvoke(asyncResult);
		}
		
		/// <summary>
		/// Takes the customer id, aliases and part number in the same order ArmWS2.GetPartPackaging
		/// uses.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/GetPartPackagingForPartNumber", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public string  GetPartPackagingForPartNumber(int CustomerId, string OriginAlias, string DestAlias, string PartNumber) 
		{
			object[] results = this.Invoke("GetPartPackagingForPartNumber", new object[] {
						CustomerId,
						OriginAlias,
						DestAlias,
						PartNumber});
			return ((string)(results[0]));
		}
		
		public System.IAsyncResult BeginGetPartPackagingForPartNumber(int CustomerId, string OriginAlias, string DestAlias, string PartNumber, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("GetPartPackagingForPartNumber", new object[] {
						CustomerId,
						OriginAlias,
						DestAlias,
						PartNumber}, callback, asyncState);
		}
		
		public string  EndGetPartPackagingForPartNumber(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// Customer-scoped lookup by origin and destination aliases alone, with no part number.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/GetPartPackagingForCustomerAndOD", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public string  GetPartPackagingForCustomerAndOD(int CustomerId, string OriginAlias, string DestAlias) 
		{
			object[] results = this.Invoke("GetPartPackagingForCustomerAndOD", new object[] {
						CustomerId,
						OriginAlias,
						DestAlias});
			return ((string)(results[0]));
		}
		
		/// <summary>
		/// The argument array must stay in the synchronous method's order.
		/// </summary>
		public System.IAsyncResult BeginGetPartPackagingForCustomerAndOD(int CustomerId, string OriginAlias, string DestAlias, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("GetPartPackagingForCustomerAndOD", new object[] {
						CustomerId,
						OriginAlias,
						DestAlias}, callback, asyncState);
		}
		
		/// <summary>
		/// Like every End method here, it reads slot 0 of EndInvoke's result as the returned
		/// string.
		/// </summary>
		public string  EndGetPartPackagingForCustomerAndOD(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}
	}
}
