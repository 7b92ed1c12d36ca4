/*
 * Maintains PatientMatchesPatient items in order on EmfXmlBaseCollection's list, and converts them
 * to and from arrays and XML text. Add(item) sends an item through AddToListAndApplyFilters, and
 * FromArray uses it for each element. Add(), AddRange, Insert and the indexer setter write to
 * base.List directly. Blank items come from Add(), which sets this collection as their parent, and
 * AddToComplexList returns them to IEmfComplexList callers. After deserialization, each FromXml
 * overload calls _DeserializeFixParents(null) on the collection before returning it.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using Altatec.MessageFramework.Xml;
using Altatec.MessageFramework.Xml.Sienna;
using Altatec.Sienna;
using System.Collections.Generic;

namespace Altatec.PatientAPI.Common.XMLVallarelMedicalRecord37
{
	/// <summary>
	/// Holds a collection of PatientMatchesPatient_Results_Type objects
	/// </summary>
	[Serializable()]
	public class PatientMatchesPatientCollection : EmfXmlBaseCollection, System.Collections.Generic.IEnumerable<PatientMatchesPatient>, IEmfComplexList
	{
		#region Properties
			
		public virtual new PatientMatchesPatient this[int index] 
		{ 
			get
			{ 
				return (PatientMatchesPatient)base.List[index];
			}
			 
			set
			{  
				// The value is stored directly into base.List; no filter step runs on an indexed
				// assignment.
				base.List[index] = value;
			}
		
		}

		// Array conversion methods
		public static PatientMatchesPatient[] ToArray(PatientMatchesPatientCollection PatientMatchesPatientCollection) 
		{
			// Null maps to null; otherwise InnerList.ToArray with the element type gives an array
			// that can be cast to PatientMatchesPatient[].
			if (PatientMatchesPatientCollection == null) return null;
			else return (PatientMatchesPatient[])PatientMatchesPatientCollection.InnerList.ToArray(typeof(PatientMatchesPatient));
		}
		public static PatientMatchesPatientCollection FromArray(PatientMatchesPatient[] Array) 
		{
			PatientMatchesPatientCollection _PatientMatchesPatientCollection = new PatientMatchesPatientCollection();
			// A null array still returns a collection, which is empty and has a null parent.
			if (Array == null) return _PatientMatchesPatientCollection;
			for (int i = 0; i < Array.GetLength(0) ; i++) 
			{
			  _PatientMatchesPatientCollection.Add(Array[i]);
			}
			return _PatientMatchesPatientCollection;
		}

		// Methods
        public virtual int Add (PatientMatchesPatient PatientMatchesPatient)
        {
			// Returns the result of the base filtering add unchanged; this is the overload
			// FromArray calls.
			return base.AddToListAndApplyFilters(PatientMatchesPatient);
		}
		public new virtual PatientMatchesPatient Add()
		{
			// The item is constructed with this as its parent, appended without filters, then
			// returned for the caller to fill.
			PatientMatchesPatient PatientMatchesPatient = new PatientMatchesPatient(this);
            base.List.Add(PatientMatchesPatient);
			return PatientMatchesPatient;
		}
        public virtual void AddRange (PatientMatchesPatientCollection PatientMatchesPatientCollection)
        {
			System.Collections.IEnumerator myEnumerator = PatientMatchesPatientCollection.GetEnumerator();
			while (myEnumerator.MoveNext())
            {
				PatientMatchesPatient PatientMatchesPatient = (PatientMatchesPatient) myEnumerator.Current;
                // This is a direct append: source items bypass the filters, and this loop does not
                // reassign their parent.
                base.List.Add(PatientMatchesPatient);
            } 
		}
        public virtual bool Contains (PatientMatchesPatient PatientMatchesPatient)  
		{ 
			return base.List.Contains(PatientMatchesPatient);
		}
        public virtual void Remove (PatientMatchesPatient PatientMatchesPatient) 
		{
			base.List.Remove(PatientMatchesPatient); 
		} 
        public virtual void Insert (int index, PatientMatchesPatient PatientMatchesPatient)   
		{
			// A direct insert into base.List, again without the base filters.
			base.List.Insert(index, PatientMatchesPatient); 
		} 
        public virtual int IndexOf (PatientMatchesPatient PatientMatchesPatient)   
		{ 
			return base.List.IndexOf(PatientMatchesPatient);
		}
		#endregion

		#region Constructors
		public PatientMatchesPatientCollection (IEmfXML parentObj) : base (parentObj) {}
		public PatientMatchesPatientCollection () : this(null) {}
		#endregion

		#region IEmfComplexList implementation
		/// <summary>
        /// Implements the IEmfComplexList interface
		/// </summary>
		/// <returns>Returns an empty new PatientMatchesPatient_Results_Type to be added to the collection</returns>
		public IEmfXML AddToComplexList()
		{
			return Add();
		}	
		#endregion

		#region IEnumerable implementation
        public virtual new System.Collections.Generic.IEnumerator<PatientMatchesPatient> GetEnumerator()
		{
            // Lazy iteration over InnerList; each element is cast when MoveNext reaches it.
            foreach (PatientMatchesPatient data in InnerList)
            {
                yield return data;
            }
		}
		#endregion

		#region EmfXmlBaseCollection abstract method implementations

		public override Type _GetArrayType ()
		{
			return typeof(PatientMatchesPatient);
		}
		[XmlIgnoreAttribute()]
		public PatientMatchesPatient LastInList
		{
			get
			{
				// Count 0 makes this index -1, so check Count first.
				return this[base.Count - 1];
			}
		}

		#endregion

		#region SERIALIZATION

		public virtual string Xml
		{
			get
			{
				// The runtime type comes from GetType(), so a subclass is written as itself.
				return EmfXMLSerializer.ToXml(this,this.GetType());
			}
		}

        public static PatientMatchesPatientCollection FromXml(string Xml)
        {
			PatientMatchesPatientCollection _PatientMatchesPatientCollection = (PatientMatchesPatientCollection) EmfXMLSerializer.FromXml(Xml, typeof(PatientMatchesPatientCollection));
            // Passes a null argument, matching the null parent of the parameterless constructor,
            // and runs before the return.
            _PatientMatchesPatientCollection._DeserializeFixParents(null);
            return _PatientMatchesPatientCollection;
        }

        // Added for XML support for option-driven (old V37 style) Xml serialization
        // This overload takes the EmfXmlOptions and gets them saved in the base.
        public static PatientMatchesPatientCollection FromXml(string Xml, EmfXmlOptions xmlOptions)
        {
			PatientMatchesPatientCollection _PatientMatchesPatientCollection = (PatientMatchesPatientCollection) EmfXMLSerializer.FromXml(Xml, typeof(PatientMatchesPatientCollection));
			// Assigned before _DeserializeFixParents, so the options are already set during that
			// call.
			_PatientMatchesPatientCollection._AltatecOpts = xmlOptions;
            _PatientMatchesPatientCollection._DeserializeFixParents(null);
			return _PatientMatchesPatientCollection;
        }

		public static PatientMatchesPatientCollection FromLegacyXml (string Xml, EmfXmlOptions xmlOptions)
		{
			return null;
		}
		public static PatientMatchesPatientCollection FromLegacyXml (string Xml)
		{
			return null;
		}
		#endregion
	}
}
