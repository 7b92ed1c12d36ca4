/*
 * Maintains an ordered list of QualifierType items within the EmfXmlBaseCollection framework, with
 * typed access, array conversion and XML support. Existing items added through Add(item) or
 * FromArray pass through AddToListAndApplyFilters; Add() instead creates a QualifierType owned by
 * this collection and appends it directly, and AddToComplexList exposes that path to
 * IEmfComplexList callers. Reading from XML goes through EmfXMLSerializer and then
 * _DeserializeFixParents with a null parent.
 */
namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38
{
using Altatec.MessageFramework.Xml;
	[System.Serializable()]
	public  class QualifierTypeCollection : EmfXmlBaseCollection,IEmfComplexList
	{		
		public virtual Enumerator GetEnumerator()		{
			return  new Enumerator(this);
		}

		/// <summary>
		/// Enumerator that casts each element of the base-class enumeration to QualifierType.
		/// </summary>
		public class Enumerator: System.Collections.IEnumerator
		{
			System.Collections.IEnumerator _enumerator;

			public Enumerator(QualifierTypeCollection Collection)
			{
				// Calling the typed GetEnumerator here instead would construct another Enumerator
				// and never return, hence the CollectionBase cast.
				_enumerator = ((System.Collections.CollectionBase)Collection).GetEnumerator();
			}

			public virtual QualifierType Current
			{ get {
				return ((QualifierType)_enumerator.Current);
			}}

			object System.Collections.IEnumerator.Current
			{ get {
				return Current;
			}}

			public virtual void Reset() 
			{
				_enumerator.Reset();
			}

			public virtual bool MoveNext()
			{
				return _enumerator.MoveNext();
			}
		}		

		/// <summary>
		/// Returns null when given null; an empty collection gives a zero-length QualifierType
		/// array.
		/// </summary>
		public static QualifierType[] ToArray(QualifierTypeCollection QualifierTypeCollection)
		{
			if( QualifierTypeCollection == null)
			return null;
			return ((QualifierType[])QualifierTypeCollection.InnerList.ToArray(typeof(QualifierType)));
		}

		/// <summary>
		/// Always returns a collection without a parent: empty when the array is null, otherwise
		/// filled in array order through Add(item).
		/// </summary>
		public static QualifierTypeCollection FromArray(QualifierType[] Array)
		{
			QualifierTypeCollection
			 newColl = new QualifierTypeCollection();
			if( Array == null)
			return newColl;

			for(int i=0;i<Array.GetLength(0);i++)
			{
				newColl.Add(Array[i]);
			}
			return newColl;
		}		
		
		/// <summary>
		/// The index must be within 0..Count-1; the setter replaces the slot via List.
		/// </summary>
		public virtual QualifierType this[int index]		{
			get {
				return (QualifierType)List[index];
			}
			set {
				List[index] = value;
			}
		}
		
		public virtual int Add(QualifierType QualifierType)		{
			return AddToListAndApplyFilters(QualifierType);			
		}

		/// <summary>
		/// The new QualifierType gets this collection as its parent at construction, is appended
		/// through List and is returned for the caller to fill in.
		/// </summary>
		public virtual QualifierType Add()		{
			QualifierType newType = new QualifierType(this);
			List.Add(newType);
			return newType;
		}

		/// <summary>
		/// Adds every item of the given collection through List, which does not call
		/// AddToListAndApplyFilters.
		/// </summary>
		public virtual void AddRange(QualifierTypeCollection QualifierTypeCollection)		{
			System.Collections.IEnumerator enumerator = QualifierTypeCollection.GetEnumerator();
			while(enumerator.MoveNext() )
			{
				QualifierType item = (QualifierType) enumerator.Current;
				List.Add(item);
			}
		}

		public virtual bool Contains(QualifierType QualifierType)		{
			return List.Contains(QualifierType);
		}

		/// <summary>
		/// Throws ArgumentException if the item cannot be found.
		/// </summary>
		public virtual void Remove(QualifierType QualifierType)
		{
			List.Remove(QualifierType);
		}

		public virtual void Insert(int index, QualifierType QualifierType)
		{
			List.Insert(index, QualifierType);
		}

		/// <summary>
		/// Returns -1 for an item that is not present.
		/// </summary>
		public virtual int IndexOf(QualifierType QualifierType)
		{
			return List.IndexOf(QualifierType);
		}

		/// <summary>
		/// The parent object is passed to the base class; the parameterless constructor supplies
		/// null instead.
		/// </summary>
		public QualifierTypeCollection(IEmfXML parentObj) : base(parentObj){}


		public QualifierTypeCollection() : base(null){}

		
		public IEmfXML AddToComplexList()
		{
			return Add();
		}

	    public override System.Type _GetArrayType()
	    {
	        return typeof(QualifierType);
	    }

        #region Serialization
        /// <summary>
        /// Serializes with the runtime type, so a derived collection keeps its own type in the
        /// output.
        /// </summary>
        public virtual string Xml
        {
            get
            {
                return EmfXMLSerializer.ToXml(this, this.GetType());
            }
        }

        public static QualifierTypeCollection FromXml(string Xml)
        {
            QualifierTypeCollection returnObj = (QualifierTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(QualifierTypeCollection));
            returnObj._DeserializeFixParents(null);
            return returnObj;
        }

        public static QualifierTypeCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
            QualifierTypeCollection returnObj = (QualifierTypeCollection)EmfXMLSerializer.FromXml(Xml, typeof(QualifierTypeCollection));
            // The options are set before _DeserializeFixParents so they are already on the object
            // when that pass runs.
            returnObj._AltatecOpts = xmlOptions;
            returnObj._DeserializeFixParents(null);
            return returnObj;
        }

        public static QualifierTypeCollection FromLegacyXml(string Xml, EmfXmlOptions xmlOptions)
        {
            // No implementation
			return null;
        }

        public static QualifierTypeCollection FromLegacyXml(string Xml)
        {
            // No implementation
			return null;
        }

        #endregion
	}
}
