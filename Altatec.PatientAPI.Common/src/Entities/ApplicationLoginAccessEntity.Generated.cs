/*
 * Two database-backed login records, each a typed wrapper over the base Entity's field-indexed
 * storage. Every property reads and writes through the base indexer, keyed by a static Field
 * descriptor, and GetTypedFields hands the base class the one shared FieldCollection built in the
 * static constructor. The static New, Existing, Deleted and FromDb factories choose which state an
 * instance starts in. Each entity has a matching EntityList subclass for grouping and an
 * EntityView subclass for views. The two entities share their first three fields and differ after
 * that: AutoLogin and AllowLogin on the access record, EncryptedPassword on the partner record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using ALTATEC.Entities;

namespace Altatec.PatientAPI.Common.Entities
{
	/// <summary>Entity class which represents the entity 'ApplicationLoginAccessEntity'.</summary>
	[ToolboxItem(false)]
	[Serializable]
	public class ApplicationLoginAccessEntity : Entity, ISerializable
	{
		#region Statics
		/// <summary>
		/// These descriptors are shared by every instance and are the keys the property accessors
		/// pass to the base indexer and to IsNull, so each property works only with the exact Field
		/// object assigned here.
		/// </summary>
		public static readonly Field DisplayNameField;
		public static readonly Field UserLoginNameField;
		public static readonly Field UserInRoleIdField;
		public static readonly Field AutoLoginField;
		public static readonly Field AllowLoginField;
		/// <summary>
		/// Holds the five descriptors above and is returned unchanged from GetTypedFields, so
		/// adding a column means declaring a Field, assigning it in the static constructor and
		/// adding it to that constructor's array.
		/// </summary>
		public static readonly FieldCollection Fields;
		#endregion

		/// <summary>Initializes the class members</summary>
		protected override void OnInitialize(bool existingEntity)
		{

		}

		/// <summary>CTor</summary>
		public ApplicationLoginAccessEntity()
		{
		}

		/// <summary>CTor</summary>
		/// <param name="existingEntity">if true, the entity is created as an existing entity. If false, the entity is created as a new entity</param>
		public ApplicationLoginAccessEntity(bool existingEntity):base(existingEntity)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="linqEntity">Linq entity to obtain data from to set new entity fields with.</param>
		public ApplicationLoginAccessEntity(IDbEntity linqEntity) :
				base(linqEntity)
		{
		}

		/// <summary>protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected ApplicationLoginAccessEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Returns the typed fields of this entity.</summary>
		protected override FieldCollection GetTypedFields()
		{
			// Returns the static collection itself rather than a copy, so every instance of this
			// entity works from one field list.
			return Fields;
		}

		/// <summary>Returns true, as this entity has typed properties.</summary>
		protected override bool HasTypedProperties
		{
			get { return true; }
		}

		#region Class Property Declarations
		/// <summary> </summary>
		public string DisplayName
		{
			// Strings use a reference cast, so a null stored value comes back as null without
			// throwing, which is why the string fields have no IsNull property.
			get { return (string)base[DisplayNameField]; }
			set	{ base[DisplayNameField] = value; }
		}
		/// <summary> </summary>
		public string UserLoginName
		{
			get { return (string)base[UserLoginNameField]; }
			set	{ base[UserLoginNameField] = value; }
		}
		/// <summary> </summary>
		public System.Int32 UserInRoleId
		{
			// Unboxing to Int32 has no null path: if the indexer yields null, this cast throws, so
			// check IsUserInRoleIdNull first when the value may be absent.
			get { return (System.Int32)base[UserInRoleIdField]; }
			set	{ base[UserInRoleIdField] = value; }
		}
		/// <summary> </summary>
		public System.Boolean AutoLogin
		{
			// The same unboxing rule applies here; check IsAutoLoginNull before reading when the
			// stored value may be null.
			get { return (System.Boolean)base[AutoLoginField]; }
			set	{ base[AutoLoginField] = value; }
		}
		/// <summary> </summary>
		public System.Boolean AllowLogin
		{
			// Guarded the same way, by IsAllowLoginNull.
			get { return (System.Boolean)base[AllowLoginField]; }
			set	{ base[AllowLoginField] = value; }
		}
		/// <summary>Returns true if the current value for the field UserInRoleId is null</summary>
		public bool IsUserInRoleIdNull { get { return base.IsNull(UserInRoleIdField); } }
		/// <summary>Returns true if the current value for the field AutoLogin is null</summary>
		public bool IsAutoLoginNull { get { return base.IsNull(AutoLoginField); } }
		/// <summary>Returns true if the current value for the field AllowLogin is null</summary>
		public bool IsAllowLoginNull { get { return base.IsNull(AllowLoginField); } }
		#endregion

		/// <summary> Gets a typed EntityList for the Entity</summary>
		public ApplicationLoginAccessEntityList ApplicationLoginAccessEntityList {get { return (this.EntityList as ApplicationLoginAccessEntityList); } }

		/// <summary>Initializes a new instance of the <see cref="ApplicationLoginAccessEntity"/> entity class which represents a new entity.</summary>
		public static ApplicationLoginAccessEntity New()
		{
			// Passing false makes a new entity, where Existing passes true for a record already
			// held in the database.
			return new ApplicationLoginAccessEntity(false);
		}

		/// <summary>Initializes a new instance of the <see cref="ApplicationLoginAccessEntity"/> entity class which represents an existing entity.</summary>
		public static ApplicationLoginAccessEntity Existing()
		{
			return new ApplicationLoginAccessEntity(true);
		}
		
		/// <summary>Initializes a new instance of the <see cref="ApplicationLoginAccessEntity"/> entity class which represents an existing entity which has been deleted. </summary>
		public static ApplicationLoginAccessEntity Deleted()
		{
			// The entity is built as existing first, so Delete acts on a record treated as stored
			// rather than on a fresh one.
			ApplicationLoginAccessEntity toReturn =  new ApplicationLoginAccessEntity(true);
			toReturn.Delete();
			return toReturn;
		}

		/// <summary>Obtains an ApplicationLoginAccessEntity from the database and returns it as an EntityBase derived Entity</summary>
		public static ApplicationLoginAccessEntity FromDb(IDbEntity dbEntity)
		{
			// A null source yields null instead of an entity wrapping nothing, so callers must
			// check the result before use.
			if(dbEntity == null) return null;

			return new ApplicationLoginAccessEntity(dbEntity);
		}

		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Runs once, before the type is first used. Each Field must be assigned before the array
		/// on the last line is built, because an unassigned static readonly field is still null and
		/// would be captured as null in Fields.
		/// </summary>
		static ApplicationLoginAccessEntity()
		{
			DisplayNameField = new Field("DisplayName", typeof(string), 263, true, true, null, null, true, false, false, null, null);
			UserLoginNameField = new Field("UserLoginName", typeof(string), 50, true, false, null, null, true, false, false, null, null);
			UserInRoleIdField = new Field("UserInRoleId", typeof(int), -1, false, false, null, null, true, false, false, null, null);
			AutoLoginField = new Field("AutoLogin", typeof(bool), -1, false, false, null, null, false, false, false, null, null);
			AllowLoginField = new Field("AllowLogin", typeof(bool), -1, false, false, null, null, false, false, false, null, null);
			// This array alone decides what GetTypedFields reports, so a Field assigned above but
			// left out here is absent from the entity's field list.
			Fields = new FieldCollection(new Field[] { DisplayNameField, UserLoginNameField, UserInRoleIdField, AutoLoginField, AllowLoginField });
		}
	}

	/// <summary>
	/// List class for the ApplicationLoginAccessEntity. List classes are used to group entities together so they can be manipulated as a list.
	/// </summary>
	[Serializable]
	public class ApplicationLoginAccessEntityList : EntityList<ApplicationLoginAccessEntity>
	{
		/// <summary>CTor</summary>
		public ApplicationLoginAccessEntityList():base()
		{
		}
		
		/// <summary>CTor</summary>
		/// <remarks>For framework usage</remarks>
		public ApplicationLoginAccessEntityList(IEnumerable<ApplicationLoginAccessEntity> entitiesToLoad):this()
		{
			// this() runs the base list constructor first, so LoadEntities fills a list that is
			// already set up and empty.
			LoadEntities(entitiesToLoad);
		}

		/// <summary>protected CTor for serialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected ApplicationLoginAccessEntityList(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}

	/// <summary>
	/// View class for the ApplicationLoginAccessEntity. View classes are used to work with views in the connected datasource.
	/// </summary>
	[Serializable]
	public class ApplicationLoginAccessEntityView : EntityView<ApplicationLoginAccessEntity>
	{
		/// <summary>CTor</summary>
		public ApplicationLoginAccessEntityView() : base() {}
	}

	/// <summary>Entity class which represents the entity 'PartnerAPILoginDetailEntity'.</summary>
	[ToolboxItem(false)]
	[Serializable]
	public class PartnerAPILoginDetailEntity : Entity, ISerializable
	{
		#region Statics
		/// <summary>
		/// These are separate Field objects from those on ApplicationLoginAccessEntity, even where
		/// the names and arguments match, so one entity's descriptors are not keys for the other.
		/// </summary>
		public static readonly Field DisplayNameField;
		public static readonly Field UserLoginNameField;
		public static readonly Field UserInRoleIdField;
		public static readonly Field EncryptedPasswordField;
		/// <summary>
		/// Holds four descriptors; unlike the access record there are no login flags, only the
		/// password string after UserInRoleId.
		/// </summary>
		public static readonly FieldCollection Fields;
		#endregion

		/// <summary>Initializes the class members</summary>
		protected override void OnInitialize(bool existingEntity)
		{

		}

		/// <summary>CTor</summary>
		public PartnerAPILoginDetailEntity()
		{
		}

		/// <summary>CTor</summary>
		/// <param name="existingEntity">if true, the entity is created as an existing entity. If false, the entity is created as a new entity</param>
		public PartnerAPILoginDetailEntity(bool existingEntity):base(existingEntity)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="linqEntity">Linq entity to obtain data from to set new entity fields with.</param>
		public PartnerAPILoginDetailEntity(IDbEntity linqEntity) :
				base(linqEntity)
		{
		}

		/// <summary>protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected PartnerAPILoginDetailEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Returns the typed fields of this entity.</summary>
		protected override FieldCollection GetTypedFields()
		{
			// The same shared static collection is handed out for every instance.
			return Fields;
		}

		/// <summary>Returns true, as this entity has typed properties.</summary>
		protected override bool HasTypedProperties
		{
			get { return true; }
		}

		#region Class Property Declarations
		/// <summary> </summary>
		public string DisplayName
		{
			get { return (string)base[DisplayNameField]; }
			set	{ base[DisplayNameField] = value; }
		}
		/// <summary> </summary>
		public string UserLoginName
		{
			get { return (string)base[UserLoginNameField]; }
			set	{ base[UserLoginNameField] = value; }
		}
		/// <summary> </summary>
		public System.Int32 UserInRoleId
		{
			// UserInRoleId is the only field with an IsNull check on this entity; the unboxing
			// cast throws if the stored value is null.
			get { return (System.Int32)base[UserInRoleIdField]; }
			set	{ base[UserInRoleIdField] = value; }
		}
		/// <summary> </summary>
		public string EncryptedPassword
		{
			// The string is stored and returned exactly as given; nothing in this property
			// transforms it on the way in or out.
			get { return (string)base[EncryptedPasswordField]; }
			set	{ base[EncryptedPasswordField] = value; }
		}
		/// <summary>Returns true if the current value for the field UserInRoleId is null</summary>
		public bool IsUserInRoleIdNull { get { return base.IsNull(UserInRoleIdField); } }
		#endregion

		/// <summary> Gets a typed EntityList for the Entity</summary>
		public PartnerAPILoginDetailEntityList PartnerAPILoginDetailEntityList {get { return (this.EntityList as PartnerAPILoginDetailEntityList); } }

		/// <summary>Initializes a new instance of the <see cref="PartnerAPILoginDetailEntity"/> entity class which represents a new entity.</summary>
		public static PartnerAPILoginDetailEntity New()
		{
			// False gives a new entity, matching the access record's New.
			return new PartnerAPILoginDetailEntity(false);
		}

		/// <summary>Initializes a new instance of the <see cref="PartnerAPILoginDetailEntity"/> entity class which represents an existing entity.</summary>
		public static PartnerAPILoginDetailEntity Existing()
		{
			return new PartnerAPILoginDetailEntity(true);
		}
		
		/// <summary>Initializes a new instance of the <see cref="PartnerAPILoginDetailEntity"/> entity class which represents an existing entity which has been deleted. </summary>
		public static PartnerAPILoginDetailEntity Deleted()
		{
			// Built as existing before Delete, as in the access record's Deleted.
			PartnerAPILoginDetailEntity toReturn =  new PartnerAPILoginDetailEntity(true);
			toReturn.Delete();
			return toReturn;
		}

		/// <summary>Obtains an PartnerAPILoginDetailEntity from the database and returns it as an EntityBase derived Entity</summary>
		public static PartnerAPILoginDetailEntity FromDb(IDbEntity dbEntity)
		{
			// Null in gives null out, so callers must check before using the result.
			if(dbEntity == null) return null;

			return new PartnerAPILoginDetailEntity(dbEntity);
		}

		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Every Field must be assigned before the array on the last line captures them, or that
		/// slot of Fields would hold null.
		/// </summary>
		static PartnerAPILoginDetailEntity()
		{
			DisplayNameField = new Field("DisplayName", typeof(string), 263, true, true, null, null, true, false, false, null, null);
			UserLoginNameField = new Field("UserLoginName", typeof(string), 50, true, false, null, null, true, false, false, null, null);
			UserInRoleIdField = new Field("UserInRoleId", typeof(int), -1, false, false, null, null, true, false, false, null, null);
			EncryptedPasswordField = new Field("EncryptedPassword", typeof(string), 100, true, true, null, null, true, false, false, null, null);
			// Only these four descriptors form the entity's field list, in this order.
			Fields = new FieldCollection(new Field[] { DisplayNameField, UserLoginNameField, UserInRoleIdField, EncryptedPasswordField });
		}
	}

	/// <summary>
	/// List class for the PartnerAPILoginDetailEntity. List classes are used to group entities together so they can be manipulated as a list.
	/// </summary>
	[Serializable]
	public class PartnerAPILoginDetailEntityList : EntityList<PartnerAPILoginDetailEntity>
	{
		/// <summary>CTor</summary>
		public PartnerAPILoginDetailEntityList():base()
		{
		}
		
		/// <summary>CTor</summary>
		/// <remarks>For framework usage</remarks>
		public PartnerAPILoginDetailEntityList(IEnumerable<PartnerAPILoginDetailEntity> entitiesToLoad):this()
		{
			// The chained this() prepares an empty list before LoadEntities adds the given
			// entities to it.
			LoadEntities(entitiesToLoad);
		}

		/// <summary>protected CTor for serialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected PartnerAPILoginDetailEntityList(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}

	/// <summary>
	/// View class for the PartnerAPILoginDetailEntity. View classes are used to work with views in the connected datasource.
	/// </summary>
	[Serializable]
	public class PartnerAPILoginDetailEntityView : EntityView<PartnerAPILoginDetailEntity>
	{
		/// <summary>CTor</summary>
		public PartnerAPILoginDetailEntityView() : base() {}
	}
}
