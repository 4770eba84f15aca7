/*
 * Maps one row of the dbo.costumerDetail table to an object, with one private field per column and
 * one public property per field. Each column attribute names its backing field as Storage. LINQ to
 * SQL therefore writes the fields directly when it loads a row, and the setters and their events
 * are skipped during loading. Code that sets a property afterwards follows a fixed sequence. If
 * the new value equals the current one, nothing happens. Otherwise the partial Changing hook runs,
 * PropertyChanging is raised, the field is stored, PropertyChanged is raised with the property
 * name, and the partial Changed hook runs last. Both events go through the two protected helpers
 * at the end, which every setter shares.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AlriLinDB
{
  [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.costumerDetail")]
  public partial class costumerDetail : INotifyPropertyChanging, INotifyPropertyChanged
  {
    /// <summary>
    /// Static, so one PropertyChangingEventArgs instance with an empty property name is reused by
    /// every instance and every property. A PropertyChanging listener learns only that this object
    /// is about to change, not which field, and no allocation happens on that side of a set.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    /// <summary>
    /// Backing store for the primary key column. It is a non-nullable Guid, so unlike most fields
    /// below it can never hold null.
    /// </summary>
    private System.Guid _rowID;
    /// <summary>
    /// Backing store for the nullable int state column. A missing value is kept as null, which is
    /// distinct from 0 in every setter comparison.
    /// </summary>
    private System.Nullable<int> _state;
    /// <summary>
    /// This field and the next two back the only string columns marked NOT NULL. Every other string
    /// field in this class maps to a nullable column.
    /// </summary>
    private string _projectNo;
    private string _customerNo;
    private string _customerName;
    private string _cardID;
    private string _sexName;
    /// <summary>
    /// Stored as a nullable int rather than a bool, so the column can hold any integer or NULL.
    /// This class does not limit it to particular values.
    /// </summary>
    private System.Nullable<int> _marriageFlag;
    /// <summary>
    /// Backing store for Age. The setter checks no range, so any int, including negative ones, or
    /// null is passed to OnAgeChanging and then stored as given.
    /// </summary>
    private System.Nullable<int> _Age;
    private string _QQ;
    private string _Email;
    private string _WBAddress;
    private string _mobileTel;
    private string _workTel;
    private string _faxTel;
    private string _degreeName;
    private string _famliyIn;
    private string _jobName;
    private string _workUnit;
    private string _postName;
    private string _zipCode;
    private string _newsAddress;
    /// <summary>
    /// customerSource and customerType are free text. This class defines no fixed set of allowed
    /// values for them.
    /// </summary>
    private string _customerSource;
    private string _customerType;
    /// <summary>
    /// Call and visit dates, and VIPDate further down, are kept as NVarChar(50) strings rather than
    /// DateTime. No parsing or date validation happens here, and only regDate is typed as a date.
    /// </summary>
    private string _callDate;
    /// <summary>
    /// callNote, visitNote and Note are the three columns sized NVarChar(500). Every other text
    /// column in this class is NVarChar(50).
    /// </summary>
    private string _callNote;
    private string _visitDate;
    private string _visitNote;
    private string _holdDemand;
    private string _resisAnal;
    /// <summary>
    /// The four satisfaction ratings are text, not numbers. Comparing or averaging them requires
    /// the caller to convert them first.
    /// </summary>
    private string _siteSatisfied;
    private string _holdSatisfied;
    private string _priceSatisfied;
    private string _enviSatosfied;
    private string _demandLevel;
    /// <summary>
    /// acceptPrice is text, so a range or a figure with a currency sign is stored verbatim. Any
    /// arithmetic on it needs parsing first.
    /// </summary>
    private string _acceptPrice;
    private string _saleReason;
    private string _spouseName;
    private string _childrenName;
    private string _selfLike;
    /// <summary>
    /// VIPCode and VIPDate are independent nullable strings. Nothing here requires one to be set
    /// when the other is.
    /// </summary>
    private string _VIPCode;
    private string _VIPDate;
    private string _Note;
    private string _salePerson;
    /// <summary>
    /// Another nullable int flag column. As with marriageFlag, the meaningful values are not
    /// defined in this class.
    /// </summary>
    private System.Nullable<int> _returnFlag;
    private string _regPerson;
    /// <summary>
    /// The only DateTime-typed field. Its setter compares Nullable&lt;DateTime&gt; values, where a
    /// missing value differs from any date.
    /// </summary>
    private System.Nullable<System.DateTime> _regDate;
    #region 可扩展性方法定义
    /// <summary>
    /// Called once at the end of the constructor. As a partial method, it runs only if another part
    /// of this partial class gives it a body; otherwise the call is removed and construction does
    /// nothing extra.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Each property has a Changing/Changed pair. The Changing hook receives the incoming value
    /// while the field still holds the old one. The Changed hook runs after the field is updated
    /// and PropertyChanged has fired. A hook with no body elsewhere in the partial class is never
    /// called.
    /// </summary>
    partial void OnrowIDChanging(System.Guid value);
    partial void OnrowIDChanged();
    partial void OnstateChanging(System.Nullable<int> value);
    partial void OnstateChanged();
    partial void OnprojectNoChanging(string value);
    partial void OnprojectNoChanged();
    partial void OncustomerNoChanging(string value);
    partial void OncustomerNoChanged();
    partial void OncustomerNameChanging(string value);
    partial void OncustomerNameChanged();
    partial void OncardIDChanging(string value);
    partial void OncardIDChanged();
    partial void OnsexNameChanging(string value);
    partial void OnsexNameChanged();
    partial void OnmarriageFlagChanging(System.Nullable<int> value);
    partial void OnmarriageFlagChanged();
    partial void OnAgeChanging(System.Nullable<int> value);
    partial void OnAgeChanged();
    partial void OnQQChanging(string value);
    partial void OnQQChanged();
    partial void OnEmailChanging(string value);
    partial void OnEmailChanged();
    partial void OnWBAddressChanging(string value);
    partial void OnWBAddressChanged();
    partial void OnmobileTelChanging(string value);
    partial void OnmobileTelChanged();
    partial void OnworkTelChanging(string value);
    partial void OnworkTelChanged();
    partial void OnfaxTelChanging(string value);
    partial void OnfaxTelChanged();
    partial void OndegreeNameChanging(string value);
    partial void OndegreeNameChanged();
    partial void OnfamliyInChanging(string value);
    partial void OnfamliyInChanged();
    partial void OnjobNameChanging(string value);
    partial void OnjobNameChanged();
    partial void OnworkUnitChanging(string value);
    partial void OnworkUnitChanged();
    partial void OnpostNameChanging(string value);
    partial void OnpostNameChanged();
    partial void OnzipCodeChanging(string value);
    partial void OnzipCodeChanged();
    partial void OnnewsAddressChanging(string value);
    partial void OnnewsAddressChanged();
    partial void OncustomerSourceChanging(string value);
    partial void OncustomerSourceChanged();
    partial void OncustomerTypeChanging(string value);
    partial void OncustomerTypeChanged();
    partial void OncallDateChanging(string value);
    partial void OncallDateChanged();
    partial void OncallNoteChanging(string value);
    partial void OncallNoteChanged();
    partial void OnvisitDateChanging(string value);
    partial void OnvisitDateChanged();
    partial void OnvisitNoteChanging(string value);
    partial void OnvisitNoteChanged();
    partial void OnholdDemandChanging(string value);
    partial void OnholdDemandChanged();
    partial void OnresisAnalChanging(string value);
    partial void OnresisAnalChanged();
    partial void OnsiteSatisfiedChanging(string value);
    partial void OnsiteSatisfiedChanged();
    partial void OnholdSatisfiedChanging(string value);
    partial void OnholdSatisfiedChanged();
    partial void OnpriceSatisfiedChanging(string value);
    partial void OnpriceSatisfiedChanged();
    partial void OnenviSatosfiedChanging(string value);
    partial void OnenviSatosfiedChanged();
    partial void OndemandLevelChanging(string value);
    partial void OndemandLevelChanged();
    partial void OnacceptPriceChanging(string value);
    partial void OnacceptPriceChanged();
    partial void OnsaleReasonChanging(string value);
    partial void OnsaleReasonChanged();
    partial void OnspouseNameChanging(string value);
    partial void OnspouseNameChanged();
    partial void OnchildrenNameChanging(string value);
    partial void OnchildrenNameChanged();
    partial void OnselfLikeChanging(string value);
    partial void OnselfLikeChanged();
    partial void OnVIPCodeChanging(string value);
    partial void OnVIPCodeChanged();
    partial void OnVIPDateChanging(string value);
    partial void OnVIPDateChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnsalePersonChanging(string value);
    partial void OnsalePersonChanged();
    partial void OnreturnFlagChanging(System.Nullable<int> value);
    partial void OnreturnFlagChanged();
    partial void OnregPersonChanging(string value);
    partial void OnregPersonChanged();
    partial void OnregDateChanging(System.Nullable<System.DateTime> value);
    partial void OnregDateChanged();
    #endregion
    /// <summary>
    /// Parameterless constructor, which LINQ to SQL uses to create instances when reading rows. It
    /// assigns no fields itself, so every string starts null and every nullable starts without a
    /// value, including the three NOT NULL string columns.
    /// </summary>
    public costumerDetail()
    {
      OnCreated();
    }
    /// <summary>
    /// IsPrimaryKey makes rowID the identity LINQ to SQL uses to match this object to its row for
    /// updates and deletes. IsDbGenerated is not set, so the key value comes from whoever sets this
    /// property, not from the database.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_rowID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
    public System.Guid rowID
    {
      get
      {
        return this._rowID;
      }
      set
      {
        // Guid compares by value, so assigning an equal Guid does nothing: no hooks run, no events
        // fire, and a listening change tracker never sees a change.
        if ((this._rowID != value))
        {
          this.OnrowIDChanging(value);
          // Raised before the store so listeners observe the object while the old value is still
          // in place. The LINQ to SQL change tracker relies on this notice to mark the entity as
          // modified, so the call must stay ahead of the assignment.
          this.SendPropertyChanging();
          this._rowID = value;
          // Passes the property name as a literal string. If the property is renamed, this string
          // must be renamed with it, or bound listeners will refresh the wrong name.
          this.SendPropertyChanged("rowID");
          this.OnrowIDChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_state", DbType = "Int")]
    public System.Nullable<int> state
    {
      get
      {
        return this._state;
      }
      set
      {
        // Lifted != on Nullable<int> treats two nulls as equal but null and 0 as different.
        // Example: state is null and 0 is assigned, so 0 != null is true and both events fire.
        // Assigning 0 again compares 0 != 0, which is false, and nothing happens.
        if ((this._state != value))
        {
          this.OnstateChanging(value);
          this.SendPropertyChanging();
          this._state = value;
          this.SendPropertyChanged("state");
          this.OnstateChanged();
        }
      }
    }
    /// <summary>
    /// CanBeNull = false matches the NOT NULL column, but the setter itself stores null like any
    /// other value. OnprojectNoChanging runs before the store, so it is the point at which a body
    /// could refuse one.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_projectNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
    public string projectNo
    {
      get
      {
        return this._projectNo;
      }
      set
      {
        // String != compares contents ordinally, not references, so assigning an equal string
        // built elsewhere changes nothing. A case-only change such as p1 to P1 still counts and
        // raises both events.
        if ((this._projectNo != value))
        {
          this.OnprojectNoChanging(value);
          this.SendPropertyChanging();
          this._projectNo = value;
          this.SendPropertyChanged("projectNo");
          this.OnprojectNoChanged();
        }
      }
    }
    /// <summary>
    /// Uses the same NOT NULL mapping as projectNo. This class does not check customerNo for
    /// uniqueness, so two objects may carry the same value.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_customerNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
    public string customerNo
    {
      get
      {
        return this._customerNo;
      }
      set
      {
        if ((this._customerNo != value))
        {
          this.OncustomerNoChanging(value);
          this.SendPropertyChanging();
          this._customerNo = value;
          this.SendPropertyChanged("customerNo");
          this.OncustomerNoChanged();
        }
      }
    }
    /// <summary>
    /// The 50-character limit is only declared in DbType. The setter stores longer strings
    /// unchanged, and this class never checks the length.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_customerName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
    public string customerName
    {
      get
      {
        return this._customerName;
      }
      set
      {
        if ((this._customerName != value))
        {
          this.OncustomerNameChanging(value);
          this.SendPropertyChanging();
          this._customerName = value;
          this.SendPropertyChanged("customerName");
          this.OncustomerNameChanged();
        }
      }
    }
    /// <summary>
    /// cardID and every string column after customerName are nullable. Replacing a value with null
    /// counts as a change and raises both events.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cardID", DbType = "NVarChar(50)")]
    public string cardID
    {
      get
      {
        return this._cardID;
      }
      set
      {
        if ((this._cardID != value))
        {
          this.OncardIDChanging(value);
          this.SendPropertyChanging();
          this._cardID = value;
          this.SendPropertyChanged("cardID");
          this.OncardIDChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sexName", DbType = "NVarChar(50)")]
    public string sexName
    {
      get
      {
        return this._sexName;
      }
      set
      {
        if ((this._sexName != value))
        {
          this.OnsexNameChanging(value);
          this.SendPropertyChanging();
          this._sexName = value;
          this.SendPropertyChanged("sexName");
          this.OnsexNameChanged();
        }
      }
    }
    /// <summary>
    /// Mapped to a plain Int column with no NOT NULL, so both null and any int reach the setter
    /// comparison below unchanged.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_marriageFlag", DbType = "Int")]
    public System.Nullable<int> marriageFlag
    {
      get
      {
        return this._marriageFlag;
      }
      set
      {
        if ((this._marriageFlag != value))
        {
          this.OnmarriageFlagChanging(value);
          this.SendPropertyChanging();
          this._marriageFlag = value;
          this.SendPropertyChanged("marriageFlag");
          this.OnmarriageFlagChanged();
        }
      }
    }
    /// <summary>
    /// Mapped to a plain Int column, so this mapping accepts the full int range plus NULL.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Age", DbType = "Int")]
    public System.Nullable<int> Age
    {
      get
      {
        return this._Age;
      }
      set
      {
        // Example: Age holds 30 and 30 is assigned, so 30 != 30 is false and the hooks and events
        // are skipped. Assigning null then compares null != 30, which is true, so both events fire
        // and the field becomes null.
        if ((this._Age != value))
        {
          this.OnAgeChanging(value);
          this.SendPropertyChanging();
          this._Age = value;
          this.SendPropertyChanged("Age");
          this.OnAgeChanged();
        }
      }
    }
    /// <summary>
    /// QQ and the contact columns after it are plain text with no format check in this class. The
    /// setter compares and stores them exactly as given, including any surrounding spaces.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_QQ", DbType = "NVarChar(50)")]
    public string QQ
    {
      get
      {
        return this._QQ;
      }
      set
      {
        if ((this._QQ != value))
        {
          this.OnQQChanging(value);
          this.SendPropertyChanging();
          this._QQ = value;
          this.SendPropertyChanged("QQ");
          this.OnQQChanged();
        }
      }
    }
    /// <summary>
    /// Email is stored as given, with no format check, and the comparison is case-sensitive.
    /// Changing only the letter case of an address therefore counts as a change.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Email", DbType = "NVarChar(50)")]
    public string Email
    {
      get
      {
        return this._Email;
      }
      set
      {
        if ((this._Email != value))
        {
          this.OnEmailChanging(value);
          this.SendPropertyChanging();
          this._Email = value;
          this.SendPropertyChanged("Email");
          this.OnEmailChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WBAddress", DbType = "NVarChar(50)")]
    public string WBAddress
    {
      get
      {
        return this._WBAddress;
      }
      set
      {
        if ((this._WBAddress != value))
        {
          this.OnWBAddressChanging(value);
          this.SendPropertyChanging();
          this._WBAddress = value;
          this.SendPropertyChanged("WBAddress");
          this.OnWBAddressChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mobileTel", DbType = "NVarChar(50)")]
    public string mobileTel
    {
      get
      {
        return this._mobileTel;
      }
      set
      {
        if ((this._mobileTel != value))
        {
          this.OnmobileTelChanging(value);
          this.SendPropertyChanging();
          this._mobileTel = value;
          this.SendPropertyChanged("mobileTel");
          this.OnmobileTelChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_workTel", DbType = "NVarChar(50)")]
    public string workTel
    {
      get
      {
        return this._workTel;
      }
      set
      {
        if ((this._workTel != value))
        {
          this.OnworkTelChanging(value);
          this.SendPropertyChanging();
          this._workTel = value;
          this.SendPropertyChanged("workTel");
          this.OnworkTelChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_faxTel", DbType = "NVarChar(50)")]
    public string faxTel
    {
      get
      {
        return this._faxTel;
      }
      set
      {
        if ((this._faxTel != value))
        {
          this.OnfaxTelChanging(value);
          this.SendPropertyChanging();
          this._faxTel = value;
          this.SendPropertyChanged("faxTel");
          this.OnfaxTelChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_degreeName", DbType = "NVarChar(50)")]
    public string degreeName
    {
      get
      {
        return this._degreeName;
      }
      set
      {
        if ((this._degreeName != value))
        {
          this.OndegreeNameChanging(value);
          this.SendPropertyChanging();
          this._degreeName = value;
          this.SendPropertyChanged("degreeName");
          this.OndegreeNameChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_famliyIn", DbType = "NVarChar(50)")]
    public string famliyIn
    {
      get
      {
        return this._famliyIn;
      }
      set
      {
        if ((this._famliyIn != value))
        {
          this.OnfamliyInChanging(value);
          this.SendPropertyChanging();
          this._famliyIn = value;
          this.SendPropertyChanged("famliyIn");
          this.OnfamliyInChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_jobName", DbType = "NVarChar(50)")]
    public string jobName
    {
      get
      {
        return this._jobName;
      }
      set
      {
        if ((this._jobName != value))
        {
          this.OnjobNameChanging(value);
          this.SendPropertyChanging();
          this._jobName = value;
          this.SendPropertyChanged("jobName");
          this.OnjobNameChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_workUnit", DbType = "NVarChar(50)")]
    public string workUnit
    {
      get
      {
        return this._workUnit;
      }
      set
      {
        if ((this._workUnit != value))
        {
          this.OnworkUnitChanging(value);
          this.SendPropertyChanging();
          this._workUnit = value;
          this.SendPropertyChanged("workUnit");
          this.OnworkUnitChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_postName", DbType = "NVarChar(50)")]
    public string postName
    {
      get
      {
        return this._postName;
      }
      set
      {
        if ((this._postName != value))
        {
          this.OnpostNameChanging(value);
          this.SendPropertyChanging();
          this._postName = value;
          this.SendPropertyChanged("postName");
          this.OnpostNameChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_zipCode", DbType = "NVarChar(50)")]
    public string zipCode
    {
      get
      {
        return this._zipCode;
      }
      set
      {
        if ((this._zipCode != value))
        {
          this.OnzipCodeChanging(value);
          this.SendPropertyChanging();
          this._zipCode = value;
          this.SendPropertyChanged("zipCode");
          this.OnzipCodeChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_newsAddress", DbType = "NVarChar(50)")]
    public string newsAddress
    {
      get
      {
        return this._newsAddress;
      }
      set
      {
        if ((this._newsAddress != value))
        {
          this.OnnewsAddressChanging(value);
          this.SendPropertyChanging();
          this._newsAddress = value;
          this.SendPropertyChanged("newsAddress");
          this.OnnewsAddressChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_customerSource", DbType = "NVarChar(50)")]
    public string customerSource
    {
      get
      {
        return this._customerSource;
      }
      set
      {
        if ((this._customerSource != value))
        {
          this.OncustomerSourceChanging(value);
          this.SendPropertyChanging();
          this._customerSource = value;
          this.SendPropertyChanged("customerSource");
          this.OncustomerSourceChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_customerType", DbType = "NVarChar(50)")]
    public string customerType
    {
      get
      {
        return this._customerType;
      }
      set
      {
        if ((this._customerType != value))
        {
          this.OncustomerTypeChanging(value);
          this.SendPropertyChanging();
          this._customerType = value;
          this.SendPropertyChanged("customerType");
          this.OncustomerTypeChanged();
        }
      }
    }
    /// <summary>
    /// Kept as text, so ordering rows by callDate follows string collation, not date order, unless
    /// every value uses the same sortable format.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_callDate", DbType = "NVarChar(50)")]
    public string callDate
    {
      get
      {
        return this._callDate;
      }
      set
      {
        if ((this._callDate != value))
        {
          this.OncallDateChanging(value);
          this.SendPropertyChanging();
          this._callDate = value;
          this.SendPropertyChanged("callDate");
          this.OncallDateChanged();
        }
      }
    }
    /// <summary>
    /// NVarChar(500) allows longer notes than the 50-character fields. The 500 is only a mapping
    /// declaration, and the setter does not truncate.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_callNote", DbType = "NVarChar(500)")]
    public string callNote
    {
      get
      {
        return this._callNote;
      }
      set
      {
        if ((this._callNote != value))
        {
          this.OncallNoteChanging(value);
          this.SendPropertyChanging();
          this._callNote = value;
          this.SendPropertyChanged("callNote");
          this.OncallNoteChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_visitDate", DbType = "NVarChar(50)")]
    public string visitDate
    {
      get
      {
        return this._visitDate;
      }
      set
      {
        if ((this._visitDate != value))
        {
          this.OnvisitDateChanging(value);
          this.SendPropertyChanging();
          this._visitDate = value;
          this.SendPropertyChanged("visitDate");
          this.OnvisitDateChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_visitNote", DbType = "NVarChar(500)")]
    public string visitNote
    {
      get
      {
        return this._visitNote;
      }
      set
      {
        if ((this._visitNote != value))
        {
          this.OnvisitNoteChanging(value);
          this.SendPropertyChanging();
          this._visitNote = value;
          this.SendPropertyChanged("visitNote");
          this.OnvisitNoteChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_holdDemand", DbType = "NVarChar(50)")]
    public string holdDemand
    {
      get
      {
        return this._holdDemand;
      }
      set
      {
        if ((this._holdDemand != value))
        {
          this.OnholdDemandChanging(value);
          this.SendPropertyChanging();
          this._holdDemand = value;
          this.SendPropertyChanged("holdDemand");
          this.OnholdDemandChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_resisAnal", DbType = "NVarChar(50)")]
    public string resisAnal
    {
      get
      {
        return this._resisAnal;
      }
      set
      {
        if ((this._resisAnal != value))
        {
          this.OnresisAnalChanging(value);
          this.SendPropertyChanging();
          this._resisAnal = value;
          this.SendPropertyChanged("resisAnal");
          this.OnresisAnalChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_siteSatisfied", DbType = "NVarChar(50)")]
    public string siteSatisfied
    {
      get
      {
        return this._siteSatisfied;
      }
      set
      {
        if ((this._siteSatisfied != value))
        {
          this.OnsiteSatisfiedChanging(value);
          this.SendPropertyChanging();
          this._siteSatisfied = value;
          this.SendPropertyChanged("siteSatisfied");
          this.OnsiteSatisfiedChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_holdSatisfied", DbType = "NVarChar(50)")]
    public string holdSatisfied
    {
      get
      {
        return this._holdSatisfied;
      }
      set
      {
        if ((this._holdSatisfied != value))
        {
          this.OnholdSatisfiedChanging(value);
          this.SendPropertyChanging();
          this._holdSatisfied = value;
          this.SendPropertyChanged("holdSatisfied");
          this.OnholdSatisfiedChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_priceSatisfied", DbType = "NVarChar(50)")]
    public string priceSatisfied
    {
      get
      {
        return this._priceSatisfied;
      }
      set
      {
        if ((this._priceSatisfied != value))
        {
          this.OnpriceSatisfiedChanging(value);
          this.SendPropertyChanging();
          this._priceSatisfied = value;
          this.SendPropertyChanged("priceSatisfied");
          this.OnpriceSatisfiedChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_enviSatosfied", DbType = "NVarChar(50)")]
    public string enviSatosfied
    {
      get
      {
        return this._enviSatosfied;
      }
      set
      {
        if ((this._enviSatosfied != value))
        {
          this.OnenviSatosfiedChanging(value);
          this.SendPropertyChanging();
          this._enviSatosfied = value;
          this.SendPropertyChanged("enviSatosfied");
          this.OnenviSatosfiedChanged();
        }
      }
    }
    /// <summary>
    /// demandLevel is free text. This class attaches no ordering or scale to its values.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_demandLevel", DbType = "NVarChar(50)")]
    public string demandLevel
    {
      get
      {
        return this._demandLevel;
      }
      set
      {
        if ((this._demandLevel != value))
        {
          this.OndemandLevelChanging(value);
          this.SendPropertyChanging();
          this._demandLevel = value;
          this.SendPropertyChanged("demandLevel");
          this.OndemandLevelChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_acceptPrice", DbType = "NVarChar(50)")]
    public string acceptPrice
    {
      get
      {
        return this._acceptPrice;
      }
      set
      {
        if ((this._acceptPrice != value))
        {
          this.OnacceptPriceChanging(value);
          this.SendPropertyChanging();
          this._acceptPrice = value;
          this.SendPropertyChanged("acceptPrice");
          this.OnacceptPriceChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_saleReason", DbType = "NVarChar(50)")]
    public string saleReason
    {
      get
      {
        return this._saleReason;
      }
      set
      {
        if ((this._saleReason != value))
        {
          this.OnsaleReasonChanging(value);
          this.SendPropertyChanging();
          this._saleReason = value;
          this.SendPropertyChanged("saleReason");
          this.OnsaleReasonChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_spouseName", DbType = "NVarChar(50)")]
    public string spouseName
    {
      get
      {
        return this._spouseName;
      }
      set
      {
        if ((this._spouseName != value))
        {
          this.OnspouseNameChanging(value);
          this.SendPropertyChanging();
          this._spouseName = value;
          this.SendPropertyChanged("spouseName");
          this.OnspouseNameChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_childrenName", DbType = "NVarChar(50)")]
    public string childrenName
    {
      get
      {
        return this._childrenName;
      }
      set
      {
        if ((this._childrenName != value))
        {
          this.OnchildrenNameChanging(value);
          this.SendPropertyChanging();
          this._childrenName = value;
          this.SendPropertyChanged("childrenName");
          this.OnchildrenNameChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_selfLike", DbType = "NVarChar(50)")]
    public string selfLike
    {
      get
      {
        return this._selfLike;
      }
      set
      {
        if ((this._selfLike != value))
        {
          this.OnselfLikeChanging(value);
          this.SendPropertyChanging();
          this._selfLike = value;
          this.SendPropertyChanged("selfLike");
          this.OnselfLikeChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VIPCode", DbType = "NVarChar(50)")]
    public string VIPCode
    {
      get
      {
        return this._VIPCode;
      }
      set
      {
        if ((this._VIPCode != value))
        {
          this.OnVIPCodeChanging(value);
          this.SendPropertyChanging();
          this._VIPCode = value;
          this.SendPropertyChanged("VIPCode");
          this.OnVIPCodeChanged();
        }
      }
    }
    /// <summary>
    /// VIPDate is text while regDate below is a real DateTime. Code copying one into the other must
    /// parse or format explicitly.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VIPDate", DbType = "NVarChar(50)")]
    public string VIPDate
    {
      get
      {
        return this._VIPDate;
      }
      set
      {
        if ((this._VIPDate != value))
        {
          this.OnVIPDateChanging(value);
          this.SendPropertyChanging();
          this._VIPDate = value;
          this.SendPropertyChanged("VIPDate");
          this.OnVIPDateChanged();
        }
      }
    }
    /// <summary>
    /// Note is the general 500-character remarks column, separate from callNote and visitNote.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Note", DbType = "NVarChar(500)")]
    public string Note
    {
      get
      {
        return this._Note;
      }
      set
      {
        if ((this._Note != value))
        {
          this.OnNoteChanging(value);
          this.SendPropertyChanging();
          this._Note = value;
          this.SendPropertyChanged("Note");
          this.OnNoteChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_salePerson", DbType = "NVarChar(50)")]
    public string salePerson
    {
      get
      {
        return this._salePerson;
      }
      set
      {
        if ((this._salePerson != value))
        {
          this.OnsalePersonChanging(value);
          this.SendPropertyChanging();
          this._salePerson = value;
          this.SendPropertyChanged("salePerson");
          this.OnsalePersonChanged();
        }
      }
    }
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_returnFlag", DbType = "Int")]
    public System.Nullable<int> returnFlag
    {
      get
      {
        return this._returnFlag;
      }
      set
      {
        // Same lifted comparison as state. Changing between null and any number, or between two
        // different numbers, raises both events, and assigning the current value raises none.
        if ((this._returnFlag != value))
        {
          this.OnreturnFlagChanging(value);
          this.SendPropertyChanging();
          this._returnFlag = value;
          this.SendPropertyChanged("returnFlag");
          this.OnreturnFlagChanged();
        }
      }
    }
    /// <summary>
    /// regPerson is a nullable string set independently of regDate. Nothing here fills one when the
    /// other is assigned.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_regPerson", DbType = "NVarChar(50)")]
    public string regPerson
    {
      get
      {
        return this._regPerson;
      }
      set
      {
        if ((this._regPerson != value))
        {
          this.OnregPersonChanging(value);
          this.SendPropertyChanging();
          this._regPerson = value;
          this.SendPropertyChanged("regPerson");
          this.OnregPersonChanged();
        }
      }
    }
    /// <summary>
    /// SQL Server's datetime type starts in the year 1753, so DateTime.MinValue cannot be stored in
    /// this column. Because the property is nullable, null is available for an unset date instead.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_regDate", DbType = "DateTime")]
    public System.Nullable<System.DateTime> regDate
    {
      get
      {
        return this._regDate;
      }
      set
      {
        // Nullable<DateTime> inequality compares HasValue and then ticks only. Two values with
        // equal ticks but a different Kind count as equal, so changing only the Kind raises no
        // events.
        if ((this._regDate != value))
        {
          this.OnregDateChanging(value);
          this.SendPropertyChanging();
          this._regDate = value;
          this.SendPropertyChanged("regDate");
          this.OnregDateChanged();
        }
      }
    }
    /// <summary>
    /// Raised once per actual change, before the field is written. LINQ to SQL's change tracker
    /// subscribes to it when the object is attached to a DataContext, and any other code may
    /// subscribe as well.
    /// </summary>
    public event PropertyChangingEventHandler PropertyChanging;
    /// <summary>
    /// Raised after the field holds the new value and carries the property name, so data-binding
    /// listeners can refresh just that property.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Virtual, so a subclass can override it to add to or suppress the notice. Every setter calls
    /// it, so an override affects all properties at once.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
      // With no subscribers the event field is null and the call is skipped, so setters work
      // without any listener attached.
      if ((this.PropertyChanging != null))
      {
        // Always passes the shared static args, so handlers receive the same object for every
        // property and cannot learn from it which one is changing.
        this.PropertyChanging(this, emptyChangingEventArgs);
      }
    }
    /// <summary>
    /// Takes the name from the calling setter. Unlike the Changing side, it allocates a new
    /// PropertyChangedEventArgs on each call, because the name differs per property.
    /// </summary>
    protected virtual void SendPropertyChanged(String propertyName)
    {
      if ((this.PropertyChanged != null))
      {
        // Fires only after the calling setter has stored the new value, so a handler that reads
        // the property back sees the updated value.
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
