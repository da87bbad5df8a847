/*
 * Declares a predicate that accepts or rejects a single DomainObject.
 */
namespace PELVAVIO.Common.DomainObjects
{		
	public interface IDomainObjectFilter
	{
		bool Test(DomainObject obj);
	}	
}
