using System;
using System.Collections;

namespace PELVAVIO.Common.DomainObjects
{
    #region Class DomainObjectCollection
    /// <summary>
    /// Strongly-typed collection which holds the given DomainObject-derived type.
    /// </summary>
    /// <remarks>
    /// This class does not have to be derived from to create teh
    /// specific type desired.  The class itself can be instantiated
    /// directly specifying the desired type via the contructor.
    /// </remarks>
    [Serializable]
    public class DomainObjectCollection : CollectionBase
    {
        /// <summary>
        /// DomainObject-derived Type which the class is to hold.
        /// </summary>
        private Type m_type;
        #region Public Methods

        /// <summary>
        /// Constructor which takes the type of the item to which
        /// this collection is restricted to hold.
        /// </summary>
        /// <param name="type">Type of item container is to hold.</param>
        /// <remarks>
        /// The type is not checked to be derived from DomainObject at
        /// any point.  However it must be a DomainObject-derived or else
        /// cast exceptions will occur.
        /// </remarks>
        public DomainObjectCollection(Type type)
        {
            // The type is stored as given and never checked. Since GetType never returns null, a
            // null type makes every Add, Insert, IndexOf and Remove throw ArgumentException.
            m_type = type;
        }
        /// <summary>
        /// Constructor which sets the Type and the intial values for
        /// the container.
        /// </summary>
        /// <param name="type">Type of object the collection is to hold.</param>
        /// <param name="list">List of objects to initialize with.</param>
        public DomainObjectCollection(Type type, DomainObject[] list)
        {
            m_type = type;
            List.Clear();
            // Each item goes through Add, so every item must match the container type. A null
            // array or a null element throws here and the constructor fails.
            foreach ( DomainObject item in list )
                Add(item);
        }
        /// <summary>
        /// Indexed DomainObject-derived accessor.
        /// </summary>
        /// <remarks>
        /// This is what allows the clas to be used in a type-safe, non-object
        /// ref manner by looking like an array of the given type.
        /// </remarks>
        public DomainObject this[int index]
        {
            // The cast succeeds for items that entered through Add, Insert or this setter, because
            // those match the container type exactly.
            get { return (DomainObject)List[index]; }
            set { this.ValidateType(value.GetType()); List[index] = value; }
        }
        /// <summary>
        /// Adds the given DomainObject to the collection.
        /// </summary>
        /// <param name="obj">DomainObject-derived reference to add.</param>
        /// <returns>Integer containing the index of the object added.</returns>
        public int Add(DomainObject obj)
        { 
            // A null obj throws NullReferenceException here, before anything is added to the list.
            this.ValidateType(obj.GetType()) ;
            return List.Add(obj);
        }
        /// <summary>
        /// Returns the index of the object.
        /// </summary>
        /// <param name="obj">DomainObject to locate.</param>
        /// <returns>Index of the object, or -1 if it is not in the collection.</returns>
        public int IndexOf(DomainObject obj)
        {
            // An object of another type throws ArgumentException rather than returning -1.
            this.ValidateType(obj.GetType());
            return List.IndexOf(obj);
        }
        /// <summary>
        /// Insert the object at the given index.
        /// </summary>
        /// <param name="index">Index to insert object.</param>
        /// <param name="obj">DomainObject to place into collection.</param>
        public void Insert(int index, DomainObject obj)
        {
            this.ValidateType(obj.GetType());
            List.Insert(index, obj);
        }
        /// <summary>
        /// Remove the object from the collection.
        /// </summary>
        /// <param name="obj">Domain object to remove.</param>
        public void Remove(DomainObject obj)
        {
            // The type is checked first, so a call with the wrong type throws before any lookup is
            // attempted.
            this.ValidateType(obj.GetType());
            List.Remove(obj);
        }
        /// <summary>
        /// Convenience function to return a typed DomainObject-derived array.
        /// </summary>
        /// <returns>DomainObject-derived array.</returns>
        public DomainObject[] ToArray()
        {
            ArrayList obj_list = new ArrayList() ;
            foreach ( DomainObject obj in List )
                obj_list.Add(obj);
        
            // The array's runtime element type is m_type. For a Customer container the result is a
            // Customer[] returned through array covariance, so storing another DomainObject type
            // in it throws ArrayTypeMismatchException.
            return obj_list.ToArray(m_type) as DomainObject[];
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Compare the type to be added to the collection to the container type.
        /// </summary>
        /// <param name="type">Type of object in question.</param>
        private void ValidateType(Type type)
        {
            // This is exact equality, not assignability, so a subclass of the container type is
            // rejected as well.
            if ( type != m_type ) {
                string str;
                str = string.Format(
                    "Domain object type differs from container type. (Container type={0}, Object type={1})" ,
                    m_type,
                    type);
                throw new ArgumentException(str);
            }

        }
        #endregion
    }
    #endregion
}
