/*
 * Defines serializable value containers and the user, principal, ticket and call-context types
 * that carry the current user's identity. Each DomainObject subclass reports a fixed TypeName and
 * Version and writes itself through ISerializable, leading with a "version" entry; most also read
 * themselves back through a matching SerializationInfo constructor. A MatrixUser serves as the
 * IIdentity inside a MatrixPrincipal. A MatrixCallContext holds that principal and stores itself
 * in the logical CallContext, so GetLCID can find the user's locale from any code on the call
 * path. The two enumerators walk a snapshot of a DomainObject array, the filtered one skipping
 * items its filter rejects.
 */
using System;
using System.Globalization;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization;
using System.Security.Principal;
using System.Threading;

namespace PELVAVIO.Common.DomainObjects
{
    /// <summary>
    /// Base of the serializable value and identity types; subclasses return constant strings for
    /// TypeName and Version, and each subclass's GetObjectData writes that Version string under the
    /// "version" key.
    /// </summary>
    [Serializable]
    public abstract class DomainObject
    {
        public abstract string TypeName { get; }
        public abstract string Version { get; }
        public DomainObject() { }
        /// <summary>
        /// Does nothing here, and every override in this file is empty as well, so calling it never
        /// rejects a value.
        /// </summary>
        public virtual void Validate() { }
    }
    #region DateTimeContainer
    [Serializable]
    public class DateTimeContainer : DomainObject, ISerializable
    {
        private DateTime m_DATETIME;

