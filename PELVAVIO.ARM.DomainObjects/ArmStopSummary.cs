/*
 * Holds one stop's summary record as a serializable DomainObject: identifiers, scheduled and
 * actual arrival, departure, start and end times, status values, entity name and route. Missing
 * values are stored as sentinels instead of nullable types: int.MinValue, short.MinValue and
 * DateTime.MinValue for numbers and dates, and null for strings. The IsNull, SetToNull and
 * AsObject helpers on the four actual times and on CURRENT_STATUS read and write those sentinels.
 * Validate rejects an object whose required fields still hold them, and ToString dumps every
 * field. GetObjectData and the protected constructor work as a pair for ISerializable, writing and
 * reading the same keys, with each DateTime carried as its tick count.
 */
using System;
using System.Runtime.Serialization;

using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects
{
   /// <summary>
   /// Because the class is both Serializable and ISerializable, the formatter calls GetObjectData
   /// to write and the protected constructor to read, so any field added here must be added to both
   /// under the same key.
   /// </summary>
   [Serializable()]
   public class ArmStopSummary : DomainObject, System.Runtime.Serialization.ISerializable
   {
      /// <summary>
      /// Each numeric and date field uses its type's MinValue as the marker for no value, and the
      /// constructor starts them all there. A real value equal to that marker cannot be stored,
      /// because Validate and the IsNull helpers would read it as missing.
      /// </summary>
      private int m_STOP_DETAIL_INSTANCE_ID;
      private int m_TRIP_INSTANCE_ID;
      private short m_STOP_NUMBER;
      private DateTime m_SCHED_ARRV_DATETIME;
      private DateTime m_SCHED_DEPART_DATETIME;
      private DateTime m_ACTUAL_ARRV_DATETIME;
      private DateTime m_ACTUAL_DEPART_DATETIME;
      private DateTime m_SCHED_START_DATETIME;
      private DateTime m_SCHED_END_DATETIME;
      private DateTime m_ACTUAL_START_DATETIME;
      private DateTime m_ACTUAL_END_DATETIME;
      /// <summary>
      /// CURRENT_STATUS is the only integer field with IsNull, SetToNull and AsObject helpers, and
      /// Validate does not require it.
      /// </summary>
      private int m_CURRENT_STATUS;
      private string m_ENTITY_NAME;
      private string m_ROUTE_ID_NUMBER;
      private int m_EZ_STOP_ID;
      /// <summary>
      /// The two IMC status fields start at 0, not at a MinValue marker, so they have no missing
      /// state and Validate never checks them.
      /// </summary>
      private int m_IMC_ARRIVE_STATUS;
      private int m_IMC_DEPART_STATUS;
      
      // Constructor
      public ArmStopSummary()
      { 
            m_STOP_DETAIL_INSTANCE_ID = int.MinValue;
            m_TRIP_INSTANCE_ID = int.MinValue;
            m_STOP_NUMBER = short.MinValue;
            m_SCHED_ARRV_DATETIME = DateTime.MinValue;
            m_SCHED_DEPART_DATETIME = DateTime.MinValue;
            m_ACTUAL_ARRV_DATETIME = DateTime.MinValue;
            m_ACTUAL_DEPART_DATETIME = DateTime.MinValue;
            m_SCHED_START_DATETIME = DateTime.MinValue;
            m_SCHED_END_DATETIME = DateTime.MinValue;
            m_ACTUAL_START_DATETIME = DateTime.MinValue;
            m_ACTUAL_END_DATETIME = DateTime.MinValue;
            m_CURRENT_STATUS = int.MinValue;
            // Both strings start as null, and Validate rejects null for each, so ENTITY_NAME and
            // ROUTE_ID_NUMBER must be set before validation can pass.
            m_ENTITY_NAME = null;
            m_ROUTE_ID_NUMBER = null;
            m_EZ_STOP_ID = int.MinValue;
            m_IMC_ARRIVE_STATUS = 0;
            m_IMC_DEPART_STATUS = 0;
      }

      /// <summary>
      /// The plain properties store whatever they are given, with no range or marker checks.
      /// Assigning int.MinValue, short.MinValue or DateTime.MinValue through them makes the field
      /// read as missing.
      /// </summary>
      public int STOP_DETAIL_INSTANCE_ID
      {
         get { return m_STOP_DETAIL_INSTANCE_ID; }
         set { m_STOP_DETAIL_INSTANCE_ID = value;}
      }

      public int TRIP_INSTANCE_ID
      {
         get { return m_TRIP_INSTANCE_ID; }
         set { m_TRIP_INSTANCE_ID = value;}
      }

      public short STOP_NUMBER
      {
         get { return m_STOP_NUMBER; }
         set { m_STOP_NUMBER = value;}
      }

      public DateTime SCHED_ARRV_DATETIME
      {
         get { return m_SCHED_ARRV_DATETIME; }
         set { m_SCHED_ARRV_DATETIME = value;}
      }

      public DateTime SCHED_DEPART_DATETIME
      {
         get { return m_SCHED_DEPART_DATETIME; }
         set { m_SCHED_DEPART_DATETIME = value;}
      }

      public DateTime ACTUAL_ARRV_DATETIME
      {
         get { return m_ACTUAL_ARRV_DATETIME; }
         set { m_ACTUAL_ARRV_DATETIME = value;}
      }
      /// <summary>
      /// Returns true when the field holds DateTime.MinValue, whether that came from the
      /// constructor, SetACTUAL_ARRV_DATETIMEToNull, the setter, or deserializing zero ticks.
      /// </summary>
      public bool ACTUAL_ARRV_DATETIMEIsNull()
      {
         return m_ACTUAL_ARRV_DATETIME == System.DateTime.MinValue;
      }

      /// <summary>
      /// Has the same effect as assigning DateTime.MinValue through ACTUAL_ARRV_DATETIME.
      /// </summary>
      public void SetACTUAL_ARRV_DATETIMEToNull()
      {
         m_ACTUAL_ARRV_DATETIME = DateTime.MinValue;
      }

      /// <summary>
      /// Returns null for the marker and otherwise the date boxed as object, so callers get a true
      /// null rather than DateTime.MinValue; a set arrival time comes back as a boxed DateTime that
      /// a (DateTime) cast unwraps.
      /// </summary>
      public object GetACTUAL_ARRV_DATETIMEAsObject()
      {
         if ( m_ACTUAL_ARRV_DATETIME == System.DateTime.MinValue )
         {
            return null;
         }
         else
         {
            return m_ACTUAL_ARRV_DATETIME;
         }
      }

      public DateTime ACTUAL_DEPART_DATETIME
      {
         get { return m_ACTUAL_DEPART_DATETIME; }
         set { m_ACTUAL_DEPART_DATETIME = value;}
      }
      /// <summary>
      /// Uses the same sentinel pattern as the arrival helpers, applied to the actual departure
      /// time.
      /// </summary>
      public bool ACTUAL_DEPART_DATETIMEIsNull()
      {
         return m_ACTUAL_DEPART_DATETIME == System.DateTime.MinValue;            
      }

      public void SetACTUAL_DEPART_DATETIMEToNull()
      {
         m_ACTUAL_DEPART_DATETIME = System.DateTime.MinValue;
      }

      public object GetACTUAL_DEPART_DATETIMEAsObject()
      {
         if ( m_ACTUAL_DEPART_DATETIME == System.DateTime.MinValue )
         {
            return null;
         }
         else
         {
            return m_ACTUAL_DEPART_DATETIME;
         }
      }

      public DateTime SCHED_START_DATETIME
      {
         get { return m_SCHED_START_DATETIME; }
         set { m_SCHED_START_DATETIME = value;}
      }

      public DateTime SCHED_END_DATETIME
      {
         get { return m_SCHED_END_DATETIME; }
         set { m_SCHED_END_DATETIME = value;}
      }

      public DateTime ACTUAL_START_DATETIME
      {
         get { return m_ACTUAL_START_DATETIME; }
         set { m_ACTUAL_START_DATETIME = value;}
      }
      /// <summary>
      /// The actual start and end times get the same three helpers. The scheduled times have none,
      /// because Validate requires them to be set.
      /// </summary>
      public bool ACTUAL_START_DATETIMEIsNull()
      {
         return m_ACTUAL_START_DATETIME == System.DateTime.MinValue;
      }

      public void SetACTUAL_START_DATETIMEToNull()
      {
         m_ACTUAL_START_DATETIME = System.DateTime.MinValue;
      }

      public object GetACTUAL_START_DATETIMEAsObject()
      {
         if ( m_ACTUAL_START_DATETIME == System.DateTime.MinValue )
         {
            return null;
         }
         else
         {
            return m_ACTUAL_START_DATETIME;
         }
      }

      public DateTime ACTUAL_END_DATETIME
      {
         get { return m_ACTUAL_END_DATETIME; }
         set { m_ACTUAL_END_DATETIME = value;}
      }
      public bool ACTUAL_END_DATETIMEIsNull()
      {
         return m_ACTUAL_END_DATETIME == System.DateTime.MinValue;
      }

      public void SetACTUAL_END_DATETIMEToNull()
      {
         m_ACTUAL_END_DATETIME = System.DateTime.MinValue;
      }

      public object GetACTUAL_END_DATETIMEAsObject()
      {
         if ( m_ACTUAL_END_DATETIME == System.DateTime.MinValue )
         {
            return null;
         }
         else
         {
            return m_ACTUAL_END_DATETIME;
         }
      }

      public int CURRENT_STATUS
      {
         get { return m_CURRENT_STATUS; }
         set { m_CURRENT_STATUS = value;}
      }
      /// <summary>
      /// Compares with int.MinValue, so a status of -2147483648 set through the property cannot be
      /// told apart from no status.
      /// </summary>
      public bool CURRENT_STATUSIsNull()
      {
         return m_CURRENT_STATUS == int.MinValue;
      }

      public void SetCURRENT_STATUSToNull()
      {
         m_CURRENT_STATUS = int.MinValue;
      }

      /// <summary>
      /// The non-null branch boxes the int, so callers receive either an object holding an Int32 or
      /// null when the marker is present.
      /// </summary>
      public object GetCURRENT_STATUSAsObject()
      {
         if ( m_CURRENT_STATUS == int.MinValue )
         {
            return null;
         }
         else
         {
            return m_CURRENT_STATUS;
         }
      }

      public string ENTITY_NAME
      {
         get { return m_ENTITY_NAME; }
         set { m_ENTITY_NAME = value;}
      }

      public string ROUTE_ID_NUMBER
      {
         get { return m_ROUTE_ID_NUMBER; }
         set { m_ROUTE_ID_NUMBER = value;}
      }

      public int EZ_STOP_ID
      {
         get { return m_EZ_STOP_ID; }
         set { m_EZ_STOP_ID = value;}
      }

      public int IMC_ARRIVE_STATUS
      {
         get { return m_IMC_ARRIVE_STATUS; }
         set { m_IMC_ARRIVE_STATUS = value;}
      }

      public int IMC_DEPART_STATUS
      {
         get { return m_IMC_DEPART_STATUS; }
         set { m_IMC_DEPART_STATUS = value;}
      }


      /// <summary>
      /// TypeName and Version are passed to every exception that Validate throws. Version is also
      /// written under the "version" key by GetObjectData.
      /// </summary>
      public override string TypeName
      {
         get { return "ArmStopSummary"; }
      }

      public override string Version
      {
         get { return "1.0.0.0"; }
      }

      /// <summary>
      /// Checks the required fields in declaration order and throws on the first one that still
      /// holds its missing marker, so each call reports only one problem. The actual times,
      /// CURRENT_STATUS and the two IMC statuses are optional and never checked.
      /// </summary>
      public override void Validate()
      {
         if (m_STOP_DETAIL_INSTANCE_ID == int.MinValue)
         {
            throw new NullNotAllowedException(TypeName, Version, "m_STOP_DETAIL_INSTANCE_ID");
         }
         if (m_TRIP_INSTANCE_ID == int.MinValue)
         {
            throw new NullNotAllowedException(TypeName, Version, "m_TRIP_INSTANCE_ID");
         }
         if (m_STOP_NUMBER == short.MinValue)
         {
            throw new NullNotAllowedException(TypeName, Version, "m_STOP_NUMBER");
         }
         if (m_SCHED_ARRV_DATETIME == DateTime.MinValue)
         {
            throw new NullNotAllowedException(TypeName, Version, "m_SCHED_ARRV_DATETIME");
         }
         if (m_SCHED_DEPART_DATETIME == DateTime.MinValue)
         {
            throw new NullNotAllowedException(TypeName, Version, "m_SCHED_DEPART_DATETIME");
         }
         if (m_SCHED_START_DATETIME == DateTime.MinValue)
         {
            throw new NullNotAllowedException(TypeName, Version, "m_SCHED_START_DATETIME");
         }
         if (m_SCHED_END_DATETIME == DateTime.MinValue)
         {
            throw new NullNotAllowedException(TypeName, Version, "m_SCHED_END_DATETIME");
         }
         // The null check must come before the length check; otherwise reading Length on a null
         // string would throw NullReferenceException instead of NullNotAllowedException.
         if (m_ENTITY_NAME == null)
         {
            throw new NullNotAllowedException(TypeName, Version, "m_ENTITY_NAME");
         }
         // The 30-character limit is inclusive: a 30-character name passes, while a 31-character
         // one throws StringLengthException carrying 30 and 31.
         if ( m_ENTITY_NAME.Length > 30 )
         {
            throw new StringLengthException(TypeName, Version, "m_ENTITY_NAME", 30, m_ENTITY_NAME.Length );
         }
         // ROUTE_ID_NUMBER follows the same null-then-length order and the same 30-character limit
         // as ENTITY_NAME.
         if (m_ROUTE_ID_NUMBER == null)
         {
            throw new NullNotAllowedException(TypeName, Version, "m_ROUTE_ID_NUMBER");
         }
         if ( m_ROUTE_ID_NUMBER.Length > 30 )
         {
            throw new StringLengthException(TypeName, Version, "m_ROUTE_ID_NUMBER", 30, m_ROUTE_ID_NUMBER.Length );
         }
         // EZ_STOP_ID is checked last, so an object with a bad string and an unset EZ_STOP_ID
         // reports the string problem first.
         if (m_EZ_STOP_ID == int.MinValue)
         {
            throw new NullNotAllowedException(TypeName, Version, "m_EZ_STOP_ID");
         }
      }

      /// <summary>
      /// Starts from the base text and appends one "name = value" line per field. Markers print as
      /// their raw values, so a missing date appears as DateTime.MinValue formatted in the current
      /// culture, a missing int as -2147483648, and a null string as nothing after the equals sign.
      /// </summary>
      public override string ToString()
      {
         string retVal = base.ToString() + "\n";
         retVal = retVal + "m_STOP_DETAIL_INSTANCE_ID = " + m_STOP_DETAIL_INSTANCE_ID + "\n";
         retVal = retVal + "m_TRIP_INSTANCE_ID = " + m_TRIP_INSTANCE_ID + "\n";
         retVal = retVal + "m_STOP_NUMBER = " + m_STOP_NUMBER + "\n";
         retVal = retVal + "m_SCHED_ARRV_DATETIME = " + m_SCHED_ARRV_DATETIME + "\n";
         retVal = retVal + "m_SCHED_DEPART_DATETIME = " + m_SCHED_DEPART_DATETIME + "\n";
         retVal = retVal + "m_ACTUAL_ARRV_DATETIME = " + m_ACTUAL_ARRV_DATETIME + "\n";
         retVal = retVal + "m_ACTUAL_DEPART_DATETIME = " + m_ACTUAL_DEPART_DATETIME + "\n";
         retVal = retVal + "m_SCHED_START_DATETIME = " + m_SCHED_START_DATETIME + "\n";
         retVal = retVal + "m_SCHED_END_DATETIME = " + m_SCHED_END_DATETIME + "\n";
         retVal = retVal + "m_ACTUAL_START_DATETIME = " + m_ACTUAL_START_DATETIME + "\n";
         retVal = retVal + "m_ACTUAL_END_DATETIME = " + m_ACTUAL_END_DATETIME + "\n";
         retVal = retVal + "m_CURRENT_STATUS = " + m_CURRENT_STATUS + "\n";
         retVal = retVal + "m_ENTITY_NAME = " + m_ENTITY_NAME + "\n";
         retVal = retVal + "m_ROUTE_ID_NUMBER = " + m_ROUTE_ID_NUMBER + "\n";
         retVal = retVal + "m_EZ_STOP_ID = " + m_EZ_STOP_ID + "\n";
         retVal = retVal + "m_IMC_ARRIVE_STATUS = " + m_IMC_ARRIVE_STATUS + "\n";
         retVal = retVal + "m_IMC_DEPART_STATUS = " + m_IMC_DEPART_STATUS + "\n";
         return retVal;
      }

      /// <summary>
      /// Reads back what GetObjectData writes, under the same keys; dates written as ticks are
      /// rebuilt from them.
      /// </summary>
      protected ArmStopSummary(SerializationInfo info, StreamingContext context)
      {
         string version = info.GetString("version");
         m_STOP_DETAIL_INSTANCE_ID = info.GetInt32("m_STOP_DETAIL_INSTANCE_ID");
         m_TRIP_INSTANCE_ID = info.GetInt32("m_TRIP_INSTANCE_ID");
         m_STOP_NUMBER = info.GetInt16("m_STOP_NUMBER");
         // DateTime.MinValue has zero ticks, so a missing date written as 0 is rebuilt here as
         // DateTime.MinValue and still reads as null. A set date stored as, say,
         // 638000000000000000 ticks comes back with that same tick count.
         m_SCHED_ARRV_DATETIME = new DateTime(info.GetInt64("m_SCHED_ARRV_DATETIME"));
         m_SCHED_DEPART_DATETIME = new DateTime(info.GetInt64("m_SCHED_DEPART_DATETIME"));
         m_ACTUAL_ARRV_DATETIME = new DateTime(info.GetInt64("m_ACTUAL_ARRV_DATETIME"));
         m_ACTUAL_DEPART_DATETIME = new DateTime(info.GetInt64("m_ACTUAL_DEPART_DATETIME"));
         m_SCHED_START_DATETIME = new DateTime(info.GetInt64("m_SCHED_START_DATETIME"));
         m_SCHED_END_DATETIME = new DateTime(info.GetInt64("m_SCHED_END_DATETIME"));
         m_ACTUAL_START_DATETIME = new DateTime(info.GetInt64("m_ACTUAL_START_DATETIME"));
         m_ACTUAL_END_DATETIME = new DateTime(info.GetInt64("m_ACTUAL_END_DATETIME"));
         // CURRENT_STATUS and EZ_STOP_ID travel as plain Int32 values, so their int.MinValue
         // markers survive the round trip unchanged.
         m_CURRENT_STATUS = info.GetInt32("m_CURRENT_STATUS");
         m_ENTITY_NAME = info.GetString("m_ENTITY_NAME");
         m_ROUTE_ID_NUMBER = info.GetString("m_ROUTE_ID_NUMBER");
         m_EZ_STOP_ID = info.GetInt32("m_EZ_STOP_ID");
         m_IMC_ARRIVE_STATUS = info.GetInt32("m_IMC_ARRIVE_STATUS");
         m_IMC_DEPART_STATUS = info.GetInt32("m_IMC_DEPART_STATUS");
      }

      /// <summary>
      /// Writes "version" first, then every field under its own field name as the key. Integers and
      /// strings are stored as they are, and each DateTime is stored as its Ticks, which the
      /// protected constructor reads back with GetInt64.
      /// </summary>
      public void GetObjectData ( SerializationInfo info, StreamingContext context )
      {
         info.AddValue("version", Version);
         info.AddValue("m_STOP_DETAIL_INSTANCE_ID", m_STOP_DETAIL_INSTANCE_ID);
         info.AddValue("m_TRIP_INSTANCE_ID", m_TRIP_INSTANCE_ID);
         // STOP_NUMBER is added as a short, and the reading constructor depends on that by calling
         // GetInt16 for this key.
         info.AddValue("m_STOP_NUMBER", m_STOP_NUMBER);
         info.AddValue("m_SCHED_ARRV_DATETIME", m_SCHED_ARRV_DATETIME.Ticks);
         info.AddValue("m_SCHED_DEPART_DATETIME", m_SCHED_DEPART_DATETIME.Ticks);
         info.AddValue("m_ACTUAL_ARRV_DATETIME", m_ACTUAL_ARRV_DATETIME.Ticks);
         info.AddValue("m_ACTUAL_DEPART_DATETIME", m_ACTUAL_DEPART_DATETIME.Ticks);
         info.AddValue("m_SCHED_START_DATETIME", m_SCHED_START_DATETIME.Ticks);
         info.AddValue("m_SCHED_END_DATETIME", m_SCHED_END_DATETIME.Ticks);
         info.AddValue("m_ACTUAL_START_DATETIME", m_ACTUAL_START_DATETIME.Ticks);
         info.AddValue("m_ACTUAL_END_DATETIME", m_ACTUAL_END_DATETIME.Ticks);
         info.AddValue("m_CURRENT_STATUS", m_CURRENT_STATUS);
         info.AddValue("m_ENTITY_NAME", m_ENTITY_NAME);
         info.AddValue("m_ROUTE_ID_NUMBER", m_ROUTE_ID_NUMBER);
         info.AddValue("m_EZ_STOP_ID", m_EZ_STOP_ID);
         info.AddValue("m_IMC_ARRIVE_STATUS", m_IMC_ARRIVE_STATUS);
         info.AddValue("m_IMC_DEPART_STATUS", m_IMC_DEPART_STATUS);
      }
   }
}
