/*
 * Holds one stop-update configuration record: twelve one-character string settings and an integer
 * stop detail instance id, plus a Guid identity. Each setting is stored together with a companion
 * IsNull flag, so "not set" can be told apart from a stored value. Binary serialization is done by
 * hand through ISerializable: GetObjectData writes every field under a fixed key, and the
 * deserialization constructor reads the same keys back. Validate enforces the one-character limit
 * on the string settings, and ToString dumps every value for diagnostics.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects
{
   /// <summary>
   /// Version 1.0.0.0 of ArmStopUpdateConfiguration
   /// </summary>
   [Serializable()]
   public class ArmStopUpdateConfiguration : DomainObject, ISerializable
   {

      /// <summary>
      /// Each new instance gets a fresh Guid here. Field initializers run before the base
      /// constructor in both constructors, so a deserialized object also makes one briefly, and
      /// then replaces it with the stored id.
      /// </summary>
      private Guid m_oid = Guid.NewGuid();
      /// <summary>
      /// The string settings follow one pattern: the value starts null and its IsNull flag starts
      /// true. The property setter keeps the two in step.
      /// </summary>
      private string m_REQUIRE_BOL = null;
      private bool m_REQUIRE_BOLIsNull = true;
      private string m_REQUIRE_MASTER_BILL = null;
      private bool m_REQUIRE_MASTER_BILLIsNull = true;
      private string m_REQUIRE_DELIVERY_NOTE = null;
      private bool m_REQUIRE_DELIVERY_NOTEIsNull = true;
      private string m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856 = null;
      private bool m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856IsNull = true;
      private string m_REQUIRE_OD_PARTS_AND_WT = null;
      private bool m_REQUIRE_OD_PARTS_AND_WTIsNull = true;
      private string m_REQUIRE_STOP_PIECES_WEIGHT = null;
      private bool m_REQUIRE_STOP_PIECES_WEIGHTIsNull = true;
      private string m_CARRIER_PRO_NUMBER_REQUIRED = null;
      private bool m_CARRIER_PRO_NUMBER_REQUIREDIsNull = true;
      private string m_REQUIRE_204 = null;
      private bool m_REQUIRE_204IsNull = true;
      private string m_REQUIRE_856 = null;
      private bool m_REQUIRE_856IsNull = true;
      private string m_REQUIRE_214 = null;
      private bool m_REQUIRE_214IsNull = true;
      private string m_ADD_REQMNTS_ON_FLY = null;
      private bool m_ADD_REQMNTS_ON_FLYIsNull = true;
      private string m_ADD_PARTS_ON_FLY = null;
      private bool m_ADD_PARTS_ON_FLYIsNull = true;
      /// <summary>
      /// int cannot hold null, so int.MinValue stands in for "unset" and the companion flag records
      /// whether a real id was ever assigned.
      /// </summary>
      private int m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
      private bool m_STOP_DETAIL_INSTANCE_IDIsNull = true;


      //***********************************
      // CONSTRUCTORS
      //***********************************

      public ArmStopUpdateConfiguration() : base()
      {
      }

      //deserialization constructor 
      public ArmStopUpdateConfiguration(SerializationInfo info, StreamingContext context) : base()
      {
         // SerializationInfo throws SerializationException when a key is absent, so a stream
         // written without "version" cannot be loaded through this constructor.
         string version = info.GetString("version");
   
         // Overwrites the Guid made by the field initializer with the identity that was
         // serialized. The stored identity therefore survives a round trip.
         m_oid = (Guid)info.GetValue("m_oid", typeof(Guid));
         // Values are looked up by key rather than by position, so the read order is free. Each
         // key string must match the one used in GetObjectData exactly.
         m_REQUIRE_BOL = info.GetString("m_REQUIRE_BOL");
         m_REQUIRE_BOLIsNull = info.GetBoolean("m_REQUIRE_BOLIsNull");
         m_REQUIRE_MASTER_BILL = info.GetString("m_REQUIRE_MASTER_BILL");
         m_REQUIRE_MASTER_BILLIsNull = info.GetBoolean("m_REQUIRE_MASTER_BILLIsNull");
         m_REQUIRE_DELIVERY_NOTE = info.GetString("m_REQUIRE_DELIVERY_NOTE");
         m_REQUIRE_DELIVERY_NOTEIsNull = info.GetBoolean("m_REQUIRE_DELIVERY_NOTEIsNull");
         m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856 = info.GetString("m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856");
         m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856IsNull = info.GetBoolean("m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856IsNull");
         m_REQUIRE_OD_PARTS_AND_WT = info.GetString("m_REQUIRE_OD_PARTS_AND_WT");
         m_REQUIRE_OD_PARTS_AND_WTIsNull = info.GetBoolean("m_REQUIRE_OD_PARTS_AND_WTIsNull");
         m_REQUIRE_STOP_PIECES_WEIGHT = info.GetString("m_REQUIRE_STOP_PIECES_WEIGHT");
         m_REQUIRE_STOP_PIECES_WEIGHTIsNull = info.GetBoolean("m_REQUIRE_STOP_PIECES_WEIGHTIsNull");
         m_CARRIER_PRO_NUMBER_REQUIRED = info.GetString("m_CARRIER_PRO_NUMBER_REQUIRED");
         m_CARRIER_PRO_NUMBER_REQUIREDIsNull = info.GetBoolean("m_CARRIER_PRO_NUMBER_REQUIREDIsNull");
         m_REQUIRE_204 = info.GetString("m_REQUIRE_204");
         m_REQUIRE_204IsNull = info.GetBoolean("m_REQUIRE_204IsNull");
         m_REQUIRE_856 = info.GetString("m_REQUIRE_856");
         m_REQUIRE_856IsNull = info.GetBoolean("m_REQUIRE_856IsNull");
         m_REQUIRE_214 = info.GetString("m_REQUIRE_214");
         m_REQUIRE_214IsNull = info.GetBoolean("m_REQUIRE_214IsNull");
         m_ADD_REQMNTS_ON_FLY = info.GetString("m_ADD_REQMNTS_ON_FLY");
         m_ADD_REQMNTS_ON_FLYIsNull = info.GetBoolean("m_ADD_REQMNTS_ON_FLYIsNull");
         m_ADD_PARTS_ON_FLY = info.GetString("m_ADD_PARTS_ON_FLY");
         m_ADD_PARTS_ON_FLYIsNull = info.GetBoolean("m_ADD_PARTS_ON_FLYIsNull");
         // The id comes back exactly as written, including int.MinValue when it was never set. The
         // IsNull flag read next says which case applies.
         m_STOP_DETAIL_INSTANCE_ID = info.GetInt32("m_STOP_DETAIL_INSTANCE_ID");
         m_STOP_DETAIL_INSTANCE_IDIsNull = info.GetBoolean("m_STOP_DETAIL_INSTANCE_IDIsNull");
      }


      //*************************************
      // TYPE NAME and VERSIONING
      //*************************************
      //versioning allows the domain object serialization to remain backwards 
      //compatible while evolving
      //should match the version appended to this domain object name
      //e.g., if defined in DomainObject_v1_1_0_1.cs, the return value would be "1.1.0.1"
		
      /// <summary>
      /// The TypeName of this domain object
      /// </summary>
      public override string TypeName
      {
         // TypeName is passed into StringLengthException when validation fails, so it names this
         // object in the error.
         get 
         {
            return "ArmStopUpdateConfiguration";
         }
      }

      /// <summary>
      /// Value is 1.0.0.0
      /// </summary>
      public override string Version
      {
         get 
         {
            // Written under "version" by GetObjectData and reported by StringLengthException
            // alongside TypeName.
            return "1.0.0.0";
         }
      }

      #region OID
      /// <summary>
      /// OID has no IsNull companion, since the Guid always holds a value from construction onward.
      /// </summary>
      public Guid OID {
         get {return m_oid;}
         set {m_oid = value;}
      }
      #endregion

      #region REQUIRE_BOL
      public string REQUIRE_BOL
      {
        set
        {
			  // A non-null value marks the setting as present. Assigning null clears both the
			  // value and the flag, so through this setter the flag always matches whether the
			  // string is null.
			  if (value != null)
			  {
				  m_REQUIRE_BOL = value;
				  m_REQUIRE_BOLIsNull = false;
			  }else{
				  m_REQUIRE_BOL = null;
				  m_REQUIRE_BOLIsNull = true;
			  }
        }
        get {return m_REQUIRE_BOL;}
      }
      /// <summary>
      /// This setter changes only the flag and leaves the stored string as it is. Callers that set
      /// the flag directly decide for themselves whether it matches REQUIRE_BOL.
      /// </summary>
      public bool REQUIRE_BOLIsNull {
         get {return m_REQUIRE_BOLIsNull;}
         set {m_REQUIRE_BOLIsNull = value;}
      }
      #endregion

      #region REQUIRE_MASTER_BILL
      public string REQUIRE_MASTER_BILL
      {
        set
        {
			  if (value != null)
			  {
				  m_REQUIRE_MASTER_BILL = value;
				  m_REQUIRE_MASTER_BILLIsNull = false;
			  }else{
				  m_REQUIRE_MASTER_BILL = null;
				  m_REQUIRE_MASTER_BILLIsNull = true;
			  }
        }
        get {return m_REQUIRE_MASTER_BILL;}
      }
      public bool REQUIRE_MASTER_BILLIsNull {
         get {return m_REQUIRE_MASTER_BILLIsNull;}
         set {m_REQUIRE_MASTER_BILLIsNull = value;}
      }
      #endregion

      #region REQUIRE_DELIVERY_NOTE
      /// <summary>
      /// Same set/clear rule as the other string settings. Validate rejects any value longer than
      /// one character here as well.
      /// </summary>
      public string REQUIRE_DELIVERY_NOTE
      {
        set
        {
			  if (value != null)
			  {
				  m_REQUIRE_DELIVERY_NOTE = value;
				  m_REQUIRE_DELIVERY_NOTEIsNull = false;
			  }else{
				  m_REQUIRE_DELIVERY_NOTE = null;
				  m_REQUIRE_DELIVERY_NOTEIsNull = true;
			  }
        }
        get {return m_REQUIRE_DELIVERY_NOTE;}
      }
      public bool REQUIRE_DELIVERY_NOTEIsNull {
         get {return m_REQUIRE_DELIVERY_NOTEIsNull;}
         set {m_REQUIRE_DELIVERY_NOTEIsNull = value;}
      }
      #endregion

      #region REQUIRE_DELIVERY_NOTE_FOR_EDI_856
      /// <summary>
      /// Stored and validated the same way as the other settings. Null is allowed, and any non-null
      /// value must be at most one character.
      /// </summary>
      public string REQUIRE_DELIVERY_NOTE_FOR_EDI_856
      {
        set
        {
			  if (value != null)
			  {
				  m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856 = value;
				  m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856IsNull = false;
			  }else{
				  m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856 = null;
				  m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856IsNull = true;
			  }
        }
        get {return m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856;}
      }
      public bool REQUIRE_DELIVERY_NOTE_FOR_EDI_856IsNull {
         get {return m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856IsNull;}
         set {m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856IsNull = value;}
      }
      #endregion

      #region REQUIRE_OD_PARTS_AND_WT
      public string REQUIRE_OD_PARTS_AND_WT
      {
        set
        {
			  if (value != null)
			  {
				  m_REQUIRE_OD_PARTS_AND_WT = value;
				  m_REQUIRE_OD_PARTS_AND_WTIsNull = false;
			  }else{
				  m_REQUIRE_OD_PARTS_AND_WT = null;
				  m_REQUIRE_OD_PARTS_AND_WTIsNull = true;
			  }
        }
        get {return m_REQUIRE_OD_PARTS_AND_WT;}
      }
      public bool REQUIRE_OD_PARTS_AND_WTIsNull {
         get {return m_REQUIRE_OD_PARTS_AND_WTIsNull;}
         set {m_REQUIRE_OD_PARTS_AND_WTIsNull = value;}
      }
      #endregion

      #region REQUIRE_STOP_PIECES_WEIGHT
      public string REQUIRE_STOP_PIECES_WEIGHT
      {
        set
        {
			  if (value != null)
			  {
				  m_REQUIRE_STOP_PIECES_WEIGHT = value;
				  m_REQUIRE_STOP_PIECES_WEIGHTIsNull = false;
			  }else{
				  m_REQUIRE_STOP_PIECES_WEIGHT = null;
				  m_REQUIRE_STOP_PIECES_WEIGHTIsNull = true;
			  }
        }
        get {return m_REQUIRE_STOP_PIECES_WEIGHT;}
      }
      public bool REQUIRE_STOP_PIECES_WEIGHTIsNull {
         get {return m_REQUIRE_STOP_PIECES_WEIGHTIsNull;}
         set {m_REQUIRE_STOP_PIECES_WEIGHTIsNull = value;}
      }
      #endregion

      #region CARRIER_PRO_NUMBER_REQUIRED
      /// <summary>
      /// Like every string setting, the value is kept as given; no trimming or case change is
      /// applied before storing.
      /// </summary>
      public string CARRIER_PRO_NUMBER_REQUIRED
      {
        set
        {
			  if (value != null)
			  {
				  m_CARRIER_PRO_NUMBER_REQUIRED = value;
				  m_CARRIER_PRO_NUMBER_REQUIREDIsNull = false;
			  }else{
				  m_CARRIER_PRO_NUMBER_REQUIRED = null;
				  m_CARRIER_PRO_NUMBER_REQUIREDIsNull = true;
			  }
        }
        get {return m_CARRIER_PRO_NUMBER_REQUIRED;}
      }
      public bool CARRIER_PRO_NUMBER_REQUIREDIsNull {
         get {return m_CARRIER_PRO_NUMBER_REQUIREDIsNull;}
         set {m_CARRIER_PRO_NUMBER_REQUIREDIsNull = value;}
      }
      #endregion

      #region REQUIRE_204
      /// <summary>
      /// Values reach this field either through this setter or through the deserialization
      /// constructor. The constructor restores value and flag independently, as they were written.
      /// </summary>
      public string REQUIRE_204
      {
        set
        {
			  if (value != null)
			  {
				  m_REQUIRE_204 = value;
				  m_REQUIRE_204IsNull = false;
			  }else{
				  m_REQUIRE_204 = null;
				  m_REQUIRE_204IsNull = true;
			  }
        }
        get {return m_REQUIRE_204;}
      }
      public bool REQUIRE_204IsNull {
         get {return m_REQUIRE_204IsNull;}
         set {m_REQUIRE_204IsNull = value;}
      }
      #endregion

      #region REQUIRE_856
      public string REQUIRE_856
      {
        set
        {
			  if (value != null)
			  {
				  m_REQUIRE_856 = value;
				  m_REQUIRE_856IsNull = false;
			  }else{
				  m_REQUIRE_856 = null;
				  m_REQUIRE_856IsNull = true;
			  }
        }
        get {return m_REQUIRE_856;}
      }
      public bool REQUIRE_856IsNull {
         get {return m_REQUIRE_856IsNull;}
         set {m_REQUIRE_856IsNull = value;}
      }
      #endregion

      #region REQUIRE_214
      public string REQUIRE_214
      {
        set
        {
			  if (value != null)
			  {
				  m_REQUIRE_214 = value;
				  m_REQUIRE_214IsNull = false;
			  }else{
				  m_REQUIRE_214 = null;
				  m_REQUIRE_214IsNull = true;
			  }
        }
        get {return m_REQUIRE_214;}
      }
      public bool REQUIRE_214IsNull {
         get {return m_REQUIRE_214IsNull;}
         set {m_REQUIRE_214IsNull = value;}
      }
      #endregion

      #region ADD_REQMNTS_ON_FLY
      /// <summary>
      /// Follows the shared null/flag pattern; its one-character limit is checked only when
      /// Validate is called, not in the setter.
      /// </summary>
      public string ADD_REQMNTS_ON_FLY
      {
        set
        {
			  if (value != null)
			  {
				  m_ADD_REQMNTS_ON_FLY = value;
				  m_ADD_REQMNTS_ON_FLYIsNull = false;
			  }else{
				  m_ADD_REQMNTS_ON_FLY = null;
				  m_ADD_REQMNTS_ON_FLYIsNull = true;
			  }
        }
        get {return m_ADD_REQMNTS_ON_FLY;}
      }
      public bool ADD_REQMNTS_ON_FLYIsNull {
         get {return m_ADD_REQMNTS_ON_FLYIsNull;}
         set {m_ADD_REQMNTS_ON_FLYIsNull = value;}
      }
      #endregion

      #region ADD_PARTS_ON_FLY
      public string ADD_PARTS_ON_FLY
      {
        set
        {
			  if (value != null)
			  {
				  m_ADD_PARTS_ON_FLY = value;
				  m_ADD_PARTS_ON_FLYIsNull = false;
			  }else{
				  m_ADD_PARTS_ON_FLY = null;
				  m_ADD_PARTS_ON_FLYIsNull = true;
			  }
        }
        get {return m_ADD_PARTS_ON_FLY;}
      }
      public bool ADD_PARTS_ON_FLYIsNull {
         get {return m_ADD_PARTS_ON_FLYIsNull;}
         set {m_ADD_PARTS_ON_FLYIsNull = value;}
      }
      #endregion

      #region STOP_DETAIL_INSTANCE_ID
      /// <summary>
      /// The getter returns int.MinValue until an id has been assigned.
      /// </summary>
      public int STOP_DETAIL_INSTANCE_ID {
         get {return m_STOP_DETAIL_INSTANCE_ID;}
         // Any assignment counts as a real id, including int.MinValue itself, so the flag is
         // cleared unconditionally.
         set {m_STOP_DETAIL_INSTANCE_ID = value;  m_STOP_DETAIL_INSTANCE_IDIsNull = false;}
      }
      /// <summary>
      /// The int setter cannot mark the id as unset again. Setting this flag to true is the only
      /// way, and the old number stays in the field.
      /// </summary>
      public bool STOP_DETAIL_INSTANCE_IDIsNull {
         get {return m_STOP_DETAIL_INSTANCE_IDIsNull;}
         set {m_STOP_DETAIL_INSTANCE_IDIsNull = value;}
      }
      #endregion


      /// <summary>
      /// ISerializable implementation
      /// </summary>
      /// <param name="info">The serialization info to be populated</param>
      /// <param name="context">Standard streaming context, not used</param>
      public void GetObjectData(SerializationInfo info, StreamingContext context)
      {
	      // The version is written first, under the same key the deserialization constructor
	      // reads.
	      info.AddValue("version", Version);
   	   
         // Every field is written, including both members of each value/flag pair, so an object
         // restored from this data reproduces the same state.
         info.AddValue("m_oid", m_oid);
         info.AddValue("m_REQUIRE_BOL", m_REQUIRE_BOL);
         info.AddValue("m_REQUIRE_BOLIsNull", m_REQUIRE_BOLIsNull);
         info.AddValue("m_REQUIRE_MASTER_BILL", m_REQUIRE_MASTER_BILL);
         info.AddValue("m_REQUIRE_MASTER_BILLIsNull", m_REQUIRE_MASTER_BILLIsNull);
         info.AddValue("m_REQUIRE_DELIVERY_NOTE", m_REQUIRE_DELIVERY_NOTE);
         info.AddValue("m_REQUIRE_DELIVERY_NOTEIsNull", m_REQUIRE_DELIVERY_NOTEIsNull);
         info.AddValue("m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856", m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856);
         info.AddValue("m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856IsNull", m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856IsNull);
         info.AddValue("m_REQUIRE_OD_PARTS_AND_WT", m_REQUIRE_OD_PARTS_AND_WT);
         info.AddValue("m_REQUIRE_OD_PARTS_AND_WTIsNull", m_REQUIRE_OD_PARTS_AND_WTIsNull);
         info.AddValue("m_REQUIRE_STOP_PIECES_WEIGHT", m_REQUIRE_STOP_PIECES_WEIGHT);
         info.AddValue("m_REQUIRE_STOP_PIECES_WEIGHTIsNull", m_REQUIRE_STOP_PIECES_WEIGHTIsNull);
         info.AddValue("m_CARRIER_PRO_NUMBER_REQUIRED", m_CARRIER_PRO_NUMBER_REQUIRED);
         info.AddValue("m_CARRIER_PRO_NUMBER_REQUIREDIsNull", m_CARRIER_PRO_NUMBER_REQUIREDIsNull);
         info.AddValue("m_REQUIRE_204", m_REQUIRE_204);
         info.AddValue("m_REQUIRE_204IsNull", m_REQUIRE_204IsNull);
         info.AddValue("m_REQUIRE_856", m_REQUIRE_856);
         info.AddValue("m_REQUIRE_856IsNull", m_REQUIRE_856IsNull);
         info.AddValue("m_REQUIRE_214", m_REQUIRE_214);
         info.AddValue("m_REQUIRE_214IsNull", m_REQUIRE_214IsNull);
         info.AddValue("m_ADD_REQMNTS_ON_FLY", m_ADD_REQMNTS_ON_FLY);
         info.AddValue("m_ADD_REQMNTS_ON_FLYIsNull", m_ADD_REQMNTS_ON_FLYIsNull);
         info.AddValue("m_ADD_PARTS_ON_FLY", m_ADD_PARTS_ON_FLY);
         info.AddValue("m_ADD_PARTS_ON_FLYIsNull", m_ADD_PARTS_ON_FLYIsNull);
         // An unset id is written as int.MinValue along with its true flag, so readers must check
         // the flag rather than the number.
         info.AddValue("m_STOP_DETAIL_INSTANCE_ID", m_STOP_DETAIL_INSTANCE_ID);
         info.AddValue("m_STOP_DETAIL_INSTANCE_IDIsNull", m_STOP_DETAIL_INSTANCE_IDIsNull);
	   
      }



      // ********************************************
      // Methods
      // ********************************************
      /// <summary>
      /// Overloaded method returns a detailed string representing 
      /// the state of this domain object
      /// </summary>
      public override string ToString()
      {
   	   // Starts from the base class description, then adds one "name = value" line per field, each
   	   // ending in "\n".
   	   string result = base.ToString() + "\n";
	   result += "version = " + Version + "\n";
         result += "m_oid = " + m_oid + "\n";
         // In C# string concatenation a null string adds nothing, so an unset setting prints as
         // "m_REQUIRE_BOL = " with nothing after it.
         result += "m_REQUIRE_BOL = " + m_REQUIRE_BOL + "\n";
         result += "m_REQUIRE_MASTER_BILL = " + m_REQUIRE_MASTER_BILL + "\n";
         result += "m_REQUIRE_DELIVERY_NOTE = " + m_REQUIRE_DELIVERY_NOTE + "\n";
         result += "m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856 = " + m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856 + "\n";
         result += "m_REQUIRE_OD_PARTS_AND_WT = " + m_REQUIRE_OD_PARTS_AND_WT + "\n";
         result += "m_REQUIRE_STOP_PIECES_WEIGHT = " + m_REQUIRE_STOP_PIECES_WEIGHT + "\n";
         result += "m_CARRIER_PRO_NUMBER_REQUIRED = " + m_CARRIER_PRO_NUMBER_REQUIRED + "\n";
         result += "m_REQUIRE_204 = " + m_REQUIRE_204 + "\n";
         result += "m_REQUIRE_856 = " + m_REQUIRE_856 + "\n";
         result += "m_REQUIRE_214 = " + m_REQUIRE_214 + "\n";
         result += "m_ADD_REQMNTS_ON_FLY = " + m_ADD_REQMNTS_ON_FLY + "\n";
         result += "m_ADD_PARTS_ON_FLY = " + m_ADD_PARTS_ON_FLY + "\n";
         // The IsNull flags are not printed, so an unset id shows as -2147483648 (int.MinValue).
         result += "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
	   return result;
      }

      /// <summary>
      /// Overloaded method validates this domain object
      /// </summary>
      public override void Validate()
      {
         // Every string setting shares this limit of one character.
         int MAX_LENGTH = 1;
         // The checks run in this order, and the first field that fails throws, so any later
         // fields are not checked in that call.
         CheckStringLength("m_REQUIRE_BOL", m_REQUIRE_BOL, MAX_LENGTH);
         CheckStringLength("m_REQUIRE_MASTER_BILL", m_REQUIRE_MASTER_BILL, MAX_LENGTH);
         CheckStringLength("m_REQUIRE_DELIVERY_NOTE", m_REQUIRE_DELIVERY_NOTE, MAX_LENGTH);
         CheckStringLength("m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856", m_REQUIRE_DELIVERY_NOTE_FOR_EDI_856, MAX_LENGTH);
         CheckStringLength("m_REQUIRE_OD_PARTS_AND_WT", m_REQUIRE_OD_PARTS_AND_WT, MAX_LENGTH);
         CheckStringLength("m_REQUIRE_STOP_PIECES_WEIGHT", m_REQUIRE_STOP_PIECES_WEIGHT, MAX_LENGTH);
         CheckStringLength("m_CARRIER_PRO_NUMBER_REQUIRED", m_CARRIER_PRO_NUMBER_REQUIRED, MAX_LENGTH);
         CheckStringLength("m_REQUIRE_204", m_REQUIRE_204, MAX_LENGTH);
         CheckStringLength("m_REQUIRE_856", m_REQUIRE_856, MAX_LENGTH);
         CheckStringLength("m_REQUIRE_214", m_REQUIRE_214, MAX_LENGTH);
         CheckStringLength("m_ADD_REQMNTS_ON_FLY", m_ADD_REQMNTS_ON_FLY, MAX_LENGTH);
         CheckStringLength("m_ADD_PARTS_ON_FLY", m_ADD_PARTS_ON_FLY, MAX_LENGTH);
      }

      private void CheckStringLength(string fieldName, string fieldValue, int maxLength)
      {
         // A null value passes because it counts as "unset". For example, "Y" (length 1) passes,
         // while "YY" (length 2 > 1) throws.
         if (fieldValue != null && fieldValue.Length > maxLength)
         {
            // The exception carries the object's TypeName and Version, the field key, the allowed
            // maximum and the actual length; for "YY" these would be 1 and 2.
            throw new StringLengthException(TypeName, Version, fieldName, maxLength, fieldValue.Length);
         }
      }

   }
}