        public DateTimeContainer()
        {
            m_DATETIME = DateTime.MinValue;
        }
        public DateTimeContainer(DateTime Argument)
        {
            m_DATETIME = Argument;
        }
        public DateTime DATETIME { get { return m_DATETIME; } set { m_DATETIME = value; } }
        #region DomainObject
        public override string TypeName { get { return "DateTimeContainer"; } }
        public override string Version { get { return "1.0.0.0"; } }
        #endregion
        #region ISerializable Members
        /// <summary>
        /// The instant is written as its Ticks count (a long) rather than as a DateTime, so only
        /// the tick value goes into the stream and the DateTimeKind is not recorded.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("version", this.Version);
            info.AddValue("m_DATETIME", m_DATETIME.Ticks);
        }
        #endregion
        #region ToString
        /// <summary>
        /// Builds a multi-line dump: the default ToString (the full type name), then one name =
        /// value line per field, each ending in a newline character; the DateTime is formatted with
        /// the current culture.
        /// </summary>
        public override string ToString() {
            string s;
            s = base.ToString() + '\n';
            s += "version = " + this.Version + '\n';
            s += "m_DATETIME = " + m_DATETIME + '\n'; 
            return s;
        }
        #endregion
        public override void Validate() {
        }
    }
    #endregion
    #region DecimalContainer

    [Serializable]
    public class DecimalContainer : DomainObject, ISerializable
    {
        private Decimal m_DECIMAL;

        public DecimalContainer()
        {
            // Decimal.MinValue marks a container that has not been given a number yet.
            m_DECIMAL = Decimal.MinValue;
        }
        public DecimalContainer(Decimal Argument)
        {
            m_DECIMAL = Argument;
        }
        /// <summary>
        /// Reads the value back from the string GetObjectData wrote, parsing with invariant
        /// formatting so the '.' separator reads the same whatever the thread's culture; a missing
        /// entry makes GetString throw a SerializationException.
        /// </summary>
        public DecimalContainer(SerializationInfo info, StreamingContext context)
        {
            string sVersion;
            sVersion = info.GetString("version");
            m_DECIMAL = Decimal.Parse(info.GetString("m_DECIMAL"), NumberFormatInfo.InvariantInfo);
        }
        public Decimal DECIMAL { get { return m_DECIMAL; } set { m_DECIMAL = value; } }
        #region DomainObject
        public override string TypeName { get { return "DecimalContainer"; } }
        public override string Version { get { return "1.0.0.0"; } }
        #endregion
        #region ISerializable Members
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("version", this.Version);
            // The format writes no group separators and at most sixteen fractional digits,
            // rounding any further ones: 1234.50m becomes "1234.5", and Decimal.MinValue becomes
            // "-79228162514264337593543950335", which the constructor above parses back unchanged.
            info.AddValue("m_DECIMAL", m_DECIMAL.ToString("0.################", NumberFormatInfo.InvariantInfo));
        }
        #endregion
        #region ToString

        public override string ToString() {
            string s;
            s = base.ToString() + '\n';
            s += "version = " + this.Version + '\n';
			s += "m_DECIMAL = " + m_DECIMAL + '\n'; 
            return s;
        }
        #endregion
        public override void Validate() {
        }
    }

    #endregion
    #region DomainDocument
    [Serializable]
    public abstract class DomainDocument
    {
        public abstract string TypeName { get; }
        public abstract string Version { get; }
        public DomainDocument() { }
    }
    #endregion
    #region DomainObjectEnumerator
    /// <summary>
    /// Iterates over a copy of the given array taken at construction, so replacing array elements
    /// afterwards does not change what it yields; a null array throws in the constructor's foreach.
    /// </summary>
    public class DomainObjectEnumerator: System.Collections.IEnumerator
    {
        private System.Collections.ArrayList m_list;
        /// <summary>
        /// Position of the current item: -1 before the first MoveNext, at or past Count once the
        /// list is exhausted.
        /// </summary>
        private int m_current;

        public DomainObjectEnumerator(DomainObject[] list)
        {
            m_list = new System.Collections.ArrayList();
            m_current = -1;
            foreach (DomainObject omo in list)
                m_list.Add(omo);
        }

        /// <summary>
        /// Valid only after MoveNext has returned true; before that, or after it has returned
        /// false, the getter throws InvalidOperationException.
        /// </summary>
        public object Current
        {
            get
            {
                if(m_current < 0)
                    throw new InvalidOperationException("Enumerator has not been initialized");
                else if(m_current >= m_list.Count)
                    throw new InvalidOperationException("Enumerator has moved past the end of the list");
                else
                    return m_list[m_current];
            }
        }

        /// <summary>
        /// Advances one place and reports whether that place holds an item; for a two-item list the
        /// calls return true, true, false, and each further call keeps moving the index past the
        /// end and returns false.
        /// </summary>
        public virtual bool MoveNext()
        {
            m_current++;
            if(m_current < m_list.Count)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Puts the position back before the first item so the same snapshot can be walked again;
        /// it does not reread the source array.
        /// </summary>
        public void Reset()
        {
            m_current = -1;
        }
    }
    #endregion
    #region DomainObjectFilterEnumerator
    /// <summary>
    /// Yields only the items for which the filter's Test returns true, in their original order.
    /// </summary>
    public class DomainObjectFilterEnumerator : DomainObjectEnumerator
    {
        private IDomainObjectFilter m_filter;

        public DomainObjectFilterEnumerator(DomainObject[] list, IDomainObjectFilter filter)
            : base(list)
        {
            m_filter = filter;
        }

        /// <summary>
        /// Keeps stepping the base enumerator until an item passes the filter or the list runs out:
        /// for items A, B, C where only B passes, the first call returns true at B and the second
        /// returns false after testing C. A null filter throws on the first item tested.
        /// </summary>
        public override bool MoveNext()
        {
            while(base.MoveNext())
            {
                if(m_filter.Test(Current as DomainObject))
                    return true;
            }
            return false;
        }
    }
    #endregion
    #region IntegerContainer

    [Serializable]
    public class IntegerContainer : DomainObject, ISerializable
    {
        /// <summary>
        /// Int32.MinValue stands for an unset value, both for a new container and before a
        /// deserialized value is read.
        /// </summary>
        private int m_INTEGER_VALUE = Int32.MinValue;

        public IntegerContainer()
        {
        }
        public IntegerContainer(SerializationInfo info, StreamingContext context)
        {
            string sVersion;
            m_INTEGER_VALUE = Int32.MinValue;
            sVersion = info.GetString("version");
            // GetInt32 throws if the entry is missing, so the MinValue assignment above never
            // survives a successful read.
            m_INTEGER_VALUE = info.GetInt32("m_INTEGER_VALUE");
        }
        public int INTEGER_VALUE { get { return m_INTEGER_VALUE; } set { m_INTEGER_VALUE = value; } }
        #region DomainObject
        public override string TypeName { get { return "IntegerContainer"; } }
        public override string Version { get { return "1.0.0.0"; } }
        #endregion
        #region ISerializable Members
        /// <summary>
        /// Written as a plain Int32 under m_INTEGER_VALUE, the same key the deserializing
        /// constructor reads.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("version", this.Version);
            info.AddValue("m_INTEGER_VALUE", m_INTEGER_VALUE);
        }
        #endregion
        #region ToString

        public override string ToString() {
            string s;
            s = base.ToString() + '\n';
            s += "version = " + this.Version + '\n';
			s += "m_INTEGER_VALUE = " + m_INTEGER_VALUE + '\n'; 
            return s;
        }
        #endregion
        public override void Validate() {
        }
    }

    #endregion
    #region MatrixCallContext
    /// <summary>
    /// Carries a principal along a call in the CallContext; because it implements
    /// ILogicalThreadAffinative, data stored by Set flows with the logical call context, including
    /// across remoting calls, rather than staying with only the thread.
    /// </summary>
    [Serializable]
    public class MatrixCallContext : ILogicalThreadAffinative, ISerializable
    {
        /// <summary>
        /// The CallContext slot used by Get and Set; anything else stored under this name makes Get
        /// return null.
        /// </summary>
        public const string MATRIX_CALL_CONTEXT_KEY = "MatrixCallContext";

        private const short schema = 1;

        /// <summary>
        /// Returns null when the slot is empty or holds an object of another type, since the as
        /// cast turns a mismatch into null rather than an exception.
        /// </summary>
        public static MatrixCallContext Get()
        {
            object oMCC = CallContext.GetData(MatrixCallContext.MATRIX_CALL_CONTEXT_KEY);

            if (oMCC == null)
                return null;
            else
                return oMCC as MatrixCallContext;
        }

        /// <summary>
        /// Replaces whatever the slot held; passing null leaves Get returning null.
        /// </summary>
        public static void Set(MatrixCallContext cc)
        {
            CallContext.SetData(MatrixCallContext.MATRIX_CALL_CONTEXT_KEY, cc);
        }

        /// <summary>
        /// Falls back to DEFAULT_LOCALE (1033) when no context is set or when the principal's
        /// Identity is not a MatrixUser. Otherwise it returns the user's LCID as stored, so a user
        /// built with INVALID_LOCALE (0) yields 0, not the default. The context's Principal must be
        /// non-null, since its Identity is read without a check.
        /// </summary>
        public static int GetLCID()
        {
            MatrixCallContext oMCC;

            oMCC = Get();
            if (oMCC == null)
                return MatrixUser.DEFAULT_LOCALE;

            {
                MatrixUser oMatUser = oMCC.Principal.Identity as MatrixUser;
                if (oMatUser == null)
                    return MatrixUser.DEFAULT_LOCALE;
                else
                    return oMatUser.LCID;
            }
        }

        private IPrincipal m_principal = null;

        /// <summary>
        /// Captures Thread.CurrentPrincipal at construction; later changes to the thread's
        /// principal are not reflected here.
        /// </summary>
        public MatrixCallContext()
        {
            m_principal = Thread.CurrentPrincipal;
        }

        public MatrixCallContext(IPrincipal p)
        {
            m_principal = p;
        }
        /// <summary>
        /// Assigns the other context's principal object itself, so both contexts refer to the same
        /// principal.
        /// </summary>
        public MatrixCallContext(MatrixCallContext cc)
        {
            m_principal = cc.Principal;
        }

        /// <summary>
        /// Reads the principal written by GetObjectData; the as cast leaves m_principal null if the
        /// stored object is not an IPrincipal.
        /// </summary>
        public MatrixCallContext(SerializationInfo info, StreamingContext context)
        {
            short nSchema = info.GetInt16("schema");
            m_principal = info.GetValue("m_principal", typeof(IPrincipal)) as IPrincipal;
        }



        /// <summary>
        /// Stores the schema number and the principal object itself, so the principal's type must
        /// be serializable for this to succeed.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("schema", schema);
            info.AddValue("m_principal", m_principal);
        }

        public System.Security.Principal.IPrincipal Principal
        {
            get { return m_principal; }
            set { m_principal = value; }
        }

        public override string ToString()
        {
            string sMCC = base.ToString();

            sMCC += "\nm_principal = " + m_principal.ToString();

            return sMCC;;
        }
        
    }
    #endregion
    #region MatrixPrincipal

    /// <summary>
    /// IPrincipal whose identity is the wrapped MatrixUser and whose roles come from that user's
    /// Roles array.
    /// </summary>
    [Serializable]
    public class MatrixPrincipal : DomainObject, ISerializable, IPrincipal
    {
        private const string VERSION = "1.0.0.0";
        private const string TYPENAME = "MatrixPrincipal";

        /// <summary>
        /// Fixed at construction and may be null, in which case Identity returns null and IsInRole
        /// returns false.
        /// </summary>
        private readonly MatrixUser m_omuUser = null;

        private MatrixPrincipal() { }

        public MatrixPrincipal(MatrixUser omuUser)
        {
            m_omuUser = omuUser;
        }

        public MatrixPrincipal(SerializationInfo info, StreamingContext context) {
            string sVersion;
            sVersion = info.GetString("version");
            m_omuUser = (MatrixUser)info.GetValue("m_omuUser", typeof(MatrixUser));
        }

        #region IPrincipal

        public System.Security.Principal.IIdentity Identity
        {
            get { return m_omuUser; }
        }

        /// <summary>
        /// Compares role names case-insensitively by upper-casing both sides with the current
        /// culture: with Roles { "Admin", "Viewer" }, IsInRole("admin") returns true and
        /// IsInRole("Editor") returns false. A null role, a null user or a null Roles array gives
        /// false.
        /// </summary>
        public bool IsInRole(string role)
        {
            string[] rgszRoles = null;
            string szDesiredRole = null;

            if((role != null) && (m_omuUser != null))
            {
                rgszRoles = m_omuUser.Roles;
                if(rgszRoles != null)
                {
                    szDesiredRole = role.ToUpper();
                    for(int i = 0; i < rgszRoles.Length; i++)
                    {
                        if(szDesiredRole == rgszRoles[i].ToUpper())
                            return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region DomainObject
        public override string TypeName { get { return TYPENAME; } }
        public override string Version { get { return VERSION; } }
        public override void Validate() { }
        #endregion

        #region ISerializable Members

        /// <summary>
        /// The user is written as a nested object under m_omuUser and is rebuilt through
        /// MatrixUser's own serialization constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("version", this.Version);
            info.AddValue("m_omuUser", m_omuUser);
        }

        #endregion

        #region ToString
        public override string ToString() {
            string s;
            s = base.ToString() + '\n';
            s += "version = " + this.Version + '\n';
			s += "m_omuUser = " + m_omuUser + '\n'; 
            return s;
        }
        #endregion

    }
    #endregion
    #region MatrixTicket

    /// <summary>
    /// Plain value record for one cookie: copies are independent, and with no ToString override,
    /// printing it gives only its type name.
    /// </summary>
    [Serializable]
    public struct MatrixTicketCookie
    {
        public string Name;
        public string Data;
        public string Path;
        public string Domain;
        public DateTime Expires;
        public bool Secure;

        public MatrixTicketCookie(string NewName, string NewData, string NewPath, string NewDomain, DateTime NewExpires, bool NewSecure)
        {
            Name = NewName;
            Data = NewData;
            Path = NewPath;
            Domain = NewDomain;
            Expires = NewExpires;
            Secure = NewSecure;
        }
    }

    /// <summary>
    /// Holds an address string and a set of cookies; both fields are set only by a constructor.
    /// </summary>
    [Serializable]
    public class MatrixTicket : DomainObject, ISerializable
    {
        private const string VERSION = "1.0.0.0";
        private const string TYPENAME = "MatrixTicket";

        private readonly string m_szAssnURL = null;
        /// <summary>
        /// Empty, not null, when the private constructor is used; the public constructor stores
        /// whatever array it is given, null included.
        /// </summary>
        private readonly MatrixTicketCookie[] m_rgsCookies = new MatrixTicketCookie[0];

        private MatrixTicket()
        {
        }

        public MatrixTicket(string AssnURL, MatrixTicketCookie[] Cookies) {
            m_szAssnURL = AssnURL;
            // Keeps the caller's array rather than a copy, so later changes to its elements by the
            // caller show through Cookies.
            m_rgsCookies = Cookies;
        }

        public MatrixTicket(SerializationInfo info, StreamingContext context) {
            string sVersion;
            sVersion = info.GetString("version");
            m_szAssnURL = info.GetString("m_szAssnURL");
            m_rgsCookies = (MatrixTicketCookie[])info.GetValue("m_rgsCookies", typeof(MatrixTicketCookie[]));
        }

        /// <summary>
        /// Returns the stored array itself; readonly protects only the reference, so callers can
        /// still overwrite its elements.
        /// </summary>
        public MatrixTicketCookie[] Cookies
        {
            get { return m_rgsCookies; }
        }

        public string AssnURL
        {
            get { return m_szAssnURL; }
        }

        #region DomainObject
        public override string TypeName { get { return TYPENAME; } }
        public override string Version { get { return VERSION; } }
        public override void Validate() { }
        #endregion
        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("version", this.Version);
            info.AddValue("m_szAssnURL", m_szAssnURL);
            info.AddValue("m_rgsCookies", m_rgsCookies);
        }
        #endregion

        #region ToString
        /// <summary>
        /// Lists each cookie on its own line by index; because the struct prints as its type name,
        /// these lines show the type, not the cookie fields.
        /// </summary>
        public override string ToString() {
            string s;
            s = base.ToString() + '\n';
            s += "version = " + this.Version + '\n';
			s += "m_szAssnURL = " + m_szAssnURL + '\n'; 
            if(m_rgsCookies != null)
            {
                for(int i = 0; i < m_rgsCookies.Length; i++)
				    s += "m_rgsCookies[" + i + "] = " + m_rgsCookies[i] + '\n'; 
            }
            else
			    s += "m_rgsCookies = " + m_rgsCookies + '\n'; 
            return s;
        }
        #endregion
    }
    #endregion
    #region MatrixUser
    #region MatrixAttributes
    /// <summary>
    /// Only constant string keys; the private constructor stops anyone from creating an instance.
    /// </summary>
    public class MatrixAttributes
    {
        public const string ATTR_LANESET_ID = "LANESETID";
        public const string ATTR_SUPPLIER_CODE = "SupplierCode";
        public const string ATTR_IS_TRANSPORTATION = "IsTransportation";
        public const string ATTR_IS_MATERIAL = "IsMaterial";
        public const string ATTR_IS_PREADVISE = "IsPreadvise";

        public const string ATTR_CONTACT_ID = "ContactID";
        public const string ATTR_COST_CENTER_CODE = "COSTCENTERCODE";

        private MatrixAttributes() { }
    }

    /// <summary>
    /// Like MatrixAttributes, only constants behind a private constructor.
    /// </summary>
    public class MatrixAuthenticationTypes
    {
        public const string AUTH_SITEMINDER = "SiteMinder";
        public const string ATTR_TMS = "TMS";
        private MatrixAuthenticationTypes() { }
    }
    #endregion

    /// <summary>
    /// User identity whose fields are all readonly and set in a constructor, though the Attributes
    /// collection, Ticket and Roles array it hands out are the stored objects and can still be
    /// changed through them. Numeric IDs come in pairs with an IsNull flag, because an int cannot
    /// hold null.
    /// </summary>
    [Serializable]
    public class MatrixUser : DomainObject, ISerializable, System.Security.Principal.IIdentity
    {
        private const string VERSION = "1.0.0.0";
        private const string TYPENAME = "MatrixUser";

        /// <summary>
        /// LCID values: 0 marks no locale, and 1033 is the fallback GetLCID uses; INVALID_ID equals
        /// Int32.MinValue, the same value the ID fields start with.
        /// </summary>
        public const int INVALID_LOCALE = 0;
        public const int DEFAULT_LOCALE = 1033;
        public const int INVALID_ID = Int32.MinValue;

        private readonly string m_szUserName = null;
        private readonly string m_szFirstName = null;
        private readonly string m_szLastName = null;
        private readonly int m_nUserID = Int32.MinValue;
        /// <summary>
        /// True means UserID carries no value; the int field then holds whatever was passed, so
        /// callers check this flag rather than comparing the number.
        /// </summary>
        private readonly bool m_fUserIDIsNull = true;
        private readonly int m_nBusinessUnit = Int32.MinValue;
        private readonly bool m_fBusinessUnitIsNull = true;
        private readonly string m_szBusinesUnitName = null;
        private readonly int m_nLocale = INVALID_LOCALE;
        private readonly int m_nCustomerID = Int32.MinValue;
        private readonly bool m_fCustomerIDIsNull = true;
        private readonly string m_szCustomerName = null;
        private readonly bool m_fAuthenticated = false;
        private readonly string m_szAuthType = null;
        private readonly bool m_fExtendedProfile = false;

        private readonly System.Collections.Specialized.NameValueCollection m_nvcAttributes = null;
        private readonly MatrixTicket m_omtTicket = null;
        private readonly string[] m_rgszRoles = null;

        private MatrixUser()
        {
        }

        /// <summary>
        /// IsAuthenticated is derived, not passed: any non-null AuthType makes the user
        /// authenticated, and null leaves it false.
        /// </summary>
        public MatrixUser(
            string UserName,
            string FirstName,
            string LastName,
            int UserID,
            bool UserIDIsNull,
            int BusinessUnit,
            bool BusinessUnitIsNull,
            string BusinesUnitName,
            int Locale,
            int CustomerID,
            bool CustomerIDIsNull,
            string CustomerName,
            string AuthType,
            bool ExtendedProfile,
            System.Collections.Specialized.NameValueCollection Attributes,
            MatrixTicket Ticket,
            string[] Roles
            )
        {
            m_szUserName = UserName;
            m_szFirstName = FirstName;
            m_szLastName = LastName;
            m_nUserID = UserID;
            m_fUserIDIsNull = UserIDIsNull;
            m_nBusinessUnit = BusinessUnit;
            m_fBusinessUnitIsNull = BusinessUnitIsNull;
            m_szBusinesUnitName = BusinesUnitName;
            m_nLocale = Locale;
            m_nCustomerID = CustomerID;
            m_fCustomerIDIsNull = CustomerIDIsNull;
            m_szCustomerName = CustomerName;

            m_szAuthType = AuthType;
            if(m_szAuthType != null)
                m_fAuthenticated = true;

            m_fExtendedProfile = ExtendedProfile;

            m_nvcAttributes = Attributes;
            m_omtTicket = Ticket;
            m_rgszRoles = Roles;
        }

        /// <summary>
        /// Rebuilds the user from the entries GetObjectData writes, using the same key names. The
        /// attributes come back from two parallel arrays, so a user serialized with a null
        /// collection returns with an empty, non-null one.
        /// </summary>
        public MatrixUser(SerializationInfo info, StreamingContext context)
        {
            string sVersion;
            string[] rgszKeys = null;
            string[] rgszValues = null;

            sVersion = info.GetString("version");

            m_szUserName = info.GetString("m_szUserName");
            m_szFirstName = info.GetString("m_szFirstName");
            m_szLastName = info.GetString("m_szLastName");
            m_nUserID = info.GetInt32("m_nUserID");
            m_fUserIDIsNull = info.GetBoolean("m_fUserIDIsNull");
            m_nBusinessUnit = info.GetInt32("m_nBusinessUnit");
            m_fBusinessUnitIsNull = info.GetBoolean("m_fBusinessUnitIsNull");
            m_szBusinesUnitName = info.GetString("m_szBusinesUnitName");
            m_nLocale = info.GetInt32("m_nLocale");
            m_nCustomerID = info.GetInt32("m_nCustomerID");
            m_fCustomerIDIsNull = info.GetBoolean("m_fCustomerIDIsNull");
            m_szCustomerName = info.GetString("m_szCustomerName");
            m_fAuthenticated = info.GetBoolean("m_fAuthenticated");
            m_szAuthType = info.GetString("m_szAuthType");
            m_fExtendedProfile = info.GetBoolean("m_fExtendedProfile");

            rgszKeys = (string[])info.GetValue("m_nvcAttributesKeys", typeof(string[]));
            rgszValues = (string[])info.GetValue("m_nvcAttributesVals", typeof(string[]));

            // Capacity is the key count; the values array is read at the same indexes, which holds
            // because GetObjectData sizes it from the keys.
            m_nvcAttributes = new System.Collections.Specialized.NameValueCollection(rgszKeys.Length);
            for(int i = 0; i < rgszKeys.Length; i++)
                m_nvcAttributes.Add(rgszKeys[i], rgszValues[i]);

            m_omtTicket = (MatrixTicket)info.GetValue("m_omtTicket", typeof(MatrixTicket));
            m_rgszRoles = (string[])info.GetValue("m_rgszRoles", typeof(string[]));
        }

        public string FirstName
        {
            get { return m_szFirstName; }
        }

        public string LastName
        {
            get { return m_szLastName; }
        }

        public int UserID
        {
            get { return m_nUserID; }
        }
        public bool UserIDIsNull
        {
            get { return m_fUserIDIsNull; }
        }

        public int BusinessUnitID
        {
            get { return m_nBusinessUnit; }
        }

        public bool BusinessUnitIDIsNull
        {
            get { return m_fBusinessUnitIsNull; }
        }

        public string BusinessUnitDisplayName
        {
            get { return m_szBusinesUnitName; }
        }

        /// <summary>
        /// Returned as stored, with no fallback; GetLCID in MatrixCallContext is what substitutes
        /// 1033 when no user is found.
        /// </summary>
        public int LCID
        {
            get { return m_nLocale; }
        }

        public int CustomerID
        {
            get { return m_nCustomerID; }
        }

        public bool CustomerIDIsNull
        {
            get { return m_fCustomerIDIsNull; }
        }

        public string CustomerDisplayName
        {
            get { return m_szCustomerName; }
        }

        public bool IsExtendedProfile
        {
            get { return m_fExtendedProfile; }
        }

        /// <summary>
        /// The stored collection itself, so entries added or removed through it change this user.
        /// </summary>
        public System.Collections.Specialized.NameValueCollection Attributes
        {
            get { return m_nvcAttributes; }
        }

        public MatrixTicket Ticket
        {
            get { return m_omtTicket; }
        }

        public string[] Roles
        {
            get { return m_rgszRoles; }
        }

        #region DomainObject
        public override string TypeName { get { return TYPENAME; } }
        public override string Version { get { return VERSION; } }
        public override void Validate() { }
        #endregion
        #region IIdentity
        public string Name
        {
            get { return m_szUserName; }
        }

        /// <summary>
        /// Set from AuthType at construction, or read from the stream on deserialization.
        /// </summary>
        public bool IsAuthenticated
        {
            get { return m_fAuthenticated; }
        }

        public string AuthenticationType
        {
            get { return m_szAuthType; }
        }
        #endregion
        #region ISerializable Members

        /// <summary>
        /// Each readonly field is written under its own field name, matching the deserializing
        /// constructor key for key; the attribute collection is flattened into two parallel string
        /// arrays.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            string[] rgszKeys = null;
            string[] rgszValues = null;

            info.AddValue("version", this.Version);

            info.AddValue("m_szUserName", m_szUserName);
            info.AddValue("m_szFirstName", m_szFirstName);
            info.AddValue("m_szLastName", m_szLastName);
            info.AddValue("m_nUserID", m_nUserID);
            info.AddValue("m_fUserIDIsNull", m_fUserIDIsNull);
            info.AddValue("m_nBusinessUnit", m_nBusinessUnit);
            info.AddValue("m_fBusinessUnitIsNull", m_fBusinessUnitIsNull);
            info.AddValue("m_szBusinesUnitName", m_szBusinesUnitName);
            info.AddValue("m_nLocale", m_nLocale);
            info.AddValue("m_nCustomerID", m_nCustomerID);
            info.AddValue("m_fCustomerIDIsNull", m_fCustomerIDIsNull);
            info.AddValue("m_szCustomerName", m_szCustomerName);
            info.AddValue("m_fAuthenticated", m_fAuthenticated);
            info.AddValue("m_szAuthType", m_szAuthType);
            info.AddValue("m_fExtendedProfile", m_fExtendedProfile);

            // A null attribute collection is written with no keys. A key with several values is
            // read through the indexer, which joins them into one comma-separated string, so after
            // a round trip that key holds a single combined value.
            rgszKeys = m_nvcAttributes == null ? new string[0] : m_nvcAttributes.AllKeys;
            info.AddValue("m_nvcAttributesKeys", rgszKeys);
            rgszValues = new string[rgszKeys.Length];
            for(int i = 0; i < rgszKeys.Length; i++)
                rgszValues[i] = m_nvcAttributes[rgszKeys[i]];
            info.AddValue("m_nvcAttributesVals", rgszValues);

            // The ticket and roles are written as nested objects; a null ticket or null role array
            // is stored as null and comes back null.
            info.AddValue("m_omtTicket", m_omtTicket);

            info.AddValue("m_rgszRoles", m_rgszRoles);
        }
        #endregion

        #region ToString
        /// <summary>
        /// Attributes are printed by index with Get(i), which joins a multi-valued key's values
        /// with commas; the ticket line embeds the ticket's own multi-line ToString.
        /// </summary>
        public override string ToString() {
            string s;
            s = base.ToString() + '\n';
            s += "version = " + this.Version + '\n';
			s += "m_szUserName = " + m_szUserName + '\n'; 
			s += "m_szFirstName = " + m_szFirstName + '\n'; 
			s += "m_szLastName = " + m_szLastName + '\n'; 
			s += "m_nUserID = " + m_nUserID + '\n'; 
			s += "m_fUserIDIsNull = " + m_fUserIDIsNull + '\n'; 
			s += "m_nBusinessUnit = " + m_nBusinessUnit + '\n'; 
			s += "m_fBusinessUnitIsNull = " + m_fBusinessUnitIsNull + '\n'; 
			s += "m_szBusinesUnitName = " + m_szBusinesUnitName + '\n'; 
			s += "m_nLocale = " + m_nLocale + '\n'; 
			s += "m_nCustomerID = " + m_nCustomerID + '\n'; 
			s += "m_fCustomerIDIsNull = " + m_fCustomerIDIsNull + '\n'; 
			s += "m_szCustomerName = " + m_szCustomerName + '\n'; 
			s += "m_fAuthenticated = " + m_fAuthenticated + '\n'; 
			s += "m_szAuthType = " + m_szAuthType + '\n'; 
			s += "m_fExtendedProfile = " + m_fExtendedProfile + '\n'; 
			s += "m_omtTicket = " + m_omtTicket + '\n'; 
            if(m_nvcAttributes != null)
            {
                for(int i = 0; i < m_nvcAttributes.Count; i++)
				    s += "m_nvcAttributes[" + m_nvcAttributes.GetKey(i) + "] = " + m_nvcAttributes.Get(i) + '\n'; 
            }
            else
			    s += "m_nvcAttributes = " + m_nvcAttributes + '\n'; 
            if(m_rgszRoles != null)
            {
                for(int i = 0; i < m_rgszRoles.Length; i++)
				    s += "m_rgszRoles[" + i + "] = " + m_rgszRoles[i] + '\n'; 
            }
            else
			    s += "m_rgszRoles = " + m_rgszRoles + '\n'; 
            return s;
        }
        #endregion
    }
    #endregion
}
