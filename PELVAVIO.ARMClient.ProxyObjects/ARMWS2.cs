/*
 * Provides a SOAP client like ArmWS whose payloads travel as byte arrays encoded as base64Binary
 * in the XML. Return attributes mark byte[] results for base64 decoding and parameter attributes
 * mark byte[] arguments for encoding, so callers exchange raw serialized bytes, which
 * ARMClientProxy produces and consumes with SerializationUtility. Each operation again has a
 * blocking Invoke method and a BeginInvoke/EndInvoke pair that use the method name as the key to
 * its SOAP attributes. GetArmWs in ARMClientProxy replaces the default Url, sets Timeout and may
 * set credentials on each new instance.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Web.Services.Protocols;
using System.Web.Services;

namespace PELVAVIO.ARMClient.ProxyObjects
{
	/// <summary>
	/// The binding name differs from ArmWS's while the XML namespace is the same, so both proxies
	/// use matching element names against separate endpoints.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="ArmWS2Soap", Namespace="http://fleetrouting.example/webservices/")]
	public class ArmWS2 : System.Web.Services.Protocols.SoapHttpClientProtocol 
	{
		public ArmWS2() 
		{
			// GetArmWs replaces this default with the configured server URL before any call it
			// makes.
			this.Url = "http://localhost/armwebservice/armws2.asmx";
		}
		
		/// <summary>
		/// base64Binary on the return value makes the serializer decode the response element's text
		/// into bytes; for example the text AAEC becomes the three bytes 0, 1, 2.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/GetTripById", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
		public byte[]  GetTripById(int TripInstanceId) 
		{
			// The operation name must match this method so Invoke finds the attributes, including
			// the base64 return mapping.
			object[] results = this.Invoke("GetTripById", new object[] {
						TripInstanceId});
			// The cast yields the decoded array, which ARMClientProxy passes to BinaryDeserialize
			// to rebuild an ArmTripDoc.
			return ((byte[])(results[0]));
		}
		
		/// <summary>
		/// The callback receives the IAsyncResult to pass to EndGetTripById.
		/// </summary>
		public System.IAsyncResult BeginGetTripById(int TripInstanceId, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("GetTripById", new object[] {
						TripInstanceId}, callback, asyncState);
		}
		
		/// <summary>
		/// EndInvoke decodes the response with the metadata BeginInvoke selected, so this also
		/// yields decoded bytes.
		/// </summary>
		public byte[]  EndGetTripById(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((byte[])(results[0]));
		}
		
		/// <summary>
		/// Unlike ArmWS.GetStopSummary, the summary arrives as base64 bytes, which
		/// ARMClientProxy.GetStopSummary turns into an ArmStopSummary.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/GetStopSummary", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
		public byte[]  GetStopSummary(int EZStopId) 
		{
			object[] results = this.Invoke("GetStopSummary", new object[] {
						EZStopId});
			return ((byte[])(results[0]));
		}
		
		public System.IAsyncResult BeginGetStopSummary(int EZStopId, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("GetStopSummary", new object[] {
						EZStopId}, callback, asyncState);
		}
		
		public byte[]  EndGetStopSummary(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((byte[])(results[0]));
		}
		
		/// <summary>
		/// Same byte-returning pattern as GetTripById, keyed by a stop detail id.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/GetTripByStopId", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
		public byte[]  GetTripByStopId(int StopDetailInstanceId) 
		{
			object[] results = this.Invoke("GetTripByStopId", new object[] {
						StopDetailInstanceId});
			return ((byte[])(results[0]));
		}
		
		public System.IAsyncResult BeginGetTripByStopId(int StopDetailInstanceId, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("GetTripByStopId", new object[] {
						StopDetailInstanceId}, callback, asyncState);
		}
		
		public byte[]  EndGetTripByStopId(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((byte[])(results[0]));
		}
		
		/// <summary>
		/// The data parameter's base64Binary attribute encodes the serialized trip document as text
		/// in the request; every three bytes become four characters, so a 3,000-byte document is
		/// sent as 4,000 characters.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/PerformStopUpdate", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int  PerformStopUpdate(int TripInstanceId, int StopDetailInstanceId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data, string IPAddress) 
		{
			object[] results = this.Invoke("PerformStopUpdate", new object[] {
						TripInstanceId,
						StopDetailInstanceId,
						data,
						IPAddress});
			// The service's int reply is unboxed from slot 0 and returned unchanged by
			// ARMClientProxy.SendStopUpdate.
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Carries the same four arguments in the same order; the byte array is encoded by the
		/// synchronous method's parameter mapping.
		/// </summary>
		public System.IAsyncResult BeginPerformStopUpdate(int TripInstanceId, int StopDetailInstanceId, byte[] data, string IPAddress, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("PerformStopUpdate", new object[] {
						TripInstanceId,
						StopDetailInstanceId,
						data,
						IPAddress}, callback, asyncState);
		}
		
		public int  EndPerformStopUpdate(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// Same as PerformStopUpdate minus the stop detail id; ARMClientProxy.SendRouteUpdate calls
		/// it.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/PerformRouteUpdate", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int  PerformRouteUpdate(int TripInstanceId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data, string IPAddress) 
		{
			object[] results = this.Invoke("PerformRouteUpdate", new object[] {
						TripInstanceId,
						data,
						IPAddress});
			return ((int)(results[0]));
		}
		
		public System.IAsyncResult BeginPerformRouteUpdate(int TripInstanceId, byte[] data, string IPAddress, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("PerformRouteUpdate", new object[] {
						TripInstanceId,
						data,
						IPAddress}, callback, asyncState);
		}
		
		public int  EndPerformRouteUpdate(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((int)(results[0]));
		}
		
		/// <summary>
		/// The customer id comes first, then origin alias, destination alias and part number;
		/// ARMClientProxy.GetPartPackaging reorders its own arguments into this order.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/GetPartPackaging", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
		public byte[]  GetPartPackaging(int CustomerId, string OriginAlias, string DestAlias, string PartNumber) 
		{
			object[] results = this.Invoke("GetPartPackaging", new object[] {
						CustomerId,
						OriginAlias,
						DestAlias,
						PartNumber});
			return ((byte[])(results[0]));
		}
		
		public System.IAsyncResult BeginGetPartPackaging(int CustomerId, string OriginAlias, string DestAlias, string PartNumber, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("GetPartPackaging", new object[] {
						CustomerId,
						OriginAlias,
						DestAlias,
						PartNumber}, callback, asyncState);
		}
		
		public byte[]  EndGetPartPackaging(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((byte[])(results[0]));
		}
		
		/// <summary>
		/// Unlike ArmWS.GetPartPackagingForOD, this operation also takes a customer id ahead of the
		/// two aliases.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/GetPartPackagingForOD", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
		public byte[]  GetPartPackagingForOD(int CustomerId, string OriginAlias, string DestAlias) 
		{
			object[] results = this.Invoke("GetPartPackagingForOD", new object[] {
						CustomerId,
						OriginAlias,
						DestAlias});
			return ((byte[])(results[0]));
		}
		
		public System.IAsyncResult BeginGetPartPackagingForOD(int CustomerId, string OriginAlias, string DestAlias, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("GetPartPackagingForOD", new object[] {
						CustomerId,
						OriginAlias,
						DestAlias}, callback, asyncState);
		}
		
		public byte[]  EndGetPartPackagingForOD(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((byte[])(results[0]));
		}
		
		/// <summary>
		/// ARMClientProxy.ArriveStop passes DateTime.Ticks here, so the value counts 100-nanosecond
		/// units; one millisecond later adds 10,000.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://fleetrouting.example/webservices/ArriveStop", RequestNamespace="http://fleetrouting.example/webservices/", ResponseNamespace="http://fleetrouting.example/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void  ArriveStop(int StopDetailInstanceId, long ActualArrivalDatetime) 
		{
			// Invoke's result is discarded because the operation returns nothing; faults still
			// throw.
			this.Invoke("ArriveStop", new object[] {
						StopDetailInstanceId,
						ActualArrivalDatetime});
		}
		
		public System.IAsyncResult BeginArriveStop(int StopDetailInstanceId, long ActualArrivalDatetime, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("ArriveStop", new object[] {
						StopDetailInstanceId,
						ActualArrivalDatetime}, callback, asyncState);
		}
		
		/// <summary>
		/// Must receive the IAsyncResult from BeginArriveStop; it waits for completion and raises
		/// any fault.
		/// </summary>
		public void  EndArriveStop(System.IAsyncResult asyncResult) 
		{
			this.EndInvoke(asyncResult);
		}
	}
}
