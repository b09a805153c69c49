/*
 * Maps each row of the database view dbo.DynamicReportsView to an object, then holds further
 * values that report code fills in afterwards. Each mapped property's Column attribute names its
 * private field through Storage, so LINQ to SQL writes that field directly when it reads a row,
 * and the property setter does not run. A setter assigns only when the new value differs and
 * raises no event, so nothing outside the object learns of a change. Nullable field types follow
 * the view's nullable columns, and plain value types follow its NOT NULL ones. The unmapped
 * properties at the end sit beside the mapped columns and are independent of them.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using FM.Core.Exceptions;
using System.Transactions;
using System.IO.Compression;
using Alvitia.DoseConverter;
using FM.Common.DataModel;
using System.Collections.Generic;

namespace FM.Core.Repositories.Impl
{
	/// <summary>
	/// Maps a database view, so no member carries IsPrimaryKey and no setter raises change events;
	/// LINQ to SQL treats entities without a primary key as read-only, and SubmitChanges cannot
	/// insert, update or delete rows of this type.
	/// </summary>
	[Table(Name = "dbo.DynamicReportsView")]
	public class DynamicReportsViewEntity
	{
		/// <summary>
		/// Fields typed as plain Guid, bool or DateTime back NOT NULL columns; a SQL NULL in one of
		/// them makes materialization throw, so loosening the view's nullability requires switching
		/// the field to Nullable.
		/// </summary>
		private System.Guid _Id;
		private string _Atc;
		/// <summary>
		/// Holds true, false or null. Null is neither deleted nor not deleted, so code that filters
		/// or branches on this value must decide which way a null row goes.
		/// </summary>
		private System.Nullable<bool> _IsDeleted;
		private System.Nullable<System.DateTime> _DeletedTime;
		private System.Nullable<System.Guid> _RequestedBy;
		/// <summary>
		/// Plain Guid because the column is NOT NULL, unlike _RequestedBy and _ApprovedBy. A row
		/// therefore always has a registering user, while a requester or approver may be absent and
		/// reads as null.
		/// </summary>
		private System.Guid _RegisteredBy;
		private string _Prescriber;
		private string _MedicationId;
		/// <summary>
		/// Bit NOT NULL maps to plain bool, so this flag is always true or false. The nullable Bit
		/// columns such as _IsDelivery and _IsDraft map to Nullable&lt;bool&gt; and can also be
		/// null.
		/// </summary>
		private bool _IsHeadOfHistoryChain;
		private bool _IsReseptHeadForRenewalDraft;
		private System.Nullable<bool> _IsDelivery;
		private System.Nullable<bool> _IsDraft;
		private string _PrescriptionType;
		private string _Dssn;
		private System.DateTime _CreateTime;
		private string _Indikasjon;
		private System.Nullable<System.DateTime> _TreatmentStopDate;
		private string _InstitutedBy;
		private string _InstitutedByType;
		private System.DateTime _InstitutedDate;
		private bool _IsLocked;
		private System.Nullable<System.DateTime> _RecalledRfDate;
		private System.Nullable<bool> _IsRecalled;
		private string _BegrunnelseForByttereservasjon;
		private string _DiagnosisV;
		private string _DiagnosisS;
		private string _AmountInPackagesUnit;
		/// <summary>
		/// Decimal(18,5) allows 13 digits before the point and 5 after. For example, 2.5 comes back
		/// as 2.50000, and a value finer than five decimals cannot be stored in the column.
		/// </summary>
		private System.Nullable<decimal> _AmountInPackagesValue;
		private System.Nullable<System.Guid> _ApprovedBy;
		private string _CurrentState;
		private string _M8Prescriber;
		/// <summary>
		/// NOT NULL, so every row carries a prescription version id. This differs from _Id, which
		/// is a separate NOT NULL key column of the view.
		/// </summary>
		private System.Guid _PrescriptionVersionId;
		private string _Virkestoffs;
		private string _SlvApplicationStatus;
		private System.Nullable<System.DateTime> _SlvApplicationStatusDate;
		private System.Guid _PatientId;
		private string _IdentityValue;
		private string _PatientName;
		private System.Nullable<System.DateTime> _PlannedMedicationReview;
		private System.Nullable<bool> _ExcludeFromMedicationReview;
		private string _PatientResponsibleHprId;
		private string _LibResponsibleHprId;
		/// <summary>
		/// Binary compares by reference in the setter below, so assigning an equal but distinct
		/// Binary instance still overwrites the field.
		/// </summary>
		private System.Data.Linq.Binary _M1DocumentCompressed;
		private string _M1DocumentUncompressed;
		private string _Compression;
		private System.Nullable<System.DateTime> _ReviewDate;

		/// <summary>
		/// Only LINQ to SQL materialization is expected to fill the mapped fields; a hand-built
		/// instance starts with Guid.Empty ids and DateTime.MinValue dates.
		/// </summary>
		public DynamicReportsViewEntity()
		{
		}

		/// <summary>
		/// Storage = "_Id" means materialization sets the field itself. Any logic added to the
		/// setter below would not run for rows read from the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL")]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// Guid compares by value, so assigning an equal id leaves the field as it is.
				// Either way the outcome is the same, because no change event is raised.
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}

		/// <summary>
		/// The setter does not check the NVarChar(30) length. A 40-character code is kept in memory
		/// as given, and the limit binds only on the database side.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Atc", DbType = "NVarChar(30)")]
		public string Atc
		{
			get
			{
				return this._Atc;
			}
			set
			{
				// String inequality compares contents, so null and "" count as different values.
				// Setting "" over a null field stores "".
				if ((this._Atc != value))
				{
					this._Atc = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsDeleted", DbType = "Bit")]
		public System.Nullable<bool> IsDeleted
		{
			get
			{
				return this._IsDeleted;
			}
			set
			{
				// The comparison is lifted to Nullable<bool>. With the field null and the value
				// false, null != false is true, so false is stored. Two nulls compare equal, so
				// nothing is assigned.
				if ((this._IsDeleted != value))
				{
					this._IsDeleted = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DeletedTime", DbType = "DateTime")]
		public System.Nullable<System.DateTime> DeletedTime
		{
			get
			{
				return this._DeletedTime;
			}
			set
			{
				if ((this._DeletedTime != value))
				{
					this._DeletedTime = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RequestedBy", DbType = "UniqueIdentifier")]
		public System.Nullable<System.Guid> RequestedBy
		{
			get
			{
				return this._RequestedBy;
			}
			set
			{
				if ((this._RequestedBy != value))
				{
					this._RequestedBy = value;
				}
			}
		}

		/// <summary>
		/// An instance built by hand starts with Guid.Empty here, because the type cannot hold
		/// null. Guid.Empty is indistinguishable from a real id unless the caller checks for it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RegisteredBy", DbType = "UniqueIdentifier NOT NULL")]
		public System.Guid RegisteredBy
		{
			get
			{
				return this._RegisteredBy;
			}
			set
			{
				if ((this._RegisteredBy != value))
				{
					this._RegisteredBy = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Prescriber", DbType = "NVarChar(311)")]
		public string Prescriber
		{
			get
			{
				return this._Prescriber;
			}
			set
			{
				if ((this._Prescriber != value))
				{
					this._Prescriber = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MedicationId", DbType = "NVarChar(50)")]
		public string MedicationId
		{
			get
			{
				return this._MedicationId;
			}
			set
			{
				if ((this._MedicationId != value))
				{
					this._MedicationId = value;
				}
			}
		}

		/// <summary>
		/// Read straight from the view. The object computes nothing from it, so whatever makes a
		/// row the head of its chain is decided by the view.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsHeadOfHistoryChain", DbType = "Bit NOT NULL")]
		public bool IsHeadOfHistoryChain
		{
			get
			{
				return this._IsHeadOfHistoryChain;
			}
			set
			{
				if ((this._IsHeadOfHistoryChain != value))
				{
					this._IsHeadOfHistoryChain = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsReseptHeadForRenewalDraft", DbType = "Bit NOT NULL")]
		public bool IsReseptHeadForRenewalDraft
		{
			get
			{
				return this._IsReseptHeadForRenewalDraft;
			}
			set
			{
				if ((this._IsReseptHeadForRenewalDraft != value))
				{
					this._IsReseptHeadForRenewalDraft = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsDelivery", DbType = "Bit")]
		public System.Nullable<bool> IsDelivery
		{
			get
			{
				return this._IsDelivery;
			}
			set
			{
				if ((this._IsDelivery != value))
				{
					this._IsDelivery = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsDraft", DbType = "Bit")]
		public System.Nullable<bool> IsDraft
		{
			get
			{
				return this._IsDraft;
			}
			set
			{
				if ((this._IsDraft != value))
				{
					this._IsDraft = value;
				}
			}
		}

		/// <summary>
		/// CanBeNull = false tells LINQ to SQL the column never yields null, so query translation
		/// may drop null checks against it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrescriptionType", DbType = "NVarChar(7) NOT NULL", CanBeNull = false)]
		public string PrescriptionType
		{
			get
			{
				return this._PrescriptionType;
			}
			set
			{
				if ((this._PrescriptionType != value))
				{
					this._PrescriptionType = value;
				}
			}
		}

		/// <summary>
		/// NVarChar(MAX) has no length bound, so the text here can be arbitrarily long.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Dssn", DbType = "NVarChar(MAX)")]
		public string Dssn
		{
			get
			{
				return this._Dssn;
			}
			set
			{
				if ((this._Dssn != value))
				{
					this._Dssn = value;
				}
			}
		}

		/// <summary>
		/// The SQL DateTime type rounds to steps of about 3 ms. A value stored as 12:00:00.001
		/// comes back as 12:00:00.000, so exact equality with an in-memory DateTime can fail.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreateTime", DbType = "DateTime NOT NULL")]
		public System.DateTime CreateTime
		{
			get
			{
				return this._CreateTime;
			}
			set
			{
				if ((this._CreateTime != value))
				{
					this._CreateTime = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Indikasjon", DbType = "NVarChar(MAX)")]
		public string Indikasjon
		{
			get
			{
				return this._Indikasjon;
			}
			set
			{
				if ((this._Indikasjon != value))
				{
					this._Indikasjon = value;
				}
			}
		}

		/// <summary>
		/// Nullable because the column is. A null row has no stop date, and a query comparison
		/// against a date such as TreatmentStopDate &lt; x leaves that row out, since SQL compares
		/// NULL as unknown.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TreatmentStopDate", DbType = "DateTime")]
		public System.Nullable<System.DateTime> TreatmentStopDate
		{
			get
			{
				return this._TreatmentStopDate;
			}
			set
			{
				if ((this._TreatmentStopDate != value))
				{
					this._TreatmentStopDate = value;
				}
			}
		}

		/// <summary>
		/// Declared NOT NULL with CanBeNull = false; the view must always supply a value or the
		/// mapping assumption no longer holds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InstitutedBy", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
		public string InstitutedBy
		{
			get
			{
				return this._InstitutedBy;
			}
			set
			{
				if ((this._InstitutedBy != value))
				{
					this._InstitutedBy = value;
				}
			}
		}

		/// <summary>
		/// Single-character code column; comparisons in queries should use one-character strings to
		/// match.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InstitutedByType", DbType = "VarChar(1) NOT NULL", CanBeNull = false)]
		public string InstitutedByType
		{
			get
			{
				return this._InstitutedByType;
			}
			set
			{
				if ((this._InstitutedByType != value))
				{
					this._InstitutedByType = value;
				}
			}
		}

		/// <summary>
		/// NOT NULL DateTime, so a materialized row always has an instituted date. Only a
		/// hand-built instance holds DateTime.MinValue, which lies outside the range SQL DateTime
		/// accepts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InstitutedDate", DbType = "DateTime NOT NULL")]
		public System.DateTime InstitutedDate
		{
			get
			{
				return this._InstitutedDate;
			}
			set
			{
				if ((this._InstitutedDate != value))
				{
					this._InstitutedDate = value;
				}
			}
		}

		/// <summary>
		/// Plain bool from a Bit NOT NULL column. A false here always means the view said false,
		/// unlike the nullable flags around it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsLocked", DbType = "Bit NOT NULL")]
		public bool IsLocked
		{
			get
			{
				return this._IsLocked;
			}
			set
			{
				if ((this._IsLocked != value))
				{
					this._IsLocked = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecalledRfDate", DbType = "DateTime")]
		public System.Nullable<System.DateTime> RecalledRfDate
		{
			get
			{
				return this._RecalledRfDate;
			}
			set
			{
				if ((this._RecalledRfDate != value))
				{
					this._RecalledRfDate = value;
				}
			}
		}

		/// <summary>
		/// Independent of _RecalledRfDate as far as this class goes. The two come from separate
		/// columns, and nothing here checks that a true flag has a date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsRecalled", DbType = "Bit")]
		public System.Nullable<bool> IsRecalled
		{
			get
			{
				return this._IsRecalled;
			}
			set
			{
				if ((this._IsRecalled != value))
				{
					this._IsRecalled = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BegrunnelseForByttereservasjon", DbType = "NVarChar(MAX)")]
		public string BegrunnelseForByttereservasjon
		{
			get
			{
				return this._BegrunnelseForByttereservasjon;
			}
			set
			{
				if ((this._BegrunnelseForByttereservasjon != value))
				{
					this._BegrunnelseForByttereservasjon = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DiagnosisV", DbType = "NVarChar(10)")]
		public string DiagnosisV
		{
			get
			{
				return this._DiagnosisV;
			}
			set
			{
				if ((this._DiagnosisV != value))
				{
					this._DiagnosisV = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DiagnosisS", DbType = "NVarChar(32)")]
		public string DiagnosisS
		{
			get
			{
				return this._DiagnosisS;
			}
			set
			{
				if ((this._DiagnosisS != value))
				{
					this._DiagnosisS = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AmountInPackagesUnit", DbType = "NVarChar(20)")]
		public string AmountInPackagesUnit
		{
			get
			{
				return this._AmountInPackagesUnit;
			}
			set
			{
				if ((this._AmountInPackagesUnit != value))
				{
					this._AmountInPackagesUnit = value;
				}
			}
		}

		/// <summary>
		/// The setter compares with lifted decimal inequality. 2.5m and 2.50000m compare equal, so
		/// assigning one over the other leaves the stored scale unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AmountInPackagesValue", DbType = "Decimal(18,5)")]
		public System.Nullable<decimal> AmountInPackagesValue
		{
			get
			{
				return this._AmountInPackagesValue;
			}
			set
			{
				if ((this._AmountInPackagesValue != value))
				{
					this._AmountInPackagesValue = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ApprovedBy", DbType = "UniqueIdentifier")]
		public System.Nullable<System.Guid> ApprovedBy
		{
			get
			{
				return this._ApprovedBy;
			}
			set
			{
				if ((this._ApprovedBy != value))
				{
					this._ApprovedBy = value;
				}
			}
		}

		/// <summary>
		/// Single-character state code, NOT NULL; values outside the expected set are passed
		/// through unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrentState", DbType = "NVarChar(1) NOT NULL", CanBeNull = false)]
		public string CurrentState
		{
			get
			{
				return this._CurrentState;
			}
			set
			{
				if ((this._CurrentState != value))
				{
					this._CurrentState = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_M8Prescriber", DbType = "NVarChar(MAX)")]
		public string M8Prescriber
		{
			get
			{
				return this._M8Prescriber;
			}
			set
			{
				if ((this._M8Prescriber != value))
				{
					this._M8Prescriber = value;
				}
			}
		}

		/// <summary>
		/// NOT NULL Guid. Because the class has no primary key, LINQ to SQL does not use this or
		/// any other column to match a row to an existing instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrescriptionVersionId", DbType = "UniqueIdentifier NOT NULL")]
		public System.Guid PrescriptionVersionId
		{
			get
			{
				return this._PrescriptionVersionId;
			}
			set
			{
				if ((this._PrescriptionVersionId != value))
				{
					this._PrescriptionVersionId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Virkestoffs", DbType = "NVarChar(MAX)")]
		public string Virkestoffs
		{
			get
			{
				return this._Virkestoffs;
			}
			set
			{
				if ((this._Virkestoffs != value))
				{
					this._Virkestoffs = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SlvApplicationStatus", DbType = "NVarChar(50)")]
		public string SlvApplicationStatus
		{
			get
			{
				return this._SlvApplicationStatus;
			}
			set
			{
				if ((this._SlvApplicationStatus != value))
				{
					this._SlvApplicationStatus = value;
				}
			}
		}

		/// <summary>
		/// Separate nullable column. A row may have a status without a date, or a date without a
		/// status, and this class does not tie the two together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SlvApplicationStatusDate", DbType = "DateTime")]
		public System.Nullable<System.DateTime> SlvApplicationStatusDate
		{
			get
			{
				return this._SlvApplicationStatusDate;
			}
			set
			{
				if ((this._SlvApplicationStatusDate != value))
				{
					this._SlvApplicationStatusDate = value;
				}
			}
		}

		/// <summary>
		/// NOT NULL, so each row belongs to one patient id. _IdentityValue, in contrast, is
		/// nullable and may be missing for that patient.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PatientId", DbType = "UniqueIdentifier NOT NULL")]
		public System.Guid PatientId
		{
			get
			{
				return this._PatientId;
			}
			set
			{
				if ((this._PatientId != value))
				{
					this._PatientId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IdentityValue", DbType = "NVarChar(100)")]
		public string IdentityValue
		{
			get
			{
				return this._IdentityValue;
			}
			set
			{
				if ((this._IdentityValue != value))
				{
					this._IdentityValue = value;
				}
			}
		}

		/// <summary>
		/// NOT NULL in the view, so the view must always produce a name, even when parts of it are
		/// missing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PatientName", DbType = "NVarChar(152) NOT NULL", CanBeNull = false)]
		public string PatientName
		{
			get
			{
				return this._PatientName;
			}
			set
			{
				if ((this._PatientName != value))
				{
					this._PatientName = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PlannedMedicationReview", DbType = "DateTime")]
		public System.Nullable<System.DateTime> PlannedMedicationReview
		{
			get
			{
				return this._PlannedMedicationReview;
			}
			set
			{
				if ((this._PlannedMedicationReview != value))
				{
					this._PlannedMedicationReview = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ExcludeFromMedicationReview", DbType = "Bit")]
		public System.Nullable<bool> ExcludeFromMedicationReview
		{
			get
			{
				return this._ExcludeFromMedicationReview;
			}
			set
			{
				if ((this._ExcludeFromMedicationReview != value))
				{
					this._ExcludeFromMedicationReview = value;
				}
			}
		}

		/// <summary>
		/// NVarChar(200), while _LibResponsibleHprId below is NVarChar(10). Neither setter checks
		/// length, so a value that fits one may not fit the other in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PatientResponsibleHprId", DbType = "NVarChar(200)")]
		public string PatientResponsibleHprId
		{
			get
			{
				return this._PatientResponsibleHprId;
			}
			set
			{
				if ((this._PatientResponsibleHprId != value))
				{
					this._PatientResponsibleHprId = value;
				}
			}
		}

		/// <summary>
		/// Read as given from the view. This class does not compare or reconcile it with
		/// PatientResponsibleHprId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LibResponsibleHprId", DbType = "NVarChar(10)")]
		public string LibResponsibleHprId
		{
			get
			{
				return this._LibResponsibleHprId;
			}
			set
			{
				if ((this._LibResponsibleHprId != value))
				{
					this._LibResponsibleHprId = value;
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never keeps this VarBinary(MAX) column out of optimistic concurrency WHERE
		/// clauses, since large binary values would make comparing them costly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_M1DocumentCompressed", DbType = "VarBinary(MAX)", UpdateCheck = UpdateCheck.Never)]
		public System.Data.Linq.Binary M1DocumentCompressed
		{
			get
			{
				return this._M1DocumentCompressed;
			}
			set
			{
				if ((this._M1DocumentCompressed != value))
				{
					this._M1DocumentCompressed = value;
				}
			}
		}

		/// <summary>
		/// Paired with M1DocumentCompressed and Compression; which of the two document columns is
		/// populated for a row is decided by the view, and both may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_M1DocumentUncompressed", DbType = "NVarChar(MAX)")]
		public string M1DocumentUncompressed
		{
			get
			{
				return this._M1DocumentUncompressed;
			}
			set
			{
				if ((this._M1DocumentUncompressed != value))
				{
					this._M1DocumentUncompressed = value;
				}
			}
		}

		/// <summary>
		/// Nullable single-character column read with the two document columns. This class neither
		/// interprets it nor decompresses M1DocumentCompressed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Compression", DbType = "NVarChar(1)")]
		public string Compression
		{
			get
			{
				return this._Compression;
			}
			set
			{
				if ((this._Compression != value))
				{
					this._Compression = value;
				}
			}
		}

		/// <summary>
		/// The database type is Date, so any time-of-day part is dropped on the server and comes
		/// back as midnight.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReviewDate", DbType = "Date")]
		public System.Nullable<System.DateTime> ReviewDate
		{
			get
			{
				return this._ReviewDate;
			}
			set
			{
				// Date values carry no time, so a value read back from the database compares equal
				// to another only when both are midnight of the same day.
				if ((this._ReviewDate != value))
				{
					this._ReviewDate = value;
				}
			}
		}

		/// <summary>
		/// The properties from here on have no Column attribute, so LINQ to SQL neither reads nor
		/// writes them; they keep their defaults after a query until report code fills them, and
		/// they cannot appear in a query translated to SQL.
		/// </summary>
		public string Bruk { get; set; }

		/// <summary>
		/// Unmapped, like Bruk. It reads null after a query until report code assigns it.
		/// </summary>
		public string Bruksomrade { get; set; }

		/// <summary>
		/// Non-nullable bool, so it reads false until set, with no way to tell unset from false.
		/// </summary>
		public bool Byttereservasjon { get; set; }

		public string Legemiddelnavn { get; set; }

		public string Refusjon { get; set; }

		/// <summary>
		/// Nullable, so null can mean not yet filled. This differs from Byttereservasjon, where
		/// unset reads as false.
		/// </summary>
		public int? Reit { get; set; }

		public string SLVApplication { get; set; }

		public string InstitutedByValue { get; set; }

		/// <summary>
		/// Separate from the mapped Indikasjon column. Setting this property leaves Indikasjon
		/// unchanged, and the reverse holds too. The same applies to the other properties ending in
		/// Value beside their mapped columns.
		/// </summary>
		public string IndikasjonValue { get; set; }

		public string Amount { get; set; }

		public string PrescriberValue { get; set; }

		public string ReseptGruppe { get; set; }

		public string PrescriptionTypeValue { get; set; }

		/// <summary>
		/// DateTime?, unlike ReviewDate, so it keeps any time of day it is given. Because it is
		/// never read from or written to the database, no SQL rounding applies to it.
		/// </summary>
		public DateTime? GenDate { get; set; }

		public DateTime? DeliveryDate { get; set; }

		public string PrescriptionMethod { get; set; }

		public DateTime? LocalEntryApprovalDate { get; set; }

		public string SlvApplicationStatusValue { get; set; }

		/// <summary>
		/// Null until report code sets it. Because it is unmapped, a query filtering or sorting on
		/// it cannot be translated to SQL.
		/// </summary>
		public DateTime? PrintoutDate { get; set; }

		/// <summary>
		/// Starts as null, not an empty list; callers must create the list before adding to it.
		/// </summary>
		public List<SortedStrength> SortedStrength { get; set; }
	}
}
