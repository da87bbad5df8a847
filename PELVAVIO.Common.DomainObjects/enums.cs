/*
 * Defines a three-valued flag and the type codes, 100000 to 100005, stored in VariantData's
 * DATA_TYPE_ID.
 */
using PELVAVIO.Common.DomainObjects;

namespace PELVAVIO.Common.DomainObjects
{
    // application domain enums
	public enum TriStateEnum
	{
		False = 0,
		True = 1,
		Unspecified = 2
	}

	public enum DataTypeCode
	{
		DEFAULT = 100000,
		INTEGER,
		DOUBLE,
		DECIMAL,
		STRING,
		DATETIME
	}
}
