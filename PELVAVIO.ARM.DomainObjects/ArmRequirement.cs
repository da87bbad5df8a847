/*
 * Holds one requirement record as a flat set of fields. Each field has a plain property, and many
 * also have helpers that test, clear or box a "null" value. Value-type fields cannot hold null, so
 * null is stored as a sentinel: int.MinValue, Double.MinValue or DateTime.MinValue, while strings
 * use real null. The constructor starts fields in those null states, Validate enforces which
 * fields must be set and how long strings may be, and the ISerializable pair writes and reads
 * every field by a fixed key together with a version string.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.ARM.DomainObjects
{
  #region ArmRequirement
  /// <summary>
  /// Because the class implements ISerializable, a formatter calls GetObjectData when writing and
  /// the (SerializationInfo, StreamingContext) constructor when reading, instead of copying fields
  /// itself. A new field must therefore be added to both of those, and also to the default
  /// constructor, Validate and ToString where it applies.
  /// </summary>
  [Serializable]
  public class ArmRequirement : DomainObject, ISerializable
  {
    #region Declarations

    /// <summary>
    /// Each field below counts as "null" while it holds its type's sentinel. A real value equal to
    /// int.MinValue, Double.MinValue or DateTime.MinValue therefore cannot be stored, because it
    /// reads back as null through the IsNull and AsObject helpers.
    /// </summary>
    private int m_STOP_DETAIL_REQ_ID;
    private int m_ORDER_ID;
    private string m_PART_NUMBER;
    private string m_DEST_ALIAS;
    private string m_DEST_NAME;
    private string m_DOCK_CODE;
    private string m_ORIGIN_ALIAS;
    private int m_PACKAGING_ID;
    private int m_PRMPKS_REQUIRED;
    /// <summary>
    /// The PRMPK and SECPK fields form two matching groups of four: a REQUIRED count, an STDPK
    /// value, a cube and a weight. Validate requires the count, cube and weight of each group, but
    /// lets STDPK stay null.
    /// </summary>
    private int m_PRMPK_STDPK;
    private double m_PRMPK_CUBE;
    private double m_PRMPK_WEIGHT;
    private int m_SECPKS_REQUIRED;
    private int m_SECPK_STDPK;
    private double m_SECPK_CUBE;
    private double m_SECPK_WEIGHT;
    private string m_LINE_FEED;
    private DateTime m_REQUIREMENT_DATETIME;
    private int m_REQ_PART_QTY;
    private int m_INITIAL_REQ_QTY;
    private int m_STATUS;
    private string m_REFERENCE_NUMBER;
    private string m_REFERENCE_NUMBER2;
    private DateTime m_REVISION_DATETIME;
    private int m_CONTAINER_ID;
    private string m_CONTAINER_ID_NUMBER;
    private string m_RETURNABLE;
    private int m_ACTUAL_PART_QTY;
    private string m_ACTUAL_CONTAINER_ID_NUMBER;
    private int m_ACTUAL_CONTAINER_QTY;

    #endregion


    #region Constructors

    /// <summary>
    /// Puts the fields into their null states, with the two quantity exceptions noted below. A
    /// fresh object therefore fails Validate until the required fields are set. For example, new
    /// ArmRequirement() followed by Validate() throws NullNotAllowedException naming
    /// m_STOP_DETAIL_REQ_ID, because that is the first check.
    /// </summary>
    public ArmRequirement() : base()
    {
      #region Set variables

      m_STOP_DETAIL_REQ_ID = int.MinValue;
      m_ORDER_ID = int.MinValue;
      m_PART_NUMBER = null;
      m_DEST_ALIAS = null;
      m_DEST_NAME = null;
      m_DOCK_CODE = null;
      m_ORIGIN_ALIAS = null;
      m_PACKAGING_ID = int.MinValue;
      m_PRMPKS_REQUIRED = int.MinValue;
      m_PRMPK_STDPK = int.MinValue;
      m_PRMPK_CUBE = Double.MinValue;
      m_PRMPK_WEIGHT = Double.MinValue;
      m_SECPKS_REQUIRED = int.MinValue;
      m_SECPK_STDPK = int.MinValue;
      m_SECPK_CUBE = Double.MinValue;
      m_SECPK_WEIGHT = Double.MinValue;
      m_LINE_FEED = null;
      m_REQUIREMENT_DATETIME = DateTime.MinValue;
      // m_REQ_PART_QTY starts at 0 rather than int.MinValue. A fresh object therefore already
      // passes Validate's REQ_PART_QTY check, holding a quantity of zero.
      m_REQ_PART_QTY = 0;
      m_INITIAL_REQ_QTY = int.MinValue;
      m_STATUS = int.MinValue;
      m_REFERENCE_NUMBER = null;
      m_REFERENCE_NUMBER2 = null;
      m_REVISION_DATETIME = DateTime.MinValue;
      m_CONTAINER_ID = int.MinValue;
      m_CONTAINER_ID_NUMBER = null;
      m_RETURNABLE = null;

      // m_ACTUAL_PART_QTY also starts at 0. So ACTUAL_PART_QTYIsNull returns false and
      // GetACTUAL_PART_QTYAsObject returns a boxed 0 until SetACTUAL_PART_QTYToNull is called.
      m_ACTUAL_PART_QTY = 0;
      m_ACTUAL_CONTAINER_ID_NUMBER = null;
      m_ACTUAL_CONTAINER_QTY = int.MinValue;

      #endregion
    }

    #endregion


    #region Properties

    /// <summary>
    /// Properties are plain pass-throughs with no checking; length and required rules are applied
    /// only when Validate runs. Assigning a sentinel through a setter has the same effect as
    /// calling the matching SetXToNull helper.
    /// </summary>
    public int STOP_DETAIL_REQ_ID
    {
      get { return m_STOP_DETAIL_REQ_ID; }
      set { m_STOP_DETAIL_REQ_ID = value; }
    }

    public int ORDER_ID
    {
      get { return m_ORDER_ID; }
      set { m_ORDER_ID = value; }
    }

    public string PART_NUMBER
    {
      get { return m_PART_NUMBER; }
      set { m_PART_NUMBER = value; }
    }

    public string DEST_ALIAS
    {
      get { return m_DEST_ALIAS; }
      set { m_DEST_ALIAS = value; }
    }

    /// <summary>
    /// For string fields the null state is real null, so this test and the setter below work on
    /// null directly.
    /// </summary>
    public bool DEST_ALIASIsNull()
    {
      return m_DEST_ALIAS == null;
    }

    public void SetDEST_ALIASToNull()
    {
      m_DEST_ALIAS = null;
    }

    /// <summary>
    /// Returns the field as object: null when it is in its null state, otherwise the string itself.
    /// Callers can use one pattern for all fields whether the backing type is a string or a value
    /// type.
    /// </summary>
    public object GetDEST_ALIASAsObject()
    {
      if (m_DEST_ALIAS == null)
      {
        return null;
      }
      return m_DEST_ALIAS;
    }

    public string DEST_NAME
    {
      get { return m_DEST_NAME; }
      set { m_DEST_NAME = value; }
    }

    public string DOCK_CODE
    {
      get { return m_DOCK_CODE; }
      set { m_DOCK_CODE = value; }
    }

    public bool DOCK_CODEIsNull()
    {
      return m_DOCK_CODE == null;
    }

    public void SetDOCK_CODEToNull()
    {
      m_DOCK_CODE = null;
    }

    public object GetDOCK_CODEAsObject()
    {
      if (m_DOCK_CODE == null)
      {
        return null;
      }
      return m_DOCK_CODE;
    }

    public string ORIGIN_ALIAS
    {
      get { return m_ORIGIN_ALIAS; }
      set { m_ORIGIN_ALIAS = value; }
    }

    public int PACKAGING_ID
    {
      get { return m_PACKAGING_ID; }
      set { m_PACKAGING_ID = value; }
    }

    /// <summary>
    /// For int fields the null state is int.MinValue. After SetPACKAGING_IDToNull, this returns
    /// true and GetPACKAGING_IDAsObject returns null rather than a boxed -2147483648.
    /// </summary>
    public bool PACKAGING_IDIsNull()
    {
      return m_PACKAGING_ID == int.MinValue;
    }

    public void SetPACKAGING_IDToNull()
    {
      m_PACKAGING_ID = int.MinValue;
    }

    /// <summary>
    /// A set value comes back boxed as an int, so 42 is returned as a boxed 42, while the sentinel
    /// becomes null. Callers get one object that is either the value or null.
    /// </summary>
    public object GetPACKAGING_IDAsObject()
    {
      if (m_PACKAGING_ID == int.MinValue)
      {
        return null;
      }
      return m_PACKAGING_ID;
    }

    public int PRMPKS_REQUIRED
    {
      get { return m_PRMPKS_REQUIRED; }
      set { m_PRMPKS_REQUIRED = value; }
    }

    public int PRMPK_STDPK
    {
      get { return m_PRMPK_STDPK; }
      set { m_PRMPK_STDPK = value; }
    }

    public bool PRMPK_STDPKIsNull()
    {
      return m_PRMPK_STDPK == int.MinValue;
    }

    public void SetPRMPK_STDPKToNull()
    {
      m_PRMPK_STDPK = int.MinValue;
    }

    public object GetPRMPK_STDPKAsObject()
    {
      if (m_PRMPK_STDPK == int.MinValue)
      {
        return null;
      }
      return m_PRMPK_STDPK;
    }

    /// <summary>
    /// PRMPK_CUBE has no null helpers. Its null state is Double.MinValue, which Validate rejects,
    /// so callers must compare against Double.MinValue themselves.
    /// </summary>
    public double PRMPK_CUBE
    {
      get { return m_PRMPK_CUBE; }
      set { m_PRMPK_CUBE = value; }
    }

    public double PRMPK_WEIGHT
    {
      get { return m_PRMPK_WEIGHT; }
      set { m_PRMPK_WEIGHT = value; }
    }

    public int SECPKS_REQUIRED
    {
      get { return m_SECPKS_REQUIRED; }
      set { m_SECPKS_REQUIRED = value; }
    }

    public int SECPK_STDPK
    {
      get { return m_SECPK_STDPK; }
      set { m_SECPK_STDPK = value; }
    }

    public bool SECPK_STDPKIsNull()
    {
      return m_SECPK_STDPK == int.MinValue;
    }

    public void SetSECPK_STDPKToNull()
    {
      m_SECPK_STDPK = int.MinValue;
    }

    public object GetSECPK_STDPKAsObject()
    {
      if (m_SECPK_STDPK == int.MinValue)
      {
        return null;
      }
      return m_SECPK_STDPK;
    }

    public double SECPK_CUBE
    {
      get { return m_SECPK_CUBE; }
      set { m_SECPK_CUBE = value; }
    }

    public double SECPK_WEIGHT
    {
      get { return m_SECPK_WEIGHT; }
      set { m_SECPK_WEIGHT = value; }
    }

    public string LINE_FEED
    {
      get { return m_LINE_FEED; }
      set { m_LINE_FEED = value; }
    }

    public bool LINE_FEEDIsNull()
    {
      return m_LINE_FEED == null;
    }

    public void SetLINE_FEEDToNull()
    {
      m_LINE_FEED = null;
    }

    public object GetLINE_FEEDAsObject()
    {
      if (m_LINE_FEED == null)
      {
        return null;
      }
      return m_LINE_FEED;
    }

    /// <summary>
    /// For this DateTime, DateTime.MinValue is the null state. Validate does not require this
    /// field, so it may stay null on a valid object.
    /// </summary>
    public DateTime REQUIREMENT_DATETIME
    {
      get { return m_REQUIREMENT_DATETIME; }
      set { m_REQUIREMENT_DATETIME = value; }
    }

    public bool REQUIREMENT_DATETIMEIsNull()
    {
      return m_REQUIREMENT_DATETIME == DateTime.MinValue;
    }

    public void SetREQUIREMENT_DATETIMEToNull()
    {
      m_REQUIREMENT_DATETIME = DateTime.MinValue;
    }

    public object GetREQUIREMENT_DATETIMEAsObject()
    {
      if (m_REQUIREMENT_DATETIME == DateTime.MinValue)
      {
        return null;
      }
      return m_REQUIREMENT_DATETIME;
    }

    /// <summary>
    /// REQ_PART_QTY has no null helpers. Validate rejects int.MinValue here, although a fresh
    /// object holds 0.
    /// </summary>
    public int REQ_PART_QTY
    {
      get { return m_REQ_PART_QTY; }
      set { m_REQ_PART_QTY = value; }
    }

    public int INITIAL_REQ_QTY
    {
      get { return m_INITIAL_REQ_QTY; }
      set { m_INITIAL_REQ_QTY = value; }
    }

    public bool INITIAL_REQ_QTYIsNull()
    {
      return m_INITIAL_REQ_QTY == int.MinValue;
    }

    public void SetINITIAL_REQ_QTYToNull()
    {
      m_INITIAL_REQ_QTY = int.MinValue;
    }

    public object GetINITIAL_REQ_QTYAsObject()
    {
      if (m_INITIAL_REQ_QTY == int.MinValue)
      {
        return null;
      }
      return m_INITIAL_REQ_QTY;
    }

    /// <summary>
    /// STATUS is nullable and is not checked by Validate, so any int, including its sentinel,
    /// passes.
    /// </summary>
    public int STATUS
    {
      get { return m_STATUS; }
      set { m_STATUS = value; }
    }

    public bool STATUSIsNull()
    {
      return m_STATUS == int.MinValue;
    }

    public void SetSTATUSToNull()
    {
      m_STATUS = int.MinValue;
    }

    public object GetSTATUSAsObject()
    {
      if (m_STATUS == int.MinValue)
      {
        return null;
      }
      return m_STATUS;
    }

    public string REFERENCE_NUMBER
    {
      get { return m_REFERENCE_NUMBER; }
      set { m_REFERENCE_NUMBER = value; }
    }

    public bool REFERENCE_NUMBERIsNull()
    {
      return m_REFERENCE_NUMBER == null;
    }

    public void SetREFERENCE_NUMBERToNull()
    {
      m_REFERENCE_NUMBER = null;
    }

    public object GetREFERENCE_NUMBERAsObject()
    {
      if (m_REFERENCE_NUMBER == null)
      {
        return null;
      }
      return m_REFERENCE_NUMBER;
    }

    public string REFERENCE_NUMBER2
    {
      get { return m_REFERENCE_NUMBER2; }
      set { m_REFERENCE_NUMBER2 = value; }
    }

    public bool REFERENCE_NUMBER2IsNull()
    {
      return m_REFERENCE_NUMBER2 == null;
    }

    public void SetREFERENCE_NUMBER2ToNull()
    {
      m_REFERENCE_NUMBER2 = null;
    }

    public object GetREFERENCE_NUMBER2AsObject()
    {
      if (m_REFERENCE_NUMBER2 == null)
      {
        return null;
      }
      return m_REFERENCE_NUMBER2;
    }

    /// <summary>
    /// REVISION_DATETIME has no null helpers, yet Validate requires it. It must be set to something
    /// other than DateTime.MinValue before Validate passes.
    /// </summary>
    public DateTime REVISION_DATETIME
    {
      get { return m_REVISION_DATETIME; }
      set { m_REVISION_DATETIME = value; }
    }

    public int CONTAINER_ID
    {
      get { return m_CONTAINER_ID; }
      set { m_CONTAINER_ID = value; }
    }

    public bool CONTAINER_IDIsNull()
    {
      return m_CONTAINER_ID == int.MinValue;
    }

    public void SetCONTAINER_IDToNull()
    {
      m_CONTAINER_ID = int.MinValue;
    }

    public object GetCONTAINER_IDAsObject()
    {
      if (m_CONTAINER_ID == int.MinValue)
      {
        return null;
      }
      return m_CONTAINER_ID;
    }

    public string CONTAINER_ID_NUMBER
    {
      get { return m_CONTAINER_ID_NUMBER; }
      set { m_CONTAINER_ID_NUMBER = value; }
    }

    public bool CONTAINER_ID_NUMBERIsNull()
    {
      return m_CONTAINER_ID_NUMBER == null;
    }

    public void SetCONTAINER_ID_NUMBERToNull()
    {
      m_CONTAINER_ID_NUMBER = null;
    }

    public object GetCONTAINER_ID_NUMBERAsObject()
    {
      if (m_CONTAINER_ID_NUMBER == null)
      {
        return null;
      }
      return m_CONTAINER_ID_NUMBER;
    }

    /// <summary>
    /// RETURNABLE is required by Validate and may hold at most one character.
    /// </summary>
    public string RETURNABLE
    {
      get { return m_RETURNABLE; }
      set { m_RETURNABLE = value; }
    }

    /// <summary>
    /// Unlike most int fields, this one is not in its null state on a new object, because the
    /// constructor sets it to 0.
    /// </summary>
    public int ACTUAL_PART_QTY
    {
      get { return m_ACTUAL_PART_QTY; }
      set { m_ACTUAL_PART_QTY = value; }
    }

    public bool ACTUAL_PART_QTYIsNull()
    {
      return m_ACTUAL_PART_QTY == int.MinValue;
    }

    public void SetACTUAL_PART_QTYToNull()
    {
      m_ACTUAL_PART_QTY = int.MinValue;
    }

    public object GetACTUAL_PART_QTYAsObject()
    {
      if (m_ACTUAL_PART_QTY == int.MinValue)
      {
        return null;
      }
      return m_ACTUAL_PART_QTY;
    }

    public string ACTUAL_CONTAINER_ID_NUMBER
    {
      get { return m_ACTUAL_CONTAINER_ID_NUMBER; }
      set { m_ACTUAL_CONTAINER_ID_NUMBER = value; }
    }

    public bool ACTUAL_CONTAINER_ID_NUMBERIsNull()
    {
      return m_ACTUAL_CONTAINER_ID_NUMBER == null;
    }

    public void SetACTUAL_CONTAINER_ID_NUMBERToNull()
    {
      m_ACTUAL_CONTAINER_ID_NUMBER = null;
    }

    public object GetACTUAL_CONTAINER_ID_NUMBERAsObject()
    {
      if (m_ACTUAL_CONTAINER_ID_NUMBER == null)
      {
        return null;
      }
      return m_ACTUAL_CONTAINER_ID_NUMBER;
    }

    /// <summary>
    /// ACTUAL_CONTAINER_QTY starts in its null state, unlike ACTUAL_PART_QTY. Validate checks none
    /// of the ACTUAL fields.
    /// </summary>
    public int ACTUAL_CONTAINER_QTY
    {
      get { return m_ACTUAL_CONTAINER_QTY; }
      set { m_ACTUAL_CONTAINER_QTY = value; }
    }

    public bool ACTUAL_CONTAINER_QTYIsNull()
    {
      return m_ACTUAL_CONTAINER_QTY == int.MinValue;
    }

    public void SetACTUAL_CONTAINER_QTYToNull()
    {
      m_ACTUAL_CONTAINER_QTY = int.MinValue;
    }

    public object GetACTUAL_CONTAINER_QTYAsObject()
    {
      if (m_ACTUAL_CONTAINER_QTY == int.MinValue)
      {
        return null;
      }
      return m_ACTUAL_CONTAINER_QTY;
    }

    #endregion

    #region Type
    /// <summary>
    /// typeof(ArmRequirement).Name always yields "ArmRequirement", even on a subclass instance,
    /// because it is fixed at compile time, unlike GetType(). Every exception Validate raises
    /// receives this value.
    /// </summary>
    public override string TypeName
    {
      get { return typeof(ArmRequirement).Name; }
    }

    #endregion

    #region Version
    /// <summary>
    /// This constant is passed into each exception Validate raises, and GetObjectData writes it
    /// under the "version" key.
    /// </summary>
    public override string Version
    {
      get { return "1.0.0.0"; }
    }

    #endregion

    #region Validate
    /// <summary>
    /// Runs the checks in a fixed order and throws at the first failure, so only one problem is
    /// reported per call. It returns normally when every check passes. PACKAGING_ID, both STDPK
    /// fields, REQUIREMENT_DATETIME, INITIAL_REQ_QTY, STATUS, CONTAINER_ID and the ACTUAL fields
    /// are never checked.
    /// </summary>
    public override void Validate()
    {
      if (m_STOP_DETAIL_REQ_ID == int.MinValue)
      {
        throw new NullNotAllowedException(TypeName, Version, "m_STOP_DETAIL_REQ_ID");
      }
      if (m_ORDER_ID == int.MinValue)
      {
        throw new NullNotAllowedException(TypeName, Version, "m_ORDER_ID");
      }
      // The null check comes before the length check so that Length is never read on a null
      // string. For example, a 31-character PART_NUMBER passes this check and then fails the next
      // one with a StringLengthException that reports a limit of 30 and a length of 31.
      if (m_PART_NUMBER == null)
      {
        throw new NullNotAllowedException(TypeName, Version, "m_PART_NUMBER");
      }
      if (m_PART_NUMBER.Length > 30)
      {
        throw new StringLengthException(TypeName, Version, "m_PART_NUMBER", 30, m_PART_NUMBER.Length);
      }
      // Optional strings may be null and are length-checked only when present. A 20-character
      // DEST_ALIAS passes, and a 21-character one throws.
      if (m_DEST_ALIAS != null && m_DEST_ALIAS.Length > 20)
      {
        throw new StringLengthException(TypeName, Version, "m_DEST_ALIAS", 20, m_DEST_ALIAS.Length);
      }
      if (m_DEST_NAME == null)
      {
        throw new NullNotAllowedException(TypeName, Version, "m_DEST_NAME");
      }
      if (m_DEST_NAME.Length > 30)
      {
        throw new StringLengthException(TypeName, Version, "m_DEST_NAME", 30, m_DEST_NAME.Length);
      }
      if (m_DOCK_CODE != null && m_DOCK_CODE.Length > 10)
      {
        throw new StringLengthException(TypeName, Version, "m_DOCK_CODE", 10, m_DOCK_CODE.Length);
      }
      if (m_ORIGIN_ALIAS == null)
      {
        throw new NullNotAllowedException(TypeName, Version, "m_ORIGIN_ALIAS");
      }
      if (m_ORIGIN_ALIAS.Length > 20)
      {
        throw new StringLengthException(TypeName, Version, "m_ORIGIN_ALIAS", 20, m_ORIGIN_ALIAS.Length);
      }
      if (m_PRMPKS_REQUIRED == int.MinValue)
      {
        throw new NullNotAllowedException(TypeName, Version, "m_PRMPKS_REQUIRED");
      }
      // This uses exact equality with Double.MinValue, so any other value passes, including 0 or a
      // negative number.
      if (m_PRMPK_CUBE == Double.MinValue)
      {
        throw new NullNotAllowedException(TypeName, Version, "m_PRMPK_CUBE");
      }
      if (m_PRMPK_WEIGHT == Double.MinValue)
      {
        throw new NullNotAllowedException(TypeName, Version, "m_PRMPK_WEIGHT");
      }
      if (m_SECPKS_REQUIRED == int.MinValue)
      {
        throw new NullNotAllowedException(TypeName, Version, "m_SECPKS_REQUIRED");
      }
      if (m_SECPK_CUBE == Double.MinValue)
      {
        throw new NullNotAllowedException(TypeName, Version, "m_SECPK_CUBE");
      }
      if (m_SECPK_WEIGHT == Double.MinValue)
      {
        throw new NullNotAllowedException(TypeName, Version, "m_SECPK_WEIGHT");
      }
      if (m_LINE_FEED != null && m_LINE_FEED.Length > 10)
      {
        throw new StringLengthException(TypeName, Version, "m_LINE_FEED", 10, m_LINE_FEED.Length);
      }
      if (m_REQ_PART_QTY == int.MinValue)
      {
        throw new NullNotAllowedException(TypeName, Version, "m_REQ_PART_QTY");
      }
      if (m_REFERENCE_NUMBER != null && m_REFERENCE_NUMBER.Length > 30)
      {
        throw new StringLengthException(TypeName, Version, "m_REFERENCE_NUMBER", 30, m_REFERENCE_NUMBER.Length);
      }
      if (m_REFERENCE_NUMBER2 != null && m_REFERENCE_NUMBER2.Length > 30)
      {
        throw new StringLengthException(TypeName, Version, "m_REFERENCE_NUMBER2", 30, m_REFERENCE_NUMBER2.Length);
      }
      // REVISION_DATETIME is required even though it has no IsNull helper, so the default
      // DateTime.MinValue fails here.
      if (m_REVISION_DATETIME == DateTime.MinValue)
      {
        throw new NullNotAllowedException(TypeName, Version, "m_REVISION_DATETIME");
      }
      if (m_CONTAINER_ID_NUMBER != null && m_CONTAINER_ID_NUMBER.Length > 20)
      {
        throw new StringLengthException(TypeName, Version, "m_CONTAINER_ID_NUMBER", 20, m_CONTAINER_ID_NUMBER.Length);
      }
      // RETURNABLE must be non-null and at most one character long. "Y" passes, while "YN" throws
      // a StringLengthException reporting a limit of 1 and a length of 2.
      if (m_RETURNABLE == null)
      {
        throw new NullNotAllowedException(TypeName, Version, "m_RETURNABLE");
      }
      if (m_RETURNABLE.Length > 1)
      {
        throw new StringLengthException(TypeName, Version, "m_RETURNABLE", 1, m_RETURNABLE.Length);
      }
    }
    #endregion

    #region ToString
    /// <summary>
    /// Starts from base.ToString() and appends one "name = value" line per field, in declaration
    /// order. Sentinels print raw: an unset ORDER_ID shows -2147483648, and a null string leaves
    /// nothing after the equals sign. Numbers and dates are formatted with the current culture.
    /// </summary>
    public override string ToString()
    {
      string r = base.ToString() + "\n";
      r += "m_STOP_DETAIL_REQ_ID = " + m_STOP_DETAIL_REQ_ID + "\n";
      r += "m_ORDER_ID = " + m_ORDER_ID + "\n";
      r += "m_PART_NUMBER = " + m_PART_NUMBER + "\n";
      r += "m_DEST_ALIAS = " + m_DEST_ALIAS + "\n";
      r += "m_DEST_NAME = " + m_DEST_NAME + "\n";
      r += "m_DOCK_CODE = " + m_DOCK_CODE + "\n";
      r += "m_ORIGIN_ALIAS = " + m_ORIGIN_ALIAS + "\n";
      r += "m_PACKAGING_ID = " + m_PACKAGING_ID + "\n";
      r += "m_PRMPKS_REQUIRED = " + m_PRMPKS_REQUIRED + "\n";
      r += "m_PRMPK_STDPK = " + m_PRMPK_STDPK + "\n";
      r += "m_PRMPK_CUBE = " + m_PRMPK_CUBE + "\n";
      r += "m_PRMPK_WEIGHT = " + m_PRMPK_WEIGHT + "\n";
      r += "m_SECPKS_REQUIRED = " + m_SECPKS_REQUIRED + "\n";
      r += "m_SECPK_STDPK = " + m_SECPK_STDPK + "\n";
      r += "m_SECPK_CUBE = " + m_SECPK_CUBE + "\n";
      r += "m_SECPK_WEIGHT = " + m_SECPK_WEIGHT + "\n";
      r += "m_LINE_FEED = " + m_LINE_FEED + "\n";
      r += "m_REQUIREMENT_DATETIME = " + m_REQUIREMENT_DATETIME + "\n";
      r += "m_REQ_PART_QTY = " + m_REQ_PART_QTY + "\n";
      r += "m_INITIAL_REQ_QTY = " + m_INITIAL_REQ_QTY + "\n";
      r += "m_STATUS = " + m_STATUS + "\n";
      r += "m_REFERENCE_NUMBER = " + m_REFERENCE_NUMBER + "\n";
      r += "m_REFERENCE_NUMBER2 = " + m_REFERENCE_NUMBER2 + "\n";
      r += "m_REVISION_DATETIME = " + m_REVISION_DATETIME + "\n";
      r += "m_CONTAINER_ID = " + m_CONTAINER_ID + "\n";
      r += "m_CONTAINER_ID_NUMBER = " + m_CONTAINER_ID_NUMBER + "\n";
      r += "m_RETURNABLE = " + m_RETURNABLE + "\n";
      r += "m_ACTUAL_PART_QTY = " + m_ACTUAL_PART_QTY + "\n";
      r += "m_ACTUAL_CONTAINER_ID_NUMBER = " + m_ACTUAL_CONTAINER_ID_NUMBER + "\n";
      r += "m_ACTUAL_CONTAINER_QTY = " + m_ACTUAL_CONTAINER_QTY + "\n";
      return r;
    }
    #endregion

    #region Serialization
    /// <summary>
    /// Rebuilds an instance from the keys written by GetObjectData. Each key here must match its
    /// key there exactly, or the matching Get call throws SerializationException. Sentinels travel
    /// as ordinary values, so a field in its null state is still null after the round trip.
    /// </summary>
    public ArmRequirement(SerializationInfo info, StreamingContext context)
    {
      string version = info.GetString("version");
      // Values are looked up by name, so the order of these reads does not need to match the order
      // of the writes. Only the key strings and the value types must agree.
      m_STOP_DETAIL_REQ_ID = info.GetInt32("m_STOP_DETAIL_REQ_ID");
      m_ORDER_ID = info.GetInt32("m_ORDER_ID");
      m_PART_NUMBER = info.GetString("m_PART_NUMBER");
      m_DEST_ALIAS = info.GetString("m_DEST_ALIAS");
      m_DEST_NAME = info.GetString("m_DEST_NAME");
      m_DOCK_CODE = info.GetString("m_DOCK_CODE");
      m_ORIGIN_ALIAS = info.GetString("m_ORIGIN_ALIAS");
      m_PACKAGING_ID = info.GetInt32("m_PACKAGING_ID");
      m_PRMPKS_REQUIRED = info.GetInt32("m_PRMPKS_REQUIRED");
      m_PRMPK_STDPK = info.GetInt32("m_PRMPK_STDPK");
      m_PRMPK_CUBE = info.GetDouble("m_PRMPK_CUBE");
      m_PRMPK_WEIGHT = info.GetDouble("m_PRMPK_WEIGHT");
      m_SECPKS_REQUIRED = info.GetInt32("m_SECPKS_REQUIRED");
      m_SECPK_STDPK = info.GetInt32("m_SECPK_STDPK");
      m_SECPK_CUBE = info.GetDouble("m_SECPK_CUBE");
      m_SECPK_WEIGHT = info.GetDouble("m_SECPK_WEIGHT");
      m_LINE_FEED = info.GetString("m_LINE_FEED");
      m_REQUIREMENT_DATETIME = info.GetDateTime("m_REQUIREMENT_DATETIME");
      m_REQ_PART_QTY = info.GetInt32("m_REQ_PART_QTY");
      m_INITIAL_REQ_QTY = info.GetInt32("m_INITIAL_REQ_QTY");
      m_STATUS = info.GetInt32("m_STATUS");
      m_REFERENCE_NUMBER = info.GetString("m_REFERENCE_NUMBER");
      m_REFERENCE_NUMBER2 = info.GetString("m_REFERENCE_NUMBER2");
      m_REVISION_DATETIME = info.GetDateTime("m_REVISION_DATETIME");
      m_CONTAINER_ID = info.GetInt32("m_CONTAINER_ID");
      m_CONTAINER_ID_NUMBER = info.GetString("m_CONTAINER_ID_NUMBER");
      m_RETURNABLE = info.GetString("m_RETURNABLE");
      m_ACTUAL_PART_QTY = info.GetInt32("m_ACTUAL_PART_QTY");
      m_ACTUAL_CONTAINER_ID_NUMBER = info.GetString("m_ACTUAL_CONTAINER_ID_NUMBER");
      m_ACTUAL_CONTAINER_QTY = info.GetInt32("m_ACTUAL_CONTAINER_QTY");
    }

    /// <summary>
    /// Writes the version first and then every field under its own name, including sentinel values
    /// and null strings. Validate is not called, so an object that would fail validation is still
    /// serialized as it stands.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("version", Version);
      info.AddValue("m_STOP_DETAIL_REQ_ID", m_STOP_DETAIL_REQ_ID);
      info.AddValue("m_ORDER_ID", m_ORDER_ID);
      info.AddValue("m_PART_NUMBER", m_PART_NUMBER);
      info.AddValue("m_DEST_ALIAS", m_DEST_ALIAS);
      info.AddValue("m_DEST_NAME", m_DEST_NAME);
      info.AddValue("m_DOCK_CODE", m_DOCK_CODE);
      info.AddValue("m_ORIGIN_ALIAS", m_ORIGIN_ALIAS);
      info.AddValue("m_PACKAGING_ID", m_PACKAGING_ID);
      info.AddValue("m_PRMPKS_REQUIRED", m_PRMPKS_REQUIRED);
      info.AddValue("m_PRMPK_STDPK", m_PRMPK_STDPK);
      info.AddValue("m_PRMPK_CUBE", m_PRMPK_CUBE);
      info.AddValue("m_PRMPK_WEIGHT", m_PRMPK_WEIGHT);
      info.AddValue("m_SECPKS_REQUIRED", m_SECPKS_REQUIRED);
      info.AddValue("m_SECPK_STDPK", m_SECPK_STDPK);
      info.AddValue("m_SECPK_CUBE", m_SECPK_CUBE);
      info.AddValue("m_SECPK_WEIGHT", m_SECPK_WEIGHT);
      info.AddValue("m_LINE_FEED", m_LINE_FEED);
      info.AddValue("m_REQUIREMENT_DATETIME", m_REQUIREMENT_DATETIME);
      info.AddValue("m_REQ_PART_QTY", m_REQ_PART_QTY);
      info.AddValue("m_INITIAL_REQ_QTY", m_INITIAL_REQ_QTY);
      info.AddValue("m_STATUS", m_STATUS);
      info.AddValue("m_REFERENCE_NUMBER", m_REFERENCE_NUMBER);
      info.AddValue("m_REFERENCE_NUMBER2", m_REFERENCE_NUMBER2);
      info.AddValue("m_REVISION_DATETIME", m_REVISION_DATETIME);
      info.AddValue("m_CONTAINER_ID", m_CONTAINER_ID);
      info.AddValue("m_CONTAINER_ID_NUMBER", m_CONTAINER_ID_NUMBER);
      info.AddValue("m_RETURNABLE", m_RETURNABLE);
      info.AddValue("m_ACTUAL_PART_QTY", m_ACTUAL_PART_QTY);
      info.AddValue("m_ACTUAL_CONTAINER_ID_NUMBER", m_ACTUAL_CONTAINER_ID_NUMBER);
      info.AddValue("m_ACTUAL_CONTAINER_QTY", m_ACTUAL_CONTAINER_QTY);
    }
    #endregion
  }
  #endregion
}
