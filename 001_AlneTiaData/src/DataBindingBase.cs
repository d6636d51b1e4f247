/*
 * Binds the public properties of a derived data class to input controls of a Windows Forms or web
 * container, and adds extra input fields at run time for values described only by dynamic data
 * descriptions. InitializeDataBinding must run first for the data class. It finds the controls
 * that name this class, pairs each with its property, sorts them by tab order, applies attribute
 * rules, builds any dynamic controls and caches the result per type in a static collection. Every
 * other public method reads that cache and throws if it is absent. WriteDataIntoContainer copies
 * property and dynamic values into the controls, ReadDataFromContainer copies them back, and Dirty
 * compares the two sides. ValidateInput checks control contents, while ValidateData checks the
 * property values and the stored dynamic data. Required-field marking relies on static settings
 * and static event handlers, so the most recent initialization of any class decides how every
 * caption label is marked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using AlneTia.Common;
using AlneTia.Common.NullableTypes;
using AlneTia.Data.Processing.Interfaces;
using AlneTia.Utils;
using AlneTia.Utils.Strings;

namespace AlneTia.Data
{
	/// <summary>
	/// Abstract base for data classes whose instances are bound to a form. The per-type binding
	/// (the control list, the property list, the dynamic controls and the conditional-required set)
	/// lives in the static classInfos cache, so all instances of one type share one set of
	/// controls. The error lists, the invalid-control list and the dynamic values belong to each
	/// instance. Derived classes take part through the OnValidating and IsRequired overrides.
	/// </summary>
	[Serializable()]
	public abstract class DataBindingBase
	{
		/// <summary>
		/// ErrorProvider for the object is required for binding input controls, which don't use their internal ErrorProvider. <see cref="InitializeDataBinding(object, ErrorProvider, bool, bool, string, bool, bool)">
		/// InitializeDataBinding.</see>
		/// </summary>
		[NonSerialized]
		private ErrorProvider errorProvider = null;
		/// <summary>
		/// The errors that occurs during <see cref="ValidateInput(bool, bool)">ValidateInput.</see> 
		/// </summary>
		private ErrorInfos inputValidationErrors = new ErrorInfos();
		/// <summary>
		/// The errors that occur during <see cref="ValidateData()">ValidateData.</see>
		/// </summary>
		private List<string> dataValidationErrors = new List<string>();
		/// <summary>
		/// The Controls whose <see cref="ValidationResult">ValidationResult</see> is not <see cref="ValidationResult.Ok">Ok</see>
		/// since the last call of <see cref="ValidateInput(bool, bool)">ValidateInput</see>
		/// </summary>
		[XmlIgnore]
		[NonSerialized]
		private List<Control> invalidControls = new List<Control>();
		/// <summary>
		/// The first control whose <see cref="ValidationResult">ValidationResult</see> is not <see cref="ValidationResult.Ok">Ok</see>
		/// since the last call of <see cref="ValidateInput(bool, bool)">ValidateInput</see>
		/// </summary>
		[XmlIgnore]
		[NonSerialized]
		private Control firstInvalidControl = null;		
		/// <summary>
		/// The Controls whose data was found dirty by the last call of <see cref="Dirty">Dirty</see>
		/// </summary>
		[XmlIgnore]
		private FieldInfoCollection dirtyFields = new FieldInfoCollection();

        /// <summary>
        /// Describes all data, which is not included as compile time properties in the class of the allocated data binding objects,
        /// since it configured by the application instead of the technician configuring the project
        /// </summary>
        private DynamicDataList dynamicData = new DynamicDataList();

        /// <summary>
        /// Extended wrappers for every public property of the runtime type, rebuilt on each
        /// InitializeDataBinding call. GetDataControlPropertyInfo searches this array by property
        /// name to pair controls with properties, so it must be filled before the control scan
        /// starts. It is not serialized and is null on an instance that has never been initialized.
        /// </summary>
        [NonSerialized]
        private ExtendedPropertyInfo[] propertyInfos;

        /// <summary>
        /// Cache of current type properties <see cref="ClassInfo">ClassInfos</see> 
        /// </summary>
        private static ClassInfoCollection classInfos = new ClassInfoCollection();
        /// <summary>
        /// Logger for the current class
        /// </summary>
		private static Log logger = new Log(MethodBase.GetCurrentMethod().ReflectedType);
        /// <summary>
        /// A dictionary of class name to containing a list of <see cref="DynamicDataDescription"/> for a specific data class.
        /// </summary>
        private static  Dictionary<string, List<DynamicDataDescription>> dynamicDataDescriptions = new Dictionary<string, List<DynamicDataDescription>>();
        /// <summary>
        /// A dictionary storing for each data class name the <see cref="Control"/> container for the dynamically create controls.
        /// </summary>
        private static Dictionary<string, Control> dynamicDataContainer = new Dictionary<string, Control>();

        /// <summary>
        /// required chars must not be used since the mechanism for adding and removing them doesn't work with multiple classes
        /// </summary>
        private static string RequiredInfoChars = null;
        /// <summary>
        /// Static like RequiredInfoChars, so the last InitializeDataBinding call of any data class
        /// overwrites it. captionLabel_FontChanged reads it to decide whether a caption label whose
        /// bold style was removed gets it back.
        /// </summary>
        private static bool RequiredFieldBold = false;
        /// <summary>
        /// Read by HighlightConditionalRequiredFieldsIfApplicable to decide whether conditionally
        /// required labels get marked or unmarked. It holds the markRequiredFields argument of the
        /// most recent initialization, not a setting of each class.
        /// </summary>
        private static bool MarkRequiredFields = false;
        /// <summary>
        /// Holds the control types that InitializeDataBinding creates for dynamic data. When
        /// dynamic data descriptions are passed, every type in it must be set before
        /// initialization. A single missing type makes initialization throw with a list of the
        /// missing names.
        /// </summary>
        public static DynamicControlTypes DynamicControlTypes;

		/// <summary>
		/// Linear search over the bound, non-dynamic controls of this type, in sorted tab order.
		/// The first control whose DataObjectPropertyName equals propertyName wins. It throws
		/// AOException when no control matches. It expects the cached class info to exist, so it
		/// belongs after InitializeDataBinding.
		/// </summary>
		protected IDataControl GetInputControlForProperty(string propertyName)
		{
			ClassInfo classInfo = classInfos.GetClassInfo(GetType());
			for (int i = 0;i < classInfo.DataControls.Count;i++)
			{
				IDataControl dataControl = classInfo.DataControls[i];
				if (dataControl.DataObjectPropertyName == propertyName)
				{
					return dataControl;
				}
			}
			throw new AOException("No control for Property '"+propertyName+"' not found");
		}

		#region Public Instance Properties

		/// <summary>
		/// The collection is replaced by a new one on every public ValidateInput call. A reference
		/// taken before a validation keeps the old errors, so read this after validating.
		/// </summary>
		[XmlIgnore]
		public ErrorInfos InputValidationErrors
		{
			get
			{
				return inputValidationErrors;
			}
		}

		/// <summary>
		/// ValidateData(bool) replaces this list on each call, and it holds both the attribute and
		/// rule messages and the messages added by OnValidating.
		/// </summary>
		[XmlIgnore]
		public List<string> DataValidationErrors
		{
			get
			{
				return dataValidationErrors;
			}
		}

		#region IDirtyCheckable Members

		/// <summary>
		/// Recomputes the dirty state on every read and refills DirtyFields as a side effect.
		/// Property values are compared with control values for each static and dynamic control,
		/// and the result is true if at least one field differs. A control that implements
		/// IDataControlDirtyCheckable decides for itself. Every other control goes through the
		/// string, value-type and null comparisons below.
		/// </summary>
		[XmlIgnore]
		public bool Dirty
		{
			get
			{
				// Cleared first so DirtyFields reflects only the current read. Two reads in a row
				// each rebuild the list from scratch.
				dirtyFields.Clear();
				ClassInfo classInfo = classInfos.GetClassInfo(GetType());
                // A null class info means InitializeDataBinding never ran for this runtime type,
                // and without it there are no controls to compare.
                if (classInfo == null)
                {
                    throw new AOException("Vor dem Aufruf dieser Methode muss einmalig InitializeDataBinding aufgerufen werden");
                }
				bool isDirty = false;

				// get all data controls in one collection to avoid code duplication
                List<IDataControl> allDataControls = classInfo.GetAllDataControls();
				// DataPropertyInfos is indexed with the same i as the combined list. The
				// non-dynamic controls in GetAllDataControls must therefore sit at the positions
				// their properties have in DataPropertyInfos, which holds when they come before
				// the dynamic controls and in the same order.
				for (int i = 0;i < allDataControls.Count;i++)
				{
                    // Is the comparison case sensitive?
                    bool caseInsensitiveDirtyCompare = true;
                    // The flag starts as true and takes the value of the control's
                    // CaseSensitiveDirtyCompare when the control offers one. Below, true selects
                    // an exact string comparison and false selects String.Compare with ignoreCase
                    // set.
                    IDataControlCaseSensitiveCompare caseSensitiveCompareDataControl = allDataControls[i] as IDataControlCaseSensitiveCompare;
                    if (caseSensitiveCompareDataControl != null)
                    {
                        caseInsensitiveDirtyCompare = caseSensitiveCompareDataControl.CaseSensitiveDirtyCompare;
                    }


                    string name = null;
					object dataObjectValue = null;
                    // A static control's current value comes from its paired property through
                    // reflection, and the property name is used as the field name in DirtyFields.
                    if (!allDataControls[i].IsDynamic)
                    {
                        ExtendedPropertyInfo extendedPropertyInfo = classInfo.DataPropertyInfos[i];
                        dataObjectValue = extendedPropertyInfo.PropertyInfo.GetValue(this, null);
                        name = extendedPropertyInfo.PropertyInfo.Name;
                    }
                    else
                    {
                        // A dynamic control's value comes from the instance's dynamic data list,
                        // matched on the first ID. With no stored entry the value stays null, and
                        // the description's caption serves as the field name.
                        DynamicData dynamicData = FindDynamicData(allDataControls[i]);
                        if (dynamicData != null)
                        {
                            dataObjectValue = dynamicData.Value;
                        }
                        DynamicDataDescription dynamicDataDescription = FindDynamicDataDescription(allDataControls[i]);

                        // No CheckBox will return null if unchecked (reason: its thee state CheckBox, so the dynamic data must store a value).
                        if (dynamicDataDescription.ValueTypeName == "Boolean" && dataObjectValue == null)
                        {
                            dataObjectValue = false;
                        }
                        name = dynamicDataDescription.Caption;
                    }

					// A control that implements its own dirty check gets the data value and
					// reports the result directly, which skips all the generic comparisons below.
					IDataControlDirtyCheckable dataControlCheckable = allDataControls[i] as IDataControlDirtyCheckable;
					
					if (dataControlCheckable != null)
					{
						bool dirty = dataControlCheckable.IsDirty(dataObjectValue);
						
						if (dirty)
						{
							isDirty = true;
						}

						if (dirty)
						{
							dirtyFields.Add(new FieldInfo(name, allDataControls[i], this));
						}
					}
					else
					{
						// The raw control value is the other side of the comparison. A nullable
						// wrapper without a value is reduced to null below, so it compares like an
						// empty field.
						object controlValue = allDataControls[i].Value;

						// For example, an empty NullableInt32 coming from a cleared number box
						// becomes null here. It then falls through to the null-versus-text test at
						// the end instead of being compared as text.
						if (controlValue is INullableValue)
						{
							if (!((INullableValue)controlValue).HasValue)
							{
								controlValue = null;
							}
						}

						// Both sides are strings. The flag picks an exact comparison or a
						// case-insensitive one: with the flag false, "Smith" against "SMITH" is
						// not dirty, and with the flag true it is.
						if (dataObjectValue is string && controlValue is string)
						{
							// Despite its name, true here means the plain != comparison, which
							// respects case.
							if (caseInsensitiveDirtyCompare)
							{
								if ((string)dataObjectValue != (string)controlValue)
								{
									isDirty = true;
									dirtyFields.Add(new FieldInfo(name, allDataControls[i], this));
								}
							}
							else
							{
								if (String.Compare((string)dataObjectValue, (string)controlValue, true) != 0)
								{
									isDirty = true;
									dirtyFields.Add(new FieldInfo(name, allDataControls[i], this));
								}
							}
						}
						else if (dataObjectValue is ValueType)
						{
							// A value-type property is compared through its ToString text only
							// when the control shows a non-empty value. For example, int 5 against
							// control value "5" gives equal texts and no dirty flag.
							if (controlValue != null && controlValue.ToString() != null && controlValue.ToString().Length != 0)
							{
								if (caseInsensitiveDirtyCompare)
								{
									if (dataObjectValue.ToString() != controlValue.ToString())
									{
										isDirty = true;
										dirtyFields.Add(new FieldInfo(name, allDataControls[i], this));
									}
								}
								else
								{
									if (String.Compare(dataObjectValue.ToString(), controlValue.ToString()) != 0)
									{
										isDirty = true;
										dirtyFields.Add(new FieldInfo(name, allDataControls[i], this));
									}
								}
							}
							else
							{
								// The control is empty. This counts as a change only when the
								// property is a nullable wrapper that still holds a value: a
								// NullableInt32 holding 3 against an empty box is dirty, while a
								// plain int 0 against an empty box is not.
								if (dataObjectValue is INullableValue)
								{
									if (((INullableValue)dataObjectValue).HasValue)
									{
										isDirty = true;
										dirtyFields.Add(new FieldInfo(name, allDataControls[i], this));
									}
								}
							}


						}
						else if ((dataObjectValue == null && controlValue != null && controlValue.ToString() != "")
							|| (controlValue == null && dataObjectValue != null && dataObjectValue.ToString() != ""))
						{
							// Reached when exactly one side is null and the other has non-empty
							// text. Data null with control "" is therefore not dirty, while data
							// null with control "abc" is.
							isDirty = true;
							dirtyFields.Add(new FieldInfo(name, allDataControls[i], this));
						}
					}
				}

				// True if any field was found different. DirtyFields lists each such field once,
				// in the order of the combined control list.
				return isDirty;
			}
		}

		/// <summary>
		/// Refilled by the private ValidateInput. The setter replaces the list object, and the next
		/// validation clears and fills whatever list is set here.
		/// </summary>
		[XmlIgnore]
		public List<Control> InvalidControls
		{
			get { return invalidControls; }
			set { invalidControls = value; }
		}

		/// <summary>
		/// Set only when ValidateInput is asked to focus the first invalid input and the result is
		/// not OK. In every other case it is null after a validation.
		/// </summary>
		[XmlIgnore]
		public Control FirstInvalidControl
		{
			get { return firstInvalidControl; }
		}

		/// <summary>
		/// Filled as a side effect of reading Dirty, so it is stale or empty until Dirty has been
		/// read.
		/// </summary>
		[XmlIgnore]
		public FieldInfoCollection DirtyFields
		{
			get
			{
				return dirtyFields;
			}
		}

		#endregion

        /// <summary>
        /// store dynamic strongly typed data in an untyped and loose bound not compiletime configurable collection
        /// </summary>
        [Import("DynamicDataList",UseContext=true)]
        public DynamicDataList DynamicData
        {
            get
            {
                return dynamicData;
            }
            set
            {
                dynamicData = value;
            }
        }

        /// <summary>
        /// The dynamic data which is <b>currently defined</b>, i.e. the entries of <see cref="DynamicData"/> whose first ID
        /// matches the first ID of a dynamic data description registered for this data class.
        /// </summary>
        [XmlIgnore()]
        public ReadOnlyCollection<DynamicData> CurrentlyDefinedDynamicData
        {
            get
            {
                // A new list is built on every read. For each registered description with at least
                // one ID, it picks the first stored entry whose first ID equals that description's
                // first ID. There is at most one entry per description, and they come in
                // description order. Entries whose first ID matches no description are left out.
                List<DynamicData> currentlyDefinedDynamicData = new List<DynamicData>();
                string dataClassName = GetType().Name;
                // return the data in the loose bound container
                if (DataBindingBase.dynamicDataDescriptions.ContainsKey(dataClassName))
                {
                    List<DynamicDataDescription> dynamicDataDescriptionList = DataBindingBase.dynamicDataDescriptions[dataClassName];
                    if (dynamicDataDescriptionList != null)
                    {
                        foreach (DynamicDataDescription dynamicDataDescription in dynamicDataDescriptionList)
                        {
                            // A description without IDs cannot be matched and is skipped.
                            if (dynamicDataDescription.Ids.Count > 0)
                            {
                                int idOfInterest = dynamicDataDescription.Ids[0].Id;
                                for (int k = 0; k < dynamicData.Count; k++)
                                {
                                    if (dynamicData[k].Ids.Count > 0 && dynamicData[k].Ids[0] == idOfInterest)
                                    {
                                        currentlyDefinedDynamicData.Add(dynamicData[k]);
                                        // Stops after the first match, so if two stored entries
                                        // share a first ID only the earlier one is returned. For
                                        // example, descriptions with first IDs 4 and 9 and stored
                                        // entries [9, 4, 4] yield the entries at positions 1 and
                                        // 0, in that order.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    //else there are no dynamic data
                }
                return currentlyDefinedDynamicData.AsReadOnly();
            }
        }

        /// <summary>
        /// Returns the required-field suffix from the most recent InitializeDataBinding call of any
        /// class, or null if marking was set up without characters.
        /// </summary>
        public string RequiredSuffix
        {
            get
            {
                return RequiredInfoChars;
            }
        }
        #endregion

        #region Public Instance Methods

        /// <summary>
        /// This method exists to offer a simple API for scenarios, which require no dynamic data and no handling of the
        /// required chars caused by different objects
        /// </summary>
		public void InitializeDataBinding(object container, ErrorProvider errorProvider, 
			bool includeAttributes,
			bool markRequiredFields, string requiredChars, bool requiredFieldBold, bool autoSetValueType)
		{
			// Passes null descriptions and a null dynamic container with zero layout values. The
			// dynamic-control section of the full overload is then skipped, and this class's
			// entries in both static dictionaries are set to null.
			InitializeDataBinding(container, errorProvider,
			                      includeAttributes,
			                      markRequiredFields, requiredChars, requiredFieldBold, autoSetValueType,
			                      null, null, 0, 0, 0, 0, 0, false,false);
        }

		/// <summary>
		/// Builds the binding for this runtime type in a fixed order. It stores the static
		/// settings, collects and pairs controls, sorts them by tab order, optionally sets value
		/// types from property types, applies attributes and checks type agreement. It then creates
		/// or adopts dynamic controls, throws if any errors were gathered, records
		/// conditional-required properties, applies the first highlighting and caches the class
		/// info. Most problems are gathered in errorList and reported together in one exception,
		/// while a few conditions throw at once.
		/// </summary>
		public void InitializeDataBinding(object container, ErrorProvider errorProvider, bool includeAttributes,
          bool markRequiredFields, string requiredChars, bool requiredFieldBold, bool autoSetValueType,
          List<DynamicDataDescription> dynamicDataDescriptions, Control dynamicDataContainer,int dynamicControlYMargin,
          int dynamicControlStartX, int dynamicControlStartY, int dynamicControlLabelWidth, int dynamicControlWidth,
          bool dynamicControlAutoCheckValidity, bool dynamicControlAutoValidate)
		{
			// Only Windows Forms or web controls are accepted. Null or any other object goes to
			// the final else, which throws ArgumentNullException.
			if (container != null && (container is System.Windows.Forms.Control || container is System.Web.UI.Control))
			{
                string dataClassName = GetType().Name;

                // these are more global, but are there to avoid passing the references to the event handler,
                // perhaps this does not work in a multithreaded environment
                RequiredInfoChars = requiredChars;
                // These three statics, like RequiredInfoChars above, are shared by every data
                // class and instance. The last initialization wins, and the static label event
                // handlers read them.
                RequiredFieldBold = requiredFieldBold;
                MarkRequiredFields = markRequiredFields;

				// Kept only so the private ValidateInput can clear this provider's error for
				// controls that validate as Ok.
				this.errorProvider = errorProvider;
				// Both dictionaries are keyed by the simple type name, so data classes that share
				// a Name share one entry. The entry is always overwritten, with null when no
				// dynamic data is used.
				DataBindingBase.dynamicDataDescriptions[dataClassName] = dynamicDataDescriptions;
				DataBindingBase.dynamicDataContainer[dataClassName] = dynamicDataContainer;

				// The cached class info is reused when present and otherwise created. Its lists
				// are replaced or cleared below, so a second initialization rebinds from scratch.
				ClassInfo classInfo = classInfos.GetClassInfo(GetType());
				if (classInfo == null)
				{
					classInfo = new ClassInfo();
				}

				Type firstClass = GetType();
				
				classInfo.ClassName = firstClass.Name;
				// Every public property of the runtime type is wrapped here before the control
				// scan, because GetDataControlPropertyInfo looks properties up in this array.
				PropertyInfo[] propertyInfos2 = firstClass.GetProperties();
				this.propertyInfos = new ExtendedPropertyInfo[propertyInfos2.Length];
				for (int i = 0; i < propertyInfos2.Length; i++)
				{
					this.propertyInfos[i] = new ExtendedPropertyInfo(propertyInfos2[i]);
				}
				
				// The control and property lists are new, parallel lists: index i of DataControls
				// always belongs with index i of DataPropertyInfos, and the sort and every later
				// loop depend on that.
				classInfo.ControlContainer = container;
				classInfo.DataControls = new List<IDataControl>();
				classInfo.DataPropertyInfos = new List<ExtendedPropertyInfo>();
				classInfo.DynamicDataControls.Clear();
				List<string> errorList = new List<string>();
				// Chooses the Windows Forms or the web overload of the recursive control scan,
				// based on the container's type.
				if (container is Control)
				{
					GetDataControls(container as Control, errorList, classInfo);
				}
				else
				{
					GetDataControls(container as System.Web.UI.Control, errorList, classInfo);
				}

				//sort the the collections for the validation in the correct order
                List<List<Control>> controlParents = new List<List<Control>>(classInfo.DataControls.Count);
				// Each bound control's parent chain is gathered once before sorting, so the
				// pairwise comparison below does not rebuild the chains.
				for (int i = 0; i < classInfo.DataControls.Count; i++)
				{
                    controlParents.Add(AlneTia.Utils.Utils.GetControlParentList((Control)classInfo.DataControls[i]));
				}

				// A pairwise exchange sort on tab order that fixes the order in which controls are
				// validated and focused. The chains of two controls are compared level by level
				// from index 0.
				for (int i = 0; i < classInfo.DataControls.Count; i++)
				{
					for (int k = i + 1; k < classInfo.DataControls.Count; k++)
					{
						List<Control> controlParents1 = controlParents[i];
						List<Control> controlParents2 = controlParents[k];

						int l = Math.Min(controlParents1.Count, controlParents2.Count);
						for (int m = 0; m < l; m++)
						{
							// The pair is exchanged at the first level where the earlier control's
							// chain entry has the larger TabIndex. For example, chain TabIndex
							// values [0, 2, 1] against [0, 1, 0] match at level 0, and level 1 (2
							// > 1) triggers the swap.
							if (controlParents1[m].TabIndex > controlParents2[m].TabIndex)
							{
								// Control and property are exchanged together so the parallel
								// lists stay paired.
								IDataControl dataControl = classInfo.DataControls[i];
								classInfo.DataControls[i] = classInfo.DataControls[k];
								classInfo.DataControls[k] = dataControl;
								
								ExtendedPropertyInfo extendedPropertyInfo = classInfo.DataPropertyInfos[i];
								classInfo.DataPropertyInfos[i] = classInfo.DataPropertyInfos[k];
								classInfo.DataPropertyInfos[k] = extendedPropertyInfo;
								
								break;
							}
						}
					}
				}

                ValueTypeEnum determinedDataTypeEnum;

				// When requested, each control's ValueType is derived from its property type. A
				// plain type and its nullable wrapper map to the same value, for example int and
				// NullableInt32 both give Integer. Property types not listed keep whatever
				// ValueType the control already had.
				if (autoSetValueType)
				{
					for (int i = 0; i < classInfo.DataControls.Count; i++)
					{
						ExtendedPropertyInfo extendedPropertyInfo = classInfo.DataPropertyInfos[i];
                        IDataControl iDataControl = classInfo.DataControls[i];

						if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(bool) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableBoolean))
						{
                            determinedDataTypeEnum = ValueTypeEnum.Boolean;
                            iDataControl.ValueType = determinedDataTypeEnum;
						}
						else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(byte) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableByte))
						{
                            determinedDataTypeEnum = ValueTypeEnum.Byte;
                            iDataControl.ValueType = determinedDataTypeEnum;
						}
						else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(int) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableInt32))
						{
                            determinedDataTypeEnum = ValueTypeEnum.Integer;
                            iDataControl.ValueType = determinedDataTypeEnum;
						}
						else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(long) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableInt64))
						{
                            determinedDataTypeEnum = ValueTypeEnum.Long;
                            iDataControl.ValueType = determinedDataTypeEnum;
						}
						else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(float) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableSingle))
						{
                            determinedDataTypeEnum = ValueTypeEnum.Float;
                            iDataControl.ValueType = determinedDataTypeEnum;
						}
						else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(double) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableDouble))
						{
                            determinedDataTypeEnum = ValueTypeEnum.Double;
                            iDataControl.ValueType = determinedDataTypeEnum;
						}
						else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(decimal) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableDecimal))
						{
                            determinedDataTypeEnum = ValueTypeEnum.Decimal;
                            iDataControl.ValueType = determinedDataTypeEnum;
						}
						else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(DateTime) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableDateTime))
						{
                            determinedDataTypeEnum = ValueTypeEnum.DateTime;
                            iDataControl.ValueType = determinedDataTypeEnum;
						}
						else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(string))
						{
                            determinedDataTypeEnum = ValueTypeEnum.String;
                            iDataControl.ValueType = determinedDataTypeEnum;
						}
					}
				}

				// Copies attribute rules from each bound property onto its control and wires the
				// shared error provider into it. Without this flag the controls keep their own
				// settings, although the type check below still runs.
				if (includeAttributes)
				{
					for (int i = 0; i < classInfo.DataControls.Count; i++)
					{
						Control dataControll = (Control)classInfo.DataControls[i];
						IDataControl idataControl = classInfo.DataControls[i];
						ExtendedPropertyInfo extendedPropertyInfo = classInfo.DataPropertyInfos[i];

						// The same error provider is handed to every bound control, so their
						// messages appear on one provider.
						idataControl.ErrorProvider = errorProvider;

						// A property without a setter disables its control, because
						// ReadDataFromContainer could not write the value back.
						if (!extendedPropertyInfo.PropertyInfo.CanWrite)
						{
							dataControll.Enabled = false;
						}

						bool hasRequiredAttribute = false;

						// Controls bound to strings or to types that implement INullableValue may
						// be left empty. Every other value type, for example a plain int, makes
						// the control non-nullable.
						if (extendedPropertyInfo.PropertyInfo.PropertyType.GetInterface("INullableValue") != null)
						{
							idataControl.Nullable = true;
						}
						else
						{
							if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(string))
							{
								idataControl.Nullable = true;
							}
							else
							{
								idataControl.Nullable = false;
							}
						}

						System.Reflection.PropertyAttributes propertyAttributes = extendedPropertyInfo.PropertyInfo.Attributes;

						Object[] attributes = extendedPropertyInfo.PropertyInfo.GetCustomAttributes(false);

						// Minimum, Maximum, MaximumLength and the regular expression are copied as
						// they are onto the control, and Required is only noted here. If an
						// attribute appears more than once, the last one read wins.
						for (int k = 0; k < attributes.Length; k++)
						{
							if (attributes[k] is RequiredAttribute)
							{
								hasRequiredAttribute = true;
							}
							else if (attributes[k] is MinimumAttribute)
							{
								MinimumAttribute minimumAttribute = attributes[k] as MinimumAttribute;
								idataControl.Minimum = minimumAttribute.Minimum;
							}
							else if (attributes[k] is MaximumAttribute)
							{
								MaximumAttribute maximumAttribute = attributes[k] as MaximumAttribute;
								idataControl.Maximum = maximumAttribute.Maximum;
							}
							else if (attributes[k] is MaximumLengthAttribute)
							{
								MaximumLengthAttribute maximumLengthAttribute = attributes[k] as MaximumLengthAttribute;
								idataControl.MaximumLength = maximumLengthAttribute.MaximumLength;
							}
							else if (attributes[k] is ValidationRegularExpressionAttribute)
							{
								ValidationRegularExpressionAttribute validationRegularExpressionAttribute = attributes[k] as ValidationRegularExpressionAttribute;
								idataControl.InputValidationRegularExpression = validationRegularExpressionAttribute.Pattern;
							}
						}


						// A Required property makes the control demand input and, when marking is
						// on, gets its caption label suffixed and/or bolded through SetRequired.
						if (hasRequiredAttribute)
						{
							idataControl.InputRequired = true;

							if (markRequiredFields)
							{
								SetRequired((IDataControl)idataControl, requiredChars, requiredFieldBold, true);
							}
						}
					}
				}

				// Checks every pair, whatever autoSetValueType was, that the control's ValueType
				// agrees with the property type. A mismatch is gathered as an error rather than
				// thrown. Property types outside the listed set are not checked at all.
				for (int i = 0; i < classInfo.DataControls.Count; i++)
				{
					ExtendedPropertyInfo extendedPropertyInfo = classInfo.DataPropertyInfos[i];
                    IDataControl dataControl = classInfo.DataControls[i];

                    bool badValueType = false;
					// check, whether the value type of the object property and the data controller match

					if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(bool) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableBoolean))
					{
						if (classInfo.DataControls[i].ValueType != ValueTypeEnum.Boolean)
						{
                            badValueType = true;
						}
					}
					else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(byte) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableByte))
					{
                        if (classInfo.DataControls[i].ValueType != ValueTypeEnum.Byte)
						{
							badValueType = true;
						}
					}
                    else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(int) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableInt32))
					{
                        if (classInfo.DataControls[i].ValueType != ValueTypeEnum.Integer)
						{
							badValueType = true;
						}
					}
                    else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(long) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableInt64))
					{
                        if (classInfo.DataControls[i].ValueType != ValueTypeEnum.Long)
						{
							badValueType = true;
						}
					}
                    else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(float) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableSingle))
					{
                        if (classInfo.DataControls[i].ValueType != ValueTypeEnum.Float)
						{
							badValueType = true;
						}
					}
                    else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(double) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableDouble))
					{
                        if (classInfo.DataControls[i].ValueType != ValueTypeEnum.Double)
						{
							badValueType = true;
						}
					}
                    else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(decimal) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableDecimal))
					{
                        if (classInfo.DataControls[i].ValueType != ValueTypeEnum.Decimal)
						{
							badValueType = true;
						}
					}
                    else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(DateTime) || extendedPropertyInfo.PropertyInfo.PropertyType == typeof(NullableDateTime))
					{
                        if (classInfo.DataControls[i].ValueType != ValueTypeEnum.DateTime)
						{
							badValueType = true;
						}
					}
                    else if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(string))
					{
                        if (classInfo.DataControls[i].ValueType != ValueTypeEnum.String)
						{
							badValueType = true;
						}
					}

					// The message names the control's BaseType, the control and the property with
					// its type, so the agreement problem can be found in the designer.
					if(badValueType)
					{
						errorList.Add("Der Basistyp '" + dataControl.BaseType.Name + "' des Steuerelements '" + ((Control)classInfo.DataControls[i]).Name + "' passt nicht zum Datentyp der mit dem Steuerelement verknüpften Eigenschaft '" + extendedPropertyInfo.PropertyInfo.Name + "' (" + extendedPropertyInfo.PropertyInfo.PropertyType.Name+"')");
					}
				}

                bool mustCreateDynamicControls = false;

                // Dynamic data needs all control types configured up front, IDs that are unique
                // across the class, and a container to place the created controls in.
                if (dynamicDataDescriptions != null)
                {
                    // if any dynamic data should be added to the form, there must be Types to create the labels and controls
                    string missingDynamicDataCompileTimeConfigurationProperties = null;

                    // Builds a comma-separated list of every unset type. Appending to a null
                    // string in C# starts from empty, so if only LabelType and ComboBoxType are
                    // missing the list reads "LabelType is not defined, ComboBoxType is not
                    // defined".
                    if (DynamicControlTypes.LabelType == null)
                    {
                        missingDynamicDataCompileTimeConfigurationProperties += "LabelType is not defined";
                    }
                    if (DynamicControlTypes.TextBoxType == null)
                    {
                        if (missingDynamicDataCompileTimeConfigurationProperties != null)
                        {
                            missingDynamicDataCompileTimeConfigurationProperties += ", ";
                        }
                        missingDynamicDataCompileTimeConfigurationProperties += "TextBoxType is not defined";
                    }
                    if (DynamicControlTypes.NumberTextBoxType == null)
                    {
                        if (missingDynamicDataCompileTimeConfigurationProperties != null)
                        {
                            missingDynamicDataCompileTimeConfigurationProperties += ", ";
                        }
                        missingDynamicDataCompileTimeConfigurationProperties += "NumberTextBoxType is not defined";
                    }
                    if (DynamicControlTypes.DateTextBoxType == null)
                    {
                        if (missingDynamicDataCompileTimeConfigurationProperties != null)
                        {
                            missingDynamicDataCompileTimeConfigurationProperties += ", ";
                        }
                        missingDynamicDataCompileTimeConfigurationProperties += "DateTextBoxType is not defined";
                    }
                    if (DynamicControlTypes.DateTimeTextBoxType == null)
                    {
                        if (missingDynamicDataCompileTimeConfigurationProperties != null)
                        {
                            missingDynamicDataCompileTimeConfigurationProperties += ", ";
                        }
                        missingDynamicDataCompileTimeConfigurationProperties += "DateTimeTextBoxType is not defined";
                    }
                    if (DynamicControlTypes.TimeTextBoxType == null)
                    {
                        if (missingDynamicDataCompileTimeConfigurationProperties != null)
                        {
                            missingDynamicDataCompileTimeConfigurationProperties += ", ";
                        }
                        missingDynamicDataCompileTimeConfigurationProperties += "TimeTextBoxType is not defined";
                    }
                    if (DynamicControlTypes.ComboBoxType == null)
                    {
                        if (missingDynamicDataCompileTimeConfigurationProperties != null)
                        {
                            missingDynamicDataCompileTimeConfigurationProperties += ", ";
                        }
                        missingDynamicDataCompileTimeConfigurationProperties += "ComboBoxType is not defined";
                    }
                    if (DynamicControlTypes.CheckBoxType == null)
                    {
                        if (missingDynamicDataCompileTimeConfigurationProperties != null)
                        {
                            missingDynamicDataCompileTimeConfigurationProperties += ", ";
                        }
                        missingDynamicDataCompileTimeConfigurationProperties += "CheckBoxType is not defined";
                    }

                    // Missing control types throw at once instead of joining errorList, because
                    // the creation loop below would call Activator.CreateInstance with those
                    // types.
                    if (missingDynamicDataCompileTimeConfigurationProperties != null)
                    {
                        throw new Exception("Some types in DataBindingBase.DynamicControlTypes are not defined correctly: " + missingDynamicDataCompileTimeConfigurationProperties + ". This types must be defined before calling InitializeDataBinding since AlneTia.Data does not know, which controls to take for different data types");
                    }

                    // Every ID of every description is collected. An ID seen earlier is reported
                    // once for each repeat and is not added again. For example, descriptions with
                    // IDs [1, 2] and [2] yield one error for ID 2.
                    List<int> ids = new List<int>();

                    // make sure that all IDs are unique for the current data class
                    foreach (DynamicDataDescription dynamicDataDescription in dynamicDataDescriptions)
                    {
                        for (int k = 0; k < dynamicDataDescription.Ids.Count; k++)
                        {
                            bool use = true;
                            for (int l = 0; l < ids.Count; l++)
                            {
                                // The comparison runs across descriptions as well as within one,
                                // because lookups elsewhere match dynamic data by ID.
                                if (dynamicDataDescription.Ids[k].Id == ids[l])
                                {
                                    errorList.Add("The ID '" + ids[l] + "' is assigned more than once to a dynamic data definition");
                                    use = false;
                                    break;
                                }
                            }
                            if (use)
                            {
                                ids.Add(dynamicDataDescription.Ids[k].Id);
                            }
                        }
                    }

                    // Controls are stacked vertically from dynamicControlStartY. Each created
                    // label and control share one Top value, and every description advances the
                    // position.
                    int currentYPosition = dynamicControlStartY;

                    foreach (DynamicDataDescription dynamicDataDescription in dynamicDataDescriptions)
                    {
                        int currentYOffset = 0;
                        // A description without IDs cannot be bound to stored data, so it produces
                        // an error and no control.
                        if (dynamicDataDescription.Ids != null && dynamicDataDescription.Ids.Count > 0)
                        {
                            object dynamicControl = null;

                            // if not defined at compile time (dynamicDataDescription.BoundControl != null), create the field label and the control
                            if (dynamicDataDescription.BoundControl != null)
                            {
                                // A description that already names a bound control reuses it as it
                                // is, with no label created and no position changed. Its
                                // validation rules and dynamic settings are still applied below.
                                dynamicControl = dynamicDataDescription.BoundControl;
                            }
                            else
                            {
                            // Each row starts at dynamicControlStartX. The label is placed first,
                            // and the input control follows to its right.
                            int currentXPosition = dynamicControlStartX;

                            // The label is created from the configured type and given the caption
                            // as its value. It is used through both IDataControl and Control, so
                            // the configured label type must implement both.
                            object dynamicLabel = Activator.CreateInstance(DynamicControlTypes.LabelType);
                                (dynamicLabel as IDataControl).Value = dynamicDataDescription.Caption;
                                (dynamicLabel as Control).Left = currentXPosition;
                                (dynamicLabel as Control).Top = currentYPosition;
                                (dynamicLabel as Control).Width = dynamicControlLabelWidth;

                                dynamicDataContainer.Controls.Add(dynamicLabel as Control);
                                // The label's height is the row's starting height. It is raised
                                // below to the control's height when the control is taller.
                                currentYOffset = (dynamicLabel as Control).Height;

                                // The input control starts 5 pixels after the label. For example,
                                // StartX 10 with label width 120 puts the control at 135.
                                currentXPosition += (dynamicLabel as Control).Width + 5;

                            // More than one ID turns the description into a choice list. A combo
                            // box shows each IdDefinition's Text and yields its Id, and the
                            // description's ValueTypeName is overwritten with "Int32" so the later
                            // mapping and conversions treat the value as an integer.
                            if (dynamicDataDescription.Ids.Count > 1)
                            {
                                dynamicControl = Activator.CreateInstance(DynamicControlTypes.ComboBoxType);

                                (dynamicControl as IListControl).DisplayMember = "Text";
                                (dynamicControl as IListControl).ValueMember = "Id";
                                // the underlying .Net ".SelectedValue" property will convert the int Id to the required type
                                dynamicDataDescription.ValueTypeName = "Int32";

                                // The IdDefinition objects themselves become the items, so
                                // DisplayMember and ValueMember resolve against their Text and Id.
                                foreach (IdDefinition id in dynamicDataDescription.Ids)
                                {
                                    (dynamicControl as IListControl).Items.Add(id);
                                }
                            }
                            else
                            {
                                // With a single ID the control type follows ValueTypeName. All
                                // numeric names share the number text box, and "Date", "DateTime"
                                // and "Time" each get their own configured type.
                                switch (dynamicDataDescription.ValueTypeName)
                                {
                                    case "Byte":
                                            dynamicControl = Activator.CreateInstance(DynamicControlTypes.NumberTextBoxType);
                                            break;

                                        case "Int16":
                                            dynamicControl = Activator.CreateInstance(DynamicControlTypes.NumberTextBoxType);
                                            break;

                                        case "Int32":
                                            dynamicControl = Activator.CreateInstance(DynamicControlTypes.NumberTextBoxType);
                                            break;

                                        case "Int64":
                                            dynamicControl = Activator.CreateInstance(DynamicControlTypes.NumberTextBoxType);
                                            break;

                                        case "Single":
                                            dynamicControl = Activator.CreateInstance(DynamicControlTypes.NumberTextBoxType);
                                            break;

                                        case "Double":
                                            dynamicControl = Activator.CreateInstance(DynamicControlTypes.NumberTextBoxType);
                                            break;

                                        case "Decimal":
                                            dynamicControl = Activator.CreateInstance(DynamicControlTypes.NumberTextBoxType);
                                            break;

                                        case "String":
                                            dynamicControl = Activator.CreateInstance(DynamicControlTypes.TextBoxType);
                                            break;

                                        case "Date":
                                            dynamicControl = Activator.CreateInstance(DynamicControlTypes.DateTextBoxType);
                                            break;

                                        case "DateTime":
                                            dynamicControl = Activator.CreateInstance(DynamicControlTypes.DateTimeTextBoxType);
                                            break;

                                        case "Time":
                                            dynamicControl = Activator.CreateInstance(DynamicControlTypes.TimeTextBoxType);
                                            break;

                                        case "Boolean":
                                            // Even for the CheckBoxes the value type "Boolean" must be used since it is the data model type and not related to the data type
                                            // only ValueType distinguishes it
                                            dynamicControl = Activator.CreateInstance(DynamicControlTypes.CheckBoxType);
                                            break;

                                    // An unknown ValueTypeName leaves dynamicControl null. Nothing
                                    // is added to the container, and the null check below records
                                    // a second error.
                                    default:
                                        errorList.Add("Unsupported ValueTypeName '" + dynamicDataDescription.ValueTypeName + "'");
                                        break;
                                }
                            }

                            // add the label and all reference from the control to the label
                                if (dynamicControl != null)
                                {
                                    (dynamicControl as IDataControl).CaptionLabel = (Control)dynamicLabel;
                                    (dynamicControl as Control).Left = currentXPosition;
                                    (dynamicControl as Control).Top = currentYPosition;
                                    (dynamicControl as Control).Width = dynamicControlWidth;

                                    // The created control gets the label as its CaptionLabel, so
                                    // GetNameForMessage and SetRequired can work on that label,
                                    // and it joins the dynamic data container.
                                    dynamicDataContainer.Controls.Add(dynamicControl as Control);
                                }
                                else
                                {
                                    // Reported when no control type was chosen, in addition to the
                                    // unsupported-type error.
                                    errorList.Add("dynamicControl is null");
                                }
                                // Storing the control on the description lets later validation
                                // show errors on it and lets a repeated initialization reuse it
                                // instead of creating a second one.
                                dynamicDataDescription.BoundControl = dynamicControl as IDataControl;
                            }

                            // From here on created and adopted controls are treated alike: rules
                            // are applied, the control is marked as dynamic and linked to its
                            // description, and it joins the class's dynamic control list.
                            if (dynamicControl != null)
                            {
                                // register validation rules
                                bool required = false;
                                object minimum = null;
                                object maximum = null;
                                object maximumLength = null;
                                string regularExpression = null;

                                // The rule values overwrite locals, so if a kind appears twice the
                                // last rule wins. Kinds that do not appear leave null or false,
                                // and the control's earlier settings are cleared by the
                                // assignments below.
                                foreach (ValidationRule validationRule in dynamicDataDescription.ValidationRules)
                                {
                                    switch (validationRule.Kind)
                                    {
                                        case ValidationRuleKind.Required:
                                            // A Required rule without a value means required. A
                                            // value must parse as a boolean, so "true" or "False"
                                            // work, while "yes" leaves required false and adds an
                                            // initialization error.
                                            if (validationRule.Value == null)
                                            {
                                                required = true;
                                            }
                                            else
                                            {
                                                // TryParse sets required to false when it fails, so
                                                // an unparsable value never makes the field
                                                // required.
                                                if (!Boolean.TryParse(validationRule.Value.ToString(), out required))
                                                {
                                                    errorList.Add("Cannot convert the value '" + validationRule.Value + "' for Required validation rule to boolean");
                                                }
                                            }
                                            break;

                                        case ValidationRuleKind.Minimum:
                                            minimum = validationRule.Value;
                                            break;

                                        case ValidationRuleKind.Maximum:
                                            maximum = validationRule.Value;
                                            break;

                                        case ValidationRuleKind.MaximumLength:
                                            maximumLength = validationRule.Value;
                                            break;

                                        case ValidationRuleKind.RegularExpression:
                                            if (validationRule.Value != null)
                                            {
                                                regularExpression = validationRule.Value.ToString();
                                            }
                                            break;
                                    }

                                }
                                (dynamicControl as IDataControl).InputRequired = required;
                                (dynamicControl as IDataControl).Minimum = minimum;
                                (dynamicControl as IDataControl).Maximum = maximum;
                                (dynamicControl as IDataControl).MaximumLength = maximumLength;
                                (dynamicControl as IDataControl).InputValidationRegularExpression = regularExpression;

                                // set things up for dynamic data
                                (dynamicControl as IDataControl).DataObjectClassName = dataClassName;
                                (dynamicControl as IDataControl).IsDynamic = true;
                                (dynamicControl as IDataControl).AutoCheckValidity = dynamicControlAutoCheckValidity;
                                (dynamicControl as IDataControl).AutoValidate = dynamicControlAutoValidate;
                                (dynamicControl as IDataControl).ErrorProvider = errorProvider;
                                (dynamicControl as IDataControl).DynamicDataDescription = dynamicDataDescription;

                                // Maps the description's type name onto the narrower ValueTypeEnum
                                // set: Int16, Int32 and Int64 become Integer, Single and Double
                                // become Double, and Date, DateTime and Time become DateTime.
                                switch (dynamicDataDescription.ValueTypeName)
                                {
                                    case "Byte":
                                        (dynamicControl as IDataControl).ValueType = ValueTypeEnum.Byte;
                                        break;

                                    case "Int16":
                                        (dynamicControl as IDataControl).ValueType = ValueTypeEnum.Integer;
                                        break;

                                    case "Int32":
                                        (dynamicControl as IDataControl).ValueType = ValueTypeEnum.Integer;
                                        break;

                                    case "Int64":
                                        (dynamicControl as IDataControl).ValueType = ValueTypeEnum.Integer;
                                        break;

                                    case "Single":
                                        (dynamicControl as IDataControl).ValueType = ValueTypeEnum.Double;
                                        break;

                                    case "Double":
                                        (dynamicControl as IDataControl).ValueType = ValueTypeEnum.Double;
                                        break;

                                    case "Decimal":
                                        (dynamicControl as IDataControl).ValueType = ValueTypeEnum.Decimal;
                                        break;

                                    case "String":
                                        (dynamicControl as IDataControl).ValueType = ValueTypeEnum.String;
                                        break;

                                    case "Date":
                                        (dynamicControl as IDataControl).ValueType = ValueTypeEnum.DateTime;
                                        break;

                                    case "DateTime":
                                        (dynamicControl as IDataControl).ValueType = ValueTypeEnum.DateTime;
                                        break;

                                    case "Time":
                                        (dynamicControl as IDataControl).ValueType = ValueTypeEnum.DateTime;
                                        break;

                                    case "Boolean":
                                        (dynamicControl as IDataControl).ValueType = ValueTypeEnum.Boolean;
                                        break;

                                    default:
                                        errorList.Add("Unsupported ValueTypeName '" + dynamicDataDescription.ValueTypeName + "'");
                                        break;
                                }

                                // Marking follows the markRequiredFields argument. An adopted
                                // control without a CaptionLabel stays unmarked, because
                                // SetRequired does nothing without a label.
                                if (required && markRequiredFields)
                                {
                                    SetRequired(dynamicControl as IDataControl, requiredChars, requiredFieldBold, true);
                                }

                                // Collected separately from DataControls. Write, read, validation
                                // and dirty checks walk this list for dynamic values.
                                classInfo.DynamicDataControls.Add(dynamicControl as IDataControl);
                                // The row height is the larger of label and control height, and
                                // the margin is added to it. For example, StartY 10, label height
                                // 13, control height 20 and margin 4 put the next row at 34. An
                                // adopted control also advances the position by its own height.
                                currentYOffset = Math.Max(currentYOffset, (dynamicControl as Control).Height);
                                currentYPosition += currentYOffset + dynamicControlYMargin;
                        }
                    }
                        else
                        {
                            errorList.Add("At least one dynamic data description is missing ID values");
                        }
                    }

                    // must check AFTER the loop, because the ID validity must have first been checked
                    if (mustCreateDynamicControls && dynamicDataContainer == null)
                    {
                        throw new ArgumentException("Since at least one dynamic data description specifies to dynamically create the controls, dynamicDataContainer must not be null");
                    }
                }


                // this part must come after the dynamic controls are created so the ConditionalRequiredProperties can reference 
                // dynamic controls as well
                if (errorList.Count > 0)
                {
                    // All gathered errors are joined with CRLF into a single exception. It is
                    // thrown before the conditional-required scan, the first highlighting and
                    // classInfos.Add.
                    string s = null;
                    for (int i = 0; i < errorList.Count; i++)
                    {
                        if (i > 0)
                        {
                            s += "\r\n";
                        }
                        s += errorList[i];
                    }
                    throw new System.Exception(s);
                }

                // Rebuilt on each initialization: every bound property carrying
                // ConditionalRequiredAttribute is flagged and indexed by property name. The
                // private ValidateInput uses that index to apply the extra required check.
                classInfo.ConditionalRequiredProperties.Clear();
                for (int i = 0; i < classInfo.DataPropertyInfos.Count; i++)
                {
                    ExtendedPropertyInfo extendedPropertyInfo = classInfo.DataPropertyInfos[i];

                    Object[] attributes = extendedPropertyInfo.PropertyInfo.GetCustomAttributes(false);

                    for (int k = 0; k < attributes.Length; k++)
                    {
                        if (attributes[k] is ConditionalRequiredAttribute)
                        {
                            extendedPropertyInfo.IsConditionalRequired = true;
                            classInfo.ConditionalRequiredProperties.Add(extendedPropertyInfo.PropertyInfo.Name, extendedPropertyInfo);
                        }
                    }
                }


                // The initial marking is applied from the control values as they are now, before
                // any data has been written into them.
                HighlightConditionalRequiredFieldsIfApplicable(classInfo);

                // The class info goes into the static cache only at the end, so the other public
                // methods find it only after a successful initialization.
                classInfos.Add(classInfo);
				
			}
			else
			{
                // Thrown for a null container and also for an object that is neither kind of
                // control.
                throw new ArgumentNullException("InitializeDataBinding erfordert die Übergabe einer Referenz auf ein Windows.Forms- oder ein Web-Steuerelement bzw. Formular das der Container der Eingabe-Steuerelemente ist");
			}
		}

		/// <summary>
		/// Copies every bound property into its control and every stored dynamic value into its
		/// dynamic control. Invalid markers are cleared first, and the conditional-required marking
		/// is refreshed from the new values at the end.
		/// </summary>
		public void WriteDataIntoContainer()
		{
			ClassInfo classInfo = classInfos.GetClassInfo(GetType());
            if (classInfo == null)
            {
                throw new AOException("Vor dem Aufruf dieser Methode muss einmalig InitializeDataBinding aufgerufen werden");
            }
			
			// Clears the invalid state and error text of the static controls only. Dynamic
			// controls keep theirs.
			ResetInvalidState(classInfo);
			
			// go through all controls
			for (int i = 0; i < classInfo.DataControls.Count; i++)
			{
				object myConnectionDataValue = classInfo.DataPropertyInfos[i].PropertyInfo.GetValue(this, null);
				// Content validation is switched off while Value is assigned and switched back on
				// afterwards, so loading a value into the control does not trigger the control's
				// own value check.
				classInfo.DataControls[i].ValidateContentInValue = false;
				classInfo.DataControls[i].Value = myConnectionDataValue;
				classInfo.DataControls[i].DataObject = this;
				classInfo.DataControls[i].ValidateContentInValue = true;
            }

            // Each dynamic control is first set to null and then filled only when a stored entry
            // matches its first ID. A field whose data was removed therefore shows empty instead
            // of a previous value.
            for (int i = 0; i < classInfo.DynamicDataControls.Count; i++)
            {
                IDataControl dynamicDataControl = classInfo.DynamicDataControls[i];
                // clear the previously defined value for safety
                dynamicDataControl.Value = null;

                // Find the value in the loose bound data container
                DynamicData data = FindDynamicData(classInfo.DynamicDataControls[i]);
                if (data != null)
                {
                    // DataObject is set only when data exists, so a dynamic control without stored
                    // data keeps whatever DataObject it had.
                    classInfo.DynamicDataControls[i].Value = data.Value;
                    classInfo.DynamicDataControls[i].DataObject = this;
                }
            }

            HighlightConditionalRequiredFieldsIfApplicable(classInfo);
		}
		
		/// <summary>
		/// Writes only the static controls whose direct Parent is controlContainer, so controls
		/// nested deeper inside it are skipped. All dynamic controls are written whatever container
		/// they are in.
		/// </summary>
		public void WriteDataIntoContainer(Control controlContainer)
		{
			if (controlContainer == null)
			{
				throw new ArgumentNullException("controlContainer");
			}

			ClassInfo classInfo = classInfos.GetClassInfo(GetType());
            if (classInfo == null)
            {
                throw new AOException("Vor dem Aufruf dieser Methode muss einmalig InitializeDataBinding aufgerufen werden");
            }
			
			ResetInvalidState(classInfo);

			// go through all controls
			for (int i = 0; i < classInfo.DataControls.Count; i++)
			{
				// Compares the immediate parent by reference, not the whole ancestor chain.
				if (((Control)classInfo.DataControls[i]).Parent == controlContainer)
				{
					object myConnectionDataValue = classInfo.DataPropertyInfos[i].PropertyInfo.GetValue(this,null);
					classInfo.DataControls[i].ValidateContentInValue = false;
					classInfo.DataControls[i].Value = myConnectionDataValue;
					classInfo.DataControls[i].DataObject = this;
					classInfo.DataControls[i].ValidateContentInValue = true;
				}
            }

            // Same dynamic handling as the parameterless overload: the control is cleared, then
            // filled from the first-ID match if there is one.
            for (int i = 0; i < classInfo.DynamicDataControls.Count; i++)
            {
                IDataControl dynamicDataControl = classInfo.DynamicDataControls[i];
                // clear the previously defined value for safety
                dynamicDataControl.Value = null;

                // Find the value in the loose bound data container
                DynamicData data = FindDynamicData(classInfo.DynamicDataControls[i]);
                if (data != null)
                {
                    classInfo.DynamicDataControls[i].Value = data.Value;
                    classInfo.DynamicDataControls[i].DataObject = this;
                }
            }

            HighlightConditionalRequiredFieldsIfApplicable(classInfo);
		}
		
		/// <summary>
        /// Write back all values from the bound controls into the data object.
		/// </summary>
		public void ReadDataFromContainer()
		{
			// Requires a prior InitializeDataBinding. Each control's Value is written into its
			// property through reflection, and the first failure stops the method. Dynamic values
			// then update this instance's dynamic data list, where each non-empty value is created
			// or updated and each null or empty value is removed.
			ClassInfo classInfo = classInfos.GetClassInfo(GetType());
            if (classInfo == null)
            {
                throw new AOException("Vor dem Aufruf dieser Methode muss einmalig InitializeDataBinding aufgerufen werden");
            }

			ResetInvalidState(classInfo);

			for (int i = 0; i < classInfo.DataControls.Count; i++)
			{
				IAOControl myConnectionData = classInfo.DataControls[i];
				object dataControllerValue = myConnectionData.Value;

				try
				{
					// The control value is handed to SetValue without conversion, so its runtime
					// type must be assignable to the property type.
					classInfo.DataPropertyInfos[i].PropertyInfo.SetValue(this,dataControllerValue,null);
				}
				catch (Exception exception)
				{
					string name = "Unbekannter Typ";
                    if (myConnectionData is System.Windows.Forms.Control)
					{
                        name = (myConnectionData as System.Windows.Forms.Control).Name;
					}
                    else if (myConnectionData is System.Web.UI.Control)
                    {
                        name = (myConnectionData as System.Web.UI.Control).ID;
                    }
					// Wraps the failure in an AOException built from the resource text
					// "exception_SetControlValue" with the value, the control's Name or web ID and
					// the inner message. Properties later in the list are left as they were.
					throw new AOException(Globals.ResourceHandler.GetString("exception_SetControlValue",new object[]{dataControllerValue,name,exception.Message}));
				}
			}

            // Dynamic controls are handled after all properties, and each is matched to its stored
            // entry by its description's first ID.
            for (int i = 0; i < classInfo.DynamicDataControls.Count; i++)
            {
                IDataControl dynamicDataControl = classInfo.DynamicDataControls[i];
                object dataControllerValue = dynamicDataControl.Value;

                DynamicData data = FindDynamicData(classInfo.DynamicDataControls[i]);
                // a fixed default value of ""  doesn't make sense, so treat it as no data, effectively no XML attribute will be created for no data
                if (dataControllerValue != null && dataControllerValue.ToString() != string.Empty)
                {
                    // A value with no stored entry creates one. For example, a combo description
                    // with IDs [7, 8, 9] stores an entry with IDs [7, 8, 9], and later lookups
                    // find it through the first ID, 7.
                    if (data == null)
                    {
                        data = new DynamicData();
                        // also add all IDs, it is not sufficient to just store the ID of the main ID, some IDs act contextually
                        foreach (IdDefinition idDefinition in dynamicDataControl.DynamicDataDescription.Ids)
                        {
                            data.Ids.Add(idDefinition.Id);
                        }
                        // Added through the DynamicData property, which returns the same list as
                        // the dynamicData field.
                        DynamicData.Add(data);
                    }
                    data.Value = dataControllerValue;
                }
                else
                {
                    if (data != null)
                    {
                        // Null or empty text removes the stored entry, so a cleared field leaves
                        // no data behind and CurrentlyDefinedDynamicData no longer lists it.
                        dynamicData.Remove(data);
                    }
                }
            }

		}

		/// <summary>
		/// Validates what the controls currently hold, not the property values. Errors gather in a
		/// fresh InputValidationErrors collection, and the returned value ranks the outcome as OK,
		/// CanSaveButInvalid or Invalid. The work is done by the private overload further down.
		/// </summary>
		public InputValidationResult ValidateInput(bool setFocusToFirstInvalidInput, bool setInvalidStateToControls)
		{
			ClassInfo classInfo = classInfos.GetClassInfo(GetType());
            if (classInfo == null)
            {
                throw new AOException("Vor dem Aufruf von ValidateInput muss einmalig InitializeDataBinding aufgerufen werden");
            }

			// A new collection rather than a cleared one, so a reference obtained earlier keeps
			// the errors of the previous run.
			inputValidationErrors = new ErrorInfos();

			return ValidateInput(classInfo, setFocusToFirstInvalidInput, setInvalidStateToControls);
		}


		/// <summary>
		/// The default overload also marks controls and sets error texts, which is the same as
		/// calling ValidateData(true).
		/// </summary>
		public bool ValidateData()
		{
			bool valid = ValidateData(true);
			
			return valid;
		}

		/// <summary>
		/// Checks the property values, not the control contents, against the property attributes,
		/// then checks stored dynamic data against its description rules, then calls OnValidating
		/// with ValueSource.Properties. It returns false if any check failed. When affectControl is
		/// true, each failing control gets the message on its error provider and is set to the
		/// invalid state. Controls are never reset to valid here.
		/// </summary>
		public bool ValidateData(bool affectControl)
		{
			bool valid = true;

			ClassInfo classInfo = classInfos.GetClassInfo(GetType());
            if (classInfo == null)
            {
                throw new AOException("Vor dem Aufruf von VaildateData muss einmalig InitializeDataBinding aufgerufen werden");
            }

			// A fresh list per call, so DataValidationErrors holds only this run's messages.
			dataValidationErrors = new List<string>();

			Hashtable values = new Hashtable();
			Hashtable inputControls = new Hashtable();

			// Values are keyed by "ClassName.PropertyName", for example "Person.Name", and the
			// first control for a key wins. IsRequired and OnValidating receive this table.
			for (int i = 0; i < classInfo.DataPropertyInfos.Count; i++)
			{
				IDataControl controller = classInfo.DataControls[i];
				string name = controller.DataObjectClassName + "." + controller.DataObjectPropertyName;
				if (!values.ContainsKey(name))
				{
					values.Add(name, classInfo.DataPropertyInfos[i].PropertyInfo.GetValue(this, null));
				}
			}

			// Every bound property is checked against each of its attributes. A property can
			// produce several messages, one per violated attribute.
			for (int i = 0; i < classInfo.DataPropertyInfos.Count; i++)
			{
				ExtendedPropertyInfo extendedPropertyInfo = classInfo.DataPropertyInfos[i];
				IDataControl controller = classInfo.DataControls[i];
				Object dataValue = extendedPropertyInfo.PropertyInfo.GetValue(this,null);
				string name = controller.DataObjectClassName + "." + controller.DataObjectPropertyName;
				if (!values.ContainsKey(name))
				{
					values.Add(name, dataValue);
				}

				if (!inputControls.ContainsKey(name))
				{
					inputControls.Add(name, controller);
				}

				// reference types can be checked for requiredness directly
				Object maximum = null;
				Object minimum = null;
				int? maximumLength = null;

				System.Reflection.PropertyAttributes propertyAttributes = extendedPropertyInfo.PropertyInfo.Attributes;

				Object[] attributes = extendedPropertyInfo.PropertyInfo.GetCustomAttributes(false);

				for (int l = 0; l < attributes.Length; l++)
				{
					// Null, an empty string and a nullable wrapper without a value all count as
					// missing. The message uses the caption text from GetNameForMessage.
					if (attributes[l] is RequiredAttribute)
					{
						// Required means non-null and, for strings, non-empty. A nullable with no
						// value counts as missing.
						if (dataValue == null || (dataValue is string && dataValue.ToString() == "") || (dataValue is INullableValue && !((INullableValue)dataValue).HasValue))
						{
							valid = false;
                            string informDetails = Globals.ResourceHandler.GetString("error_InputRequired", new object[] { GetNameForMessage(controller, extendedPropertyInfo, classInfo) });
							dataValidationErrors.Add(informDetails);

							if (affectControl)
							{
								if (controller.ErrorProvider != null)
								{
									controller.ErrorProvider.SetError((Control)controller, informDetails);
								}
								controller.SetValidationState(false);
							}

						}

					}
					else if (attributes[l] is ConditionalRequiredAttribute)
					{
						// The same missing-value test applies only when the IsRequired override
						// says this property is required given the property values. The base
						// IsRequired returns false, so without an override this never fails.
						if (IsRequired(extendedPropertyInfo.PropertyInfo.Name, values, ValueSource.Properties))
						{
							if (dataValue == null || (dataValue is string && dataValue.ToString() == "") || (dataValue is INullableValue && !((INullableValue)dataValue).HasValue))
							{
								valid = false;
                                string informDetails = Globals.ResourceHandler.GetString("error_InputRequired", new object[] { GetNameForMessage(controller, extendedPropertyInfo, classInfo) });
								dataValidationErrors.Add(informDetails);

								if (affectControl)
								{
									if (controller.ErrorProvider != null)
									{
										controller.ErrorProvider.SetError((Control)controller, informDetails);
									}
									controller.SetValidationState(false);
								}

							}

						}

					}
					else if (attributes[l] is MinimumAttribute)
					{
						MinimumAttribute minimumAttribute = attributes[l] as MinimumAttribute;
						// The attribute's minimum is converted to the property type first. A
						// property type that DynamicCast does not support makes it throw instead
						// of being skipped.
						minimum = DynamicCast(minimumAttribute.Minimum, extendedPropertyInfo.PropertyInfo.PropertyType);
						// if the minimum cast worked
						if (minimum != null)
						{
							IComparable varBaseValue = dataValue as IComparable;
							INullableValue varBaseNullableValue = dataValue as INullableValue;
							// Only comparable values take part, and an empty nullable is skipped.
							// For example, a NullableInt32 holding 3 with Minimum 5 fails, while
							// an empty one passes this rule and is left to Required.
							if (varBaseValue != null && (varBaseNullableValue == null || varBaseNullableValue.HasValue))
							{
								if (varBaseValue.CompareTo(minimum) < 0)
								{
									valid = false;
                                    string informDetails = Globals.ResourceHandler.GetString("error_InputMinimumViolation", new object[] { GetNameForMessage(controller, extendedPropertyInfo, classInfo), minimum.ToString() });
									dataValidationErrors.Add(informDetails);

									if (affectControl)
									{
										if (controller.ErrorProvider != null)
										{
											controller.ErrorProvider.SetError((Control)controller, informDetails);
										}
										controller.SetValidationState(false);
									}

								}

							}


						}


					}
					else if (attributes[l] is MaximumAttribute)
					{
						MaximumAttribute maximumAttribute = attributes[l] as MaximumAttribute;
						// Converted the same way as the minimum. For a plain DateTime property the
						// converted value is then tested for the texts "now" and "date", which
						// stand for the current time and today's date.
						maximum = DynamicCast(maximumAttribute.Maximum, extendedPropertyInfo.PropertyInfo.PropertyType);
						if (maximum != null)
						{
							// handle special dates "now" and "date"
							if (extendedPropertyInfo.PropertyInfo.PropertyType == typeof(DateTime))
							{
								// The test lowercases the ToString text of the converted maximum,
								// so only a value whose text is exactly "now" or "date" is
								// replaced.
								if (maximum.ToString().ToLower() == "now")
								{
									maximum = DateTime.Now;
								}
								else if (maximum.ToString().ToLower() == "date")
								{
									maximum = DateTime.Now.Date;
								}

							}

							IComparable varBase1 = dataValue as IComparable;
							INullableValue varBase2 = dataValue as INullableValue;
							// Comparison works like the minimum check in the other direction: a
							// value above the maximum fails, while null or an empty nullable
							// passes.
							if (varBase1 != null && (varBase2 == null || varBase2.HasValue))
							{
								if (varBase1.CompareTo(maximum) > 0)
								{
									valid = false;
                                    string informDetails = Globals.ResourceHandler.GetString("error_InputMaximumViolation", new object[] { GetNameForMessage(controller, extendedPropertyInfo, classInfo), maximum.ToString() });
									dataValidationErrors.Add(informDetails);

									if (affectControl)
									{
										if (controller.ErrorProvider != null)
										{
											controller.ErrorProvider.SetError((Control)controller, informDetails);
										}
										controller.SetValidationState(false);
									}

								}

							}


						}


					}
					else if (attributes[l] is MaximumLengthAttribute)
					{
						MaximumLengthAttribute maximumLengthAttribute = attributes[l] as MaximumLengthAttribute;
						// The limit applies to the ToString text of any non-null value, not just
						// strings. For example, "Hamburg-Altona" (14 characters) with
						// MaximumLength 10 fails, and the message carries both 14 and 10.
						if (maximumLengthAttribute.MaximumLength != null)
						{
							maximumLength = Convert.ToInt32(maximumLengthAttribute.MaximumLength);
							INullableValue varBase2 = dataValue as INullableValue;
							if (dataValue != null && (varBase2 == null || varBase2.HasValue))
							{
								if (dataValue.ToString().Length > maximumLength)
								{
									valid = false;

                                    string informDetails = Globals.ResourceHandler.GetString("error_InputMaximumLengthViolation", new object[] { GetNameForMessage(controller, extendedPropertyInfo, classInfo), dataValue.ToString().Length, maximumLength.ToString() });
									dataValidationErrors.Add(informDetails);

									if (affectControl)
									{
										if (controller.ErrorProvider != null)
										{
											controller.ErrorProvider.SetError((Control)controller, informDetails);
										}
										controller.SetValidationState(false);
									}

								}

							}


						}


					}
					else if (attributes[l] is ValidationRegularExpressionAttribute)
					{
						ValidationRegularExpressionAttribute validationRegularExpressionAttribute = attributes[l] as ValidationRegularExpressionAttribute;
						if (dataValue != null)
						{
							// The pattern is matched with Regex.IsMatch, which succeeds if any
							// part of the text matches unless the pattern is anchored. A null
							// value skips the rule.
							if (!Regex.IsMatch(dataValue.ToString(), validationRegularExpressionAttribute.Pattern))
							{
								valid = false;
                                string informDetails = Globals.ResourceHandler.GetString("error_InputInvalidValue", new object[] { GetNameForMessage(controller, extendedPropertyInfo, classInfo) });
								dataValidationErrors.Add(informDetails);

								if (affectControl)
								{
									if (controller.ErrorProvider != null)
									{
										controller.ErrorProvider.SetError((Control)controller, informDetails);
									}
									controller.SetValidationState(false);
								}

							}

						}

					}
				}
			}

            // Dynamic data is checked only when descriptions were registered for this class name
            // and the list is not null.
            string typeName = GetType().Name;
            if (dynamicDataDescriptions.ContainsKey(typeName))
            {
                List<DynamicDataDescription> dynamicDataDescriptionList = dynamicDataDescriptions[typeName];
                if (dynamicDataDescriptionList != null)
                {
                    // Walks the stored entries that match a description. For each one, the
                    // description with the same first ID supplies the rules.
                    foreach (DynamicData data in CurrentlyDefinedDynamicData)
                    {
                        for (int j = 0; j < dynamicDataDescriptionList.Count; j++)
                        {
                            // check the validity through the dynamic data descriptions
                            // check only the first ID because all IDs of a description belong to the same input control
                            if (data.Ids[0] == dynamicDataDescriptionList[j].Ids[0].Id)
                            {
                                // The error goes to the description's BoundControl, so the
                                // description must have a bound control from initialization when
                                // affectControl is true.
                                DynamicDataDescription dynamicDataDescription = dynamicDataDescriptionList[j];
                                foreach (ValidationRule validationRule in dynamicDataDescription.ValidationRules)
                                {
                                    switch (validationRule.Kind)
                                    {
                                        case ValidationRuleKind.Required:
                                            // A stored value that is null or whose text is empty
                                            // breaks Required, whatever the rule's value is.
                                            if (data.Value == null || data.Value.ToString().Length == 0)
                                            {
                                                valid = false;
                                                string informDetails = Globals.ResourceHandler.GetString("error_InputRequired", new object[] { dynamicDataDescription.Caption });
                                                dataValidationErrors.Add(informDetails);

                                                if (affectControl)
                                                {
                                                    if (dynamicDataDescription.BoundControl.ErrorProvider != null)
                                                    {
                                                        dynamicDataDescription.BoundControl.ErrorProvider.SetError((Control)dynamicDataDescription.BoundControl, informDetails);
                                                    }
                                                    dynamicDataDescription.BoundControl.SetValidationState(false);
                                                }

                                            }
                                            break;
                                        case ValidationRuleKind.Minimum:
                                            {
                                                // The rule value is converted to the description's
                                                // type name before comparing. For example, with
                                                // "Int32" and rule value "18", a stored 16 fails.
                                                Object minimum = DynamicCast(validationRule.Value, dynamicDataDescription.ValueTypeName);
                                                // if the minimum cast worked
                                                if (minimum != null)
                                                {
                                                    IComparable actualValue = data.Value as IComparable;
                                                    if (actualValue != null && actualValue.CompareTo(minimum) < 0)
                                                    {
                                                        valid = false;
                                                        string informDetails = Globals.ResourceHandler.GetString("error_InputMinimumViolation", new object[] { dynamicDataDescription.Caption, minimum.ToString() });
                                                        dataValidationErrors.Add(informDetails);

                                                        if (affectControl)
                                                        {
                                                            if (dynamicDataDescription.BoundControl.ErrorProvider != null)
                                                            {
                                                                dynamicDataDescription.BoundControl.ErrorProvider.SetError((Control)dynamicDataDescription.BoundControl, informDetails);
                                                            }
                                                            dynamicDataDescription.BoundControl.SetValidationState(false);
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        case ValidationRuleKind.Maximum:
                                            {
                                                Object maximum = DynamicCast(validationRule.Value, dynamicDataDescription.ValueTypeName);
                                                if (maximum != null)
                                                {
                                                    IComparable actualValue = data.Value as IComparable;
                                                    if (actualValue != null && actualValue.CompareTo(maximum) > 0)
                                                    {
                                                        valid = false;
                                                        string informDetails = Globals.ResourceHandler.GetString("error_InputMaximumViolation", new object[] { dynamicDataDescription.Caption, maximum.ToString() });
                                                        dataValidationErrors.Add(informDetails);

                                                        if (affectControl)
                                                        {
                                                            if (dynamicDataDescription.BoundControl.ErrorProvider != null)
                                                            {
                                                                dynamicDataDescription.BoundControl.ErrorProvider.SetError((Control)dynamicDataDescription.BoundControl, informDetails);
                                                            }
                                                            dynamicDataDescription.BoundControl.SetValidationState(false);
                                                        }
                                                    }
                                                }
                                            }
                                            break;

                                        case ValidationRuleKind.MaximumLength:
                                            {
                                                // MaximumLength is always an integer
                                                Object maximumLength = DynamicCast(validationRule.Value, typeof(int));
                                                // The limit is converted to int and compared with
                                                // the length of the value's text. A 12-character
                                                // value against a limit of 10 gives CompareTo 1 and
                                                // fails.
                                                if (data.Value != null && data.Value.ToString().Length.CompareTo(maximumLength) > 0)
                                                {
                                                    valid = false;

                                                    string informDetails = Globals.ResourceHandler.GetString("error_InputMaximumLengthViolation", new object[] { dynamicDataDescription.Caption, data.Value.ToString().Length, maximumLength.ToString() });
                                                    dataValidationErrors.Add(informDetails);

                                                    if (affectControl)
                                                    {
                                                        if (dynamicDataDescription.BoundControl.ErrorProvider != null)
                                                        {
                                                            dynamicDataDescription.BoundControl.ErrorProvider.SetError((Control)dynamicDataDescription.BoundControl, informDetails);
                                                        }
                                                        dynamicDataDescription.BoundControl.SetValidationState(false);
                                                    }
                                                }
                                            }
                                            break;
                                        // The rule value is used as the pattern and the stored
                                        // value's text as the input, with the same Regex.IsMatch
                                        // partial-match behaviour as the attribute rule.
                                        case ValidationRuleKind.RegularExpression:
                                            {
                                                // the value of this validation rule kind is always a string
                                                if (!Regex.IsMatch(data.Value.ToString(), validationRule.Value.ToString()))
                                                {
                                                    valid = false;
                                                    string informDetails = Globals.ResourceHandler.GetString("error_InputInvalidValue", new object[] { dynamicDataDescription.Caption });
                                                    dataValidationErrors.Add(informDetails);

                                                    if (affectControl)
                                                    {
                                                        if (dynamicDataDescription.BoundControl.ErrorProvider != null)
                                                        {
                                                            dynamicDataDescription.BoundControl.ErrorProvider.SetError((Control)dynamicDataDescription.BoundControl, informDetails);
                                                        }
                                                        dynamicDataDescription.BoundControl.SetValidationState(false);
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    // a required dynamic field without stored data is missing as well
                    foreach (DynamicDataDescription dynamicDataDescription in dynamicDataDescriptionList)
                    {
                        // Descriptions that have no stored entry are checked separately, because
                        // the loop above only sees existing data. Such a field fails when it has a
                        // Required rule that has no value or parses to true. A value of "false" or
                        // an unparsable one leaves it optional, and at most one error is raised
                        // per description.
                        bool hasData = false;
                        foreach (DynamicData data in CurrentlyDefinedDynamicData)
                        {
                            if (data.Ids[0] == dynamicDataDescription.Ids[0].Id)
                            {
                                hasData = true;
                            }
                        }
                        if (hasData)
                        {
                            continue;
                        }
                        foreach (ValidationRule validationRule in dynamicDataDescription.ValidationRules)
                        {
                            bool required = false;
                            // TryParse runs only for a non-null value, and the short-circuit means
                            // a failed parse never reaches the required test.
                            if (validationRule.Kind == ValidationRuleKind.Required && (validationRule.Value == null || (Boolean.TryParse(validationRule.Value.ToString(), out required) && required)))
                            {
                                valid = false;
                                string informDetails = Globals.ResourceHandler.GetString("error_InputRequired", new object[] { dynamicDataDescription.Caption });
                                dataValidationErrors.Add(informDetails);

                                if (affectControl)
                                {
                                    if (dynamicDataDescription.BoundControl.ErrorProvider != null)
                                    {
                                        dynamicDataDescription.BoundControl.ErrorProvider.SetError((Control)dynamicDataDescription.BoundControl, informDetails);
                                    }
                                    dynamicDataDescription.BoundControl.SetValidationState(false);
                                }
                                break;
                            }
                        }
                    }
                }
            }

            List<ErrorInfo> errorInfos = new List<ErrorInfo>();

			// The derived class sees the property values keyed by "ClassName.PropertyName" and the
			// matching controls. If it returns false its messages are added and the result becomes
			// false, while its controls are not marked here.
			if (!OnValidating(values, inputControls, errorInfos, ValueSource.Properties))
			{
				foreach (ErrorInfo errorInfo in errorInfos)
				{
					dataValidationErrors.Add(errorInfo.ErrorMessage);
				}

				valid = false;
			}


			return valid;
		}

		#region IDataBinding Members

		/// <summary>
		/// Clears invalid markers and error texts on the static controls of this type. It uses the
		/// cached class info without checking it, so it belongs after InitializeDataBinding.
		/// </summary>
		public void ResetInvalidState()
		{
			ClassInfo classInfo = classInfos.GetClassInfo(GetType());

			ResetInvalidState(classInfo);
		}

		#endregion

		/// <summary>
		/// Get the concatenated input validation errors
		/// </summary>
		/// <param name="separator">For example a new line "\r\n"</param>
		/// <returns></returns>
		public string GetInputValidationErrors(string separator)
		{
			// Returns null, not an empty string, when there are no errors. With errors "A" and "B"
			// and separator "; " the result is "A; B".
			string errorMessage = null;
			for (int i = 0;i < inputValidationErrors.Count;i++)
			{
				if (errorMessage != null)
				{
					errorMessage += separator;
				}
				errorMessage += inputValidationErrors[i].ErrorMessage;
			}
			
			return errorMessage;
		}

		public string GetInputValidationErrors()
		{
			return GetInputValidationErrors("\r\n");
		}



		/// <summary>
		/// Returns null when the list is empty and otherwise joins the messages with the separator,
		/// like GetInputValidationErrors.
		/// </summary>
		public string GetDataValidationErrors(string separator)
		{
			string errorMessage = null;
			for (int i = 0;i < dataValidationErrors.Count;i++)
			{
				if (errorMessage != null)
				{
					errorMessage += separator;
				}
				errorMessage += dataValidationErrors[i];
			}
			
			return errorMessage;
		}

		public string GetDataValidationErrors()
		{
			return GetDataValidationErrors("\r\n");
		}

		/// <summary>
		/// Picks the control that comes first in tab order, brings each container on its path into
		/// view and gives focus down the chain. An empty list returns null and focuses nothing.
		/// </summary>
		public Control SetFocusToFirstControl(List<Control> controls)
		{
			List<Control> firstControlParent = new List<Control>();

            foreach (Control control in controls)
			{
				List<Control> controlParent = AlneTia.Utils.Utils.GetControlParentList(control);
				// The first chain is taken as it is. Each later chain is compared level by level,
				// and the first differing TabIndex decides. When all shared levels are equal, the
				// earlier control stays.
				if (firstControlParent.Count == 0)
				{
					firstControlParent = controlParent;
				}
				else
				{
					int l = Math.Min(firstControlParent.Count, controlParent.Count);
					// For example, chain TabIndex values [0, 3, 1] against [0, 2, 5]: level 1 has
					// 3 > 2, so the second control becomes the candidate and level 2 is never
					// compared.
					for (int m = 0; m < l; m++)
					{
						if (firstControlParent[m].TabIndex > controlParent[m].TabIndex)
						{
							firstControlParent = controlParent;
							break;
						}
						else if (firstControlParent[m].TabIndex < controlParent[m].TabIndex)
						{
							break;
						}
					}
				}
			}

			// set the focus
			// for this TabContainer must be set before the controls can be selected
			foreach (Control control in firstControlParent)
			{
				// Any ancestor whose parent has a SelectedIndex property, such as a tab control,
				// gets that index set to its own position in the parent's Controls. A control on a
				// hidden page can then be focused.
				Control parent = control.Parent;
				if (parent != null)
				{
					// The property is found by name through reflection, so any parent type that
					// exposes a SelectedIndex property is treated this way.
					PropertyInfo selectedIndexProperty = parent.GetType().GetProperty("SelectedIndex");
					if (selectedIndexProperty != null)
					{
						int i = -1;
						foreach (Control childControl in parent.Controls)
						{
							i++;
							if (childControl == control)
							{
								try
								{
									// Exceptions from setting the index are swallowed, so a parent
									// that rejects the index does not stop the focusing.
									selectedIndexProperty.SetValue(parent, i, null);
								}
								catch
								{
								}

								break;
							}
						}
					}

				}

				// Every element of the chain, from the first to the last, is selected and focused
				// in turn, so the last one ends up with the focus.
				control.Select();
				control.Focus();
			}

            // The last chain element is what FirstInvalidControl reports.
            if (firstControlParent.Count > 0)
			{
				return firstControlParent[firstControlParent.Count - 1];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Creates a new instance of the runtime type through its parameterless constructor and
		/// copies only the dynamic data entries, each cloned. Values of the class's own properties
		/// and the validation state are not copied.
		/// </summary>
		public DataBindingBase Clone()
		{
			DataBindingBase newObject = (DataBindingBase)Activator.CreateInstance(GetType());
			foreach (DynamicData dynamicData in this.DynamicData)
			{
				newObject.DynamicData.Add(dynamicData.Clone());
			}
			return newObject;
		}

		/// <summary>
		/// Public entry for re-evaluating conditional requiredness from the current control values,
		/// for example after an input that changes the condition. It reads the cached class info
		/// without checking it.
		/// </summary>
		public void HighlightConditionalRequiredFields()
		{
			ClassInfo classInfo = classInfos.GetClassInfo(GetType());
            HighlightConditionalRequiredFieldsIfApplicable(classInfo);
        }

        /// <summary>
        /// Builds a "ClassName.PropertyName" table from the control values, where the first control
        /// for a key wins. It asks IsRequired with ValueSource.InputControls for each conditional
        /// property and stores the answer on its control. When marking is on, the caption is marked
        /// or unmarked to match.
        /// </summary>
        private void HighlightConditionalRequiredFieldsIfApplicable(ClassInfo classInfo)
        {
            // The values come from the controls, not the properties, so marking follows what the
            // user has typed but not yet read back.
            Hashtable values = new Hashtable();

            for (int i = 0; i < classInfo.DataPropertyInfos.Count; i++)
            {
                IDataControl dataControl = classInfo.DataControls[i];
                object dataValue = dataControl.Value;

                string name = dataControl.DataObjectClassName + "." + dataControl.DataObjectPropertyName;
                if (!values.ContainsKey(name))
                {
                    values.Add(name, dataValue);
                }
            }

            // Only properties flagged during initialization are evaluated. Every other control has
            // its conditional flag reset to false.
            for (int i = 0; i < classInfo.DataPropertyInfos.Count; i++)
            {
                if (classInfo.DataPropertyInfos[i].IsConditionalRequired)
                {
                    bool conditionalRequired = IsRequired(classInfo.DataPropertyInfos[i].PropertyInfo.Name, values, ValueSource.InputControls);
                    classInfo.DataControls[i].InputConditionallyRequired = conditionalRequired;

                    // Uses the static marking settings from the most recent initialization. A
                    // conditional field that stops being required has its suffix and bold style
                    // removed.
                    if (MarkRequiredFields)
                    {
                        SetRequired(classInfo.DataControls[i], RequiredInfoChars, RequiredFieldBold, conditionalRequired);
                    }
                    
                }
                else
                {
                    classInfo.DataControls[i].InputConditionallyRequired = false;
                }
            }
		}

        /// <summary>
        /// Converts a dynamic data value into the type named by the value type name of its description.
        /// </summary>
        public static object ConvertDynamicDataValue(object value, string valueTypeName)
        {
            // Used to turn stored dynamic data into the description's type. For example, "Int32"
            // with "42" gives 42. "Date", "DateTime" and "Time" all give a DateTime, and an
            // unknown name throws ArgumentException. Text the Convert methods cannot parse throws
            // their exceptions.
            switch (valueTypeName)
            {
                case "Byte":
                    return Convert.ToByte(value);

                case "Int16":
                    return Convert.ToInt16(value);

                case "Int32":
                    return Convert.ToInt32(value);

                case "Int64":
                    return Convert.ToInt64(value);

                case "Single":
                    return Convert.ToSingle(value);

                case "Double":
                    return Convert.ToDouble(value);

                case "Decimal":
                    return Convert.ToDecimal(value);

                case "String":
                    return Convert.ToString(value);

                case "Date":
                case "DateTime":
                case "Time":
                    return Convert.ToDateTime(value);

                case "Boolean":
                    return Convert.ToBoolean(value);

                default:
                    throw new ArgumentException("Unsupported ValueTypeName '" + valueTypeName + "'");
            }
        }
		#endregion

		#region Protected Virtual Methods

		/// <summary>
		/// Custom validation of the derived class. Returns false and fills <paramref name="errorInfos"/> if the values are invalid.
		/// </summary>
		protected virtual bool OnValidating(Hashtable values, Hashtable inputControls, List<ErrorInfo> errorInfos, ValueSource source)
		{
			// The base accepts everything. An override gets the values, the controls keyed by the
			// same names and the source, fills errorInfos and returns false to fail the
			// validation.
			return true;
		}

		/// <summary>
		/// Decides in the derived class whether a conditionally required property is currently required.
		/// </summary>
		protected virtual bool IsRequired(string propertyName, Hashtable values, ValueSource source)
		{
			// The base treats no conditional property as required, so ConditionalRequiredAttribute
			// has no effect until a derived class overrides this.
			return false;
		}

		#endregion

		#region Private Instance Methods



		#region GetErrorString
		/// <summary>
		/// This method is used to return a string containing all error strings of one array.
		/// </summary>
		/// <param name="errors">
		/// Contains the error strings.
		/// </param>
		/// <returns>
		/// Complete string containing seperated error strings.
		/// </returns>
		public static string GetErrorString(List<string> errors)
		{
			// Joins the list with CRLF. Unlike the instance error getters it returns an empty
			// string, not null, for an empty list.
			StringBuilder errorMessages = new StringBuilder();

			for (int i = 0; i < errors.Count; i++)
			{
				if (i > 0)
				{
					errorMessages.Append("\r\n");
				}
				errorMessages.Append(errors[i]);

			}
			return errorMessages.ToString();
		}
		#endregion
		#region GetErrorString
		/// <summary>
		/// This method is used to return a string containing all error strings of one array.
		/// </summary>
		/// <param name="errors">
		/// Contains the error strings.
		/// </param>
		/// <returns>
		/// Complete string containing seperated error strings.
		/// </returns>
		public static string GetErrorString(StringCollection errors)
		{
			// Same joining as the List overload, for a StringCollection.
			StringBuilder errorMessages = new StringBuilder();

			for(int i = 0;i < errors.Count;i++)
			{
				if (i > 0)
				{
					errorMessages.Append("\r\n");
				}
				errorMessages.Append(errors[i]);
			}
			return errorMessages.ToString();
		}
		#endregion


		/// <summary>
		/// Produces the field name shown in messages. It prefers the caption label text with
		/// access-key ampersands and the required suffix removed, then "ClassName.PropertyName",
		/// then the property name when no control is given.
		/// </summary>
		private string GetNameForMessage(IDataControl dataControl, ExtendedPropertyInfo pi, ClassInfo classInfo)
		{
			// on Windows use label
			string name = null;
			if (dataControl != null)
			{
				if (dataControl.CaptionLabel != null)
				{
					name = dataControl.CaptionLabel.Text;
					if (name != null)
					{
		                // always remove QuickAccess character since it is not part of the visible label text
						name = name.Replace("&&", "~~~AMP~~~");
						// The double ampersand is parked in a placeholder while single ampersands
						// are removed, then restored as one ampersand. For example, "&Name &&Co *"
						// with suffix " *" ends up as "Name &Co".
						name = name.Replace("&", null);
						name = name.Replace("~~~AMP~~~", "&");
						// Only the suffix from the most recent initialization is stripped, so a
						// label marked with different characters keeps its marker in the message.
						if (RequiredInfoChars != null && name.EndsWith(RequiredInfoChars))
						{
							name = name.Substring(0, name.Length - RequiredInfoChars.Length);
						}
					}
				}

				// An empty or missing caption falls back to the binding name, for example
				// "Person.Name".
				if (name == null || name.Length == 0)
				{
					name = dataControl.DataObjectClassName + "." + dataControl.DataObjectPropertyName;
				}
			}

			// The property name is used only when no control was given, because a control always
			// produces the binding name above.
			if (name == null || name.Length == 0)
			{
				if (pi != null && pi.PropertyInfo != null)
				{
					name = pi.PropertyInfo.Name;
				}

			}
			return name;
		}

        /// <summary>
        /// Resets every static control to valid and clears its error text on its own error
        /// provider. Dynamic controls are left as they are.
        /// </summary>
        private void ResetInvalidState(ClassInfo classInfo)
        {
            for (int i = 0; i < classInfo.DataControls.Count; i++)
            {
                IDataControl controller = classInfo.DataControls[i];
                controller.SetValidationState(true);

                if (controller.ErrorProvider != null)
                {
                    controller.ErrorProvider.SetError((Control)controller, null);
                }
            }
        }


		/// <summary>
		/// Converts an attribute value to the property type so it can be compared with the property
		/// value. Plain types go through Convert and nullable wrappers through their constructors.
		/// Any other type throws.
		/// </summary>
		private object DynamicCast(object value, System.Type type)
		{
			if (type == typeof(bool))
			{
				return Convert.ToBoolean(value);
			}
			else if (type==typeof(byte))
			{
				return Convert.ToByte(value);
			}
			else if (type==typeof(short))
			{
				return Convert.ToInt16(value);
			}
			else if (type==typeof(ushort))
			{
				return Convert.ToUInt16(value);
			}
			else if (type==typeof(int))
			{
				return Convert.ToInt32(value);
			}
			else if (type==typeof(uint))
			{
				return Convert.ToUInt32(value);
			}
			else if (type==typeof(long))
			{
				return Convert.ToInt64(value);
			}
			else if (type==typeof(ulong))
			{
				return Convert.ToUInt64(value);
			}
			else if (type==typeof(float))
			{
				return Convert.ToSingle(value);
			}
			else if (type==typeof(double))
			{
				return Convert.ToDouble(value);
			}
			else if (type==typeof(decimal))
			{
				return Convert.ToDecimal(value);
			}
			else if (type == typeof(string))
			{
				return Convert.ToString(value);
			}
			else if (type == typeof(DateTime))
			{
				// special date strings are translated into the corresponding DateTime value
				if (StringUtils.IsDateTime(value.ToString()) == true)
				{
					// Text that StringUtils recognizes as a date is converted directly, and any
					// other text goes to GetSpecialDate. The value must not be null here, because
					// ToString is called on it.
					return Convert.ToDateTime(value);
				}
				else
				{
					return StringUtils.GetSpecialDate(value.ToString());
				}
			}
			else if (type == typeof(NullableBoolean))
			{
				return new NullableBoolean(value);
			}
			else if (type == typeof(NullableByte))
			{
				return new NullableByte(value);
			}
			else if (type == typeof(NullableDateTime))
			{
				// A null value gives an empty NullableDateTime. Other values follow the same date
				// or special-date choice as DateTime.
				if (value == null)
				{
					return new NullableDateTime(null);
				}
				else if (StringUtils.IsDateTime(value.ToString()) == true)
				{
					// return date		
					return new NullableDateTime(Convert.ToDateTime(value));
				}
				else
				{
					// return special date
					DateTime result = StringUtils.GetSpecialDate(value.ToString());
					return new NullableDateTime(result);
				}
			}
			else if (type == typeof(NullableDecimal))
			{
				return new NullableDecimal(value);
			}
			else if (type == typeof(NullableDouble))
			{
				return new NullableDouble(value);
			}
			else if (type == typeof(NullableInt32))
			{
				return new NullableInt32(value);
			}
			else if (type == typeof(NullableInt64))
			{
				return new NullableInt64(value);
			}
			else if (type == typeof(NullableSingle))
			{
				return new NullableSingle(value);
			}
			else
			{
				// Reached for any property type not listed, including enums, so a Minimum or
				// Maximum attribute on such a property makes ValidateData throw.
				throw new Exception("DynamicCast: Unerwarteter Typ '"+type.ToString()+"'");
			}
		}

        /// <summary>
        /// The same conversions as ConvertDynamicDataValue, keyed by the description's type name,
        /// but an unknown name throws a general Exception.
        /// </summary>
        private object DynamicCast(object value, string typeName)
        {
            switch (typeName)
            {
                case "Byte":
                    return Convert.ToByte(value);

                case "Int16":
                    return Convert.ToInt16(value);

                case "Int32":
                    return Convert.ToInt32(value);

                case "Int64":
                    return Convert.ToInt64(value);

                case "Single":
                    return Convert.ToSingle(value);

                case "Double":
                    return Convert.ToDouble(value);

                case "Decimal":
                    return Convert.ToDecimal(value);

                case "String":
                    return Convert.ToString(value);

                case "Date":
                    return Convert.ToDateTime(value);

                case "DateTime":
                    return Convert.ToDateTime(value);

                case "Time":
                    return Convert.ToDateTime(value);

                case "Boolean":
                    return Convert.ToBoolean(value);

                default:
                    throw new Exception("DynamicCast: Unerwarteter Typ '" + typeName + "'");
            }
        }

		/// <summary>
		/// Recursive scan that first takes the direct children bound to this class name, then
		/// descends into each child. For example, a form with a bound box A and a panel holding a
		/// bound box B yields A, then B.
		/// </summary>
		private void GetDataControls(System.Windows.Forms.Control container, List<string> errorList, ClassInfo classInfo)
		{
			// first check all children of the current control
			for (int i = 0; i < container.Controls.Count; i++)
			{
				IDataControl dataControl = container.Controls[i] as IDataControl;
				if (dataControl != null)
				{
					// Controls bound to other data classes are ignored, so one container can hold
					// fields of several classes.
					if (dataControl.DataObjectClassName == GetType().Name)
					{
						if (!GetDataControlPropertyInfo(dataControl, classInfo))
						{
							errorList.Add("Die im Steuerelement '" + container.Controls[i].Name + "' angegebene Eigenschaft '" + dataControl.DataObjectPropertyName + "' existiert nicht in der Klasse '" + dataControl.DataObjectClassName + "'");
						}
					}
				}
			}

			// then all children of the children
			for (int i = 0; i < container.Controls.Count; i++)
			{
				// Recursion runs into every child, including bound controls, so bound controls
				// nested inside other controls are found as well.
				GetDataControls(container.Controls[i], errorList, classInfo);
			}				
		}

        /// <summary>
        /// Web counterpart of the Windows Forms scan, with the same order and the same checks,
        /// reporting the control's ID instead of its Name.
        /// </summary>
        private void GetDataControls(System.Web.UI.Control container, List<string> errorList, ClassInfo classInfo)
        {
            // first check all children of the current control
            for (int i = 0; i < container.Controls.Count; i++)
            {
                IDataControl dataControl = container.Controls[i] as IDataControl;
                if (dataControl != null)
                {
                    if (dataControl.DataObjectClassName == GetType().Name)
                    {
                        if (!GetDataControlPropertyInfo(dataControl, classInfo))
                        {
                            errorList.Add("Die im Steuerelement '" + container.Controls[i].ID + "' angegebene Eigenschaft '" + dataControl.DataObjectPropertyName + "' existiert nicht in der Klasse '" + dataControl.DataObjectClassName + "'");
                        }
                    }
                }
            }

            // then all children of the children
            for (int i = 0; i < container.Controls.Count; i++)
            {
                GetDataControls(container.Controls[i], errorList, classInfo);
            }
        }

        /// <summary>
        /// Pairs a control with the property of the same name and appends both to the parallel
        /// lists. It returns false when no property matches, throws when the property is neither a
        /// value type nor a string, and throws when the control names the class but no property.
        /// </summary>
        private bool GetDataControlPropertyInfo(IDataControl dataControl, ClassInfo classInfo)
        {
            bool success = false;
            // The class name is checked again here, and an empty property name is left to the else
            // branch.
            if (dataControl.DataObjectClassName == classInfo.ClassName && dataControl.DataObjectPropertyName != null && dataControl.DataObjectPropertyName != "")
            {
                for (int i = 0; i < this.propertyInfos.Length; i++)
                {
                    string name = this.propertyInfos[i].PropertyInfo.Name;
                    if (classInfo.ClassName == dataControl.DataObjectClassName && name == dataControl.DataObjectPropertyName)
                    {
                        success = true;

                        // Only value types and strings can be bound. Any other reference type
                        // stops initialization at once with an exception instead of joining
                        // errorList.
                        if (this.propertyInfos[i].PropertyInfo.PropertyType.IsValueType || this.propertyInfos[i].PropertyInfo.PropertyType == typeof(string))
                        {
                            classInfo.DataControls.Add(dataControl);
                            classInfo.DataPropertyInfos.Add(this.propertyInfos[i]);
                        }
                        else
                        {
                            throw new Exception("Der Typ der datengebundenen Eigenschaft '" + propertyInfos[i].PropertyInfo.Name + "' (" + propertyInfos[i].PropertyInfo.PropertyType.Name + ") ist kein Werttyp und kein String und kann deswegen nicht gebunden werden.");
                        }
                        break;
                    }
                }
            }
            else if (dataControl.DataObjectPropertyName == null || dataControl.DataObjectPropertyName == "")
            {
                // The control's Name or web ID goes into the message so the control without a
                // property name can be found.
                string name = null;

                if (dataControl is System.Windows.Forms.Control)
                {
                    name = ((System.Windows.Forms.Control)dataControl).Name;
                }
                else if (dataControl is System.Web.UI.Control)
                {
                    name = ((System.Web.UI.Control)dataControl).ID;
                }

                throw new Exception("Im Steuerelement '" + name + "' ist zwar eine Klasse für die Datenbindung angegeben, aber kein Eigenschafts-Name");
            }

            return success;
        }

		/// <summary>
		/// Validates every static control, then every dynamic control, then runs OnValidating with
		/// the control values. Each outcome is mapped onto the overall result, where a type
		/// violation makes it Invalid and every other failure makes it CanSaveButInvalid. Invalid
		/// controls are collected and, on request, marked and focused.
		/// </summary>
		private InputValidationResult ValidateInput(ClassInfo classInfo, bool setFocusToFirstInvalidInput, bool setInvalidStateToControls)
		{
			// overall validation result
			InputValidationResult valid = InputValidationResult.OK;

			// Both are reset at the start, so after this call they describe only the current
			// validation.
			invalidControls.Clear();
			firstInvalidControl = null;

			Hashtable values = new Hashtable();
			Hashtable inputControls = new Hashtable();

			// Keys are "ClassName.PropertyName". Hashtable.Add throws on a duplicate key, so two
			// static controls bound to the same property make this method throw.
			for (int i = 0; i < classInfo.DataControls.Count; i++)
			{
				IDataControl controller = classInfo.DataControls[i];
				string name = controller.DataObjectClassName + "." + controller.DataObjectPropertyName;
				values.Add(name, controller.Value);
				inputControls.Add(name, controller);
			}

			for (int i = 0; i < classInfo.DataControls.Count; i++)
			{
				IDataControl controller = classInfo.DataControls[i];
				// the resulting bool of the validation
				bool validationResult = true;
				if (controller is Control)
				{
					// A hidden control is validated only when a non-public GetState method, called
					// through reflection with the argument 2, returns true. Otherwise the control
					// is skipped entirely and neither marked nor cleared.
					if (!(((Control)controller).Visible))
					{
						Type typeController = controller.GetType();
						bool ctrlvst = ((bool)typeController.InvokeMember("GetState",
							BindingFlags.InvokeMethod |
							BindingFlags.NonPublic |
							BindingFlags.Instance, null,
							controller, new object[] { ((int)2) }));

						validationResult = ctrlvst;
					}
				}
				if (validationResult == true)
				{
					// The control runs its own checks and adds its messages to
					// inputValidationErrors.
					ValidationResult validationResult2 = controller.ValidateInput(inputValidationErrors);
					if (validationResult2 == ValidationResult.Ok)
					{
						// The conditional-required check runs only after the control's own checks
						// passed, and only for properties flagged during initialization whose
						// IsRequired override answers true for the current control values.
						if (classInfo.ConditionalRequiredProperties.ContainsKey(controller.DataObjectPropertyName))
						{
							if (IsRequired(controller.DataObjectPropertyName, values, ValueSource.InputControls))
							{
								// Only null or a nullable wrapper without a value count as missing
								// here. The message goes to the errors and to the control's error
								// provider, and the result becomes RequiredViolation.
								if ((controller.Value is INullableValue && !((INullableValue)controller.Value).HasValue)
									|| controller.Value == null)
								{
                                    string informDetails = Globals.ResourceHandler.GetString("error_InputRequired", new object[] { GetNameForMessage(controller, classInfo.ConditionalRequiredProperties[controller.DataObjectPropertyName], classInfo) });
									validationResult2 = ValidationResult.RequiredViolation;
									inputValidationErrors.Add(new ErrorInfo(informDetails, controller));

									if (controller.ErrorProvider != null)
									{
										controller.ErrorProvider.SetError((Control)controller, informDetails);
									}
								}

							}

						}
					}
					// Every failing control joins invalidControls. Its visual state is changed
					// only when setInvalidStateToControls is true, and in that case passing
					// controls are set back to valid.
					if (validationResult2 != ValidationResult.Ok)
					{
						invalidControls.Add((Control)controller);
						if (setInvalidStateToControls)
						{
							controller.SetValidationState(false);
						}
					}
					else
					{
						if (setInvalidStateToControls)
						{
							controller.SetValidationState(true);
						}
					}

					// Invalid outranks CanSaveButInvalid. For example, results RequiredViolation,
					// TypeViolation and Ok give CanSaveButInvalid, then Invalid, and the result
					// stays Invalid.
					switch (validationResult2)
					{
						case ValidationResult.Ok:
							if (errorProvider != null)
							{
								errorProvider.SetError((Control)controller, null);
							}
							break;
						case ValidationResult.TypeViolation:
							valid = InputValidationResult.Invalid;
							break;
						default:
							if (valid != InputValidationResult.Invalid)
							{
								valid = InputValidationResult.CanSaveButInvalid;
							}
							break;
					}
				}
			}

			// Dynamic controls are added to the same tables and validated the same way, without
			// the conditional-required step.
			for (int i = 0; i < classInfo.DynamicDataControls.Count; i++)
			{
				IDataControl controller = classInfo.DynamicDataControls[i];
				// Create a concatenated ID consisting of all IDs for an controller
				string dynamicDataId = null;
				// All IDs are joined with "-" to form the key. IDs 1, 2 and 3 on class Person give
				// "Person.DynamicData-1-2-3".
				for (int j = 0; j < controller.DynamicDataDescription.Ids.Count; j++)
				{
					if (dynamicDataId != null)
					{
						dynamicDataId += "-";
					}
					dynamicDataId += controller.DynamicDataDescription.Ids[j].Id;
				}

				// The key is added with Hashtable.Add, so it must not equal any earlier key.
				values.Add(controller.DataObjectClassName + ".DynamicData-" + dynamicDataId, controller.Value);
				inputControls.Add(controller.DataObjectClassName + ".DynamicData-" + dynamicDataId, controller);

                // The dynamic control applies the rules copied onto it from its description during
                // initialization.
                ValidationResult validationResult = controller.ValidateInput(inputValidationErrors);

                if (validationResult != ValidationResult.Ok)
                {
                    invalidControls.Add((Control)controller);
                    if (setInvalidStateToControls)
                    {
						controller.SetValidationState(false);
                    }
                }
                else
                {
                    if (setInvalidStateToControls)
                    {
						controller.SetValidationState(true);
                    }
                }	

                switch (validationResult)
                {
                    case ValidationResult.Ok:
                        if (errorProvider != null)
                        {
                            errorProvider.SetError((Control)controller, null);
                        }
                        break;
                    case ValidationResult.TypeViolation:
                        valid = InputValidationResult.Invalid;
                        break;
                    default:
                        if (valid != InputValidationResult.Invalid)
                        {
                            valid = InputValidationResult.CanSaveButInvalid;
                        }
                        break;
                }
            }

			List<ErrorInfo> errorInfos = new List<ErrorInfo>();
            List<IDataControl> errorDataControls = new List<IDataControl>();

			// The override sees the control values with ValueSource.InputControls. A false result
			// without any message still lowers OK to CanSaveButInvalid, and Invalid is never
			// lowered.
			bool customValidationResult = OnValidating(values, inputControls, errorInfos, ValueSource.InputControls);
			
			// don't change a previously detected Invalid InputValidationResult (conceptional "greater than" specialization of ValidationResult)
			if (!customValidationResult && !(valid == InputValidationResult.Invalid))
			{
				// attention: the error message can be null, but is still not valid
				valid = InputValidationResult.CanSaveButInvalid;
			}

			// Each message from the override is added to the errors. Its control, if set and not
			// already listed, is added to invalidControls, set invalid and given the message,
			// whatever setInvalidStateToControls says. The control must implement IDataControl.
			if (!customValidationResult)
			{
				foreach (ErrorInfo errorInfo in errorInfos)
				{
					inputValidationErrors.Add(errorInfo);

                    if (errorInfo.Control != null && !invalidControls.Contains(errorInfo.Control))
                    {
                        invalidControls.Add(errorInfo.Control);
						((IDataControl)errorInfo.Control).SetValidationState(false);

                        if (((IDataControl)errorInfo.Control).ErrorProvider != null)
                        {
                            ((IDataControl)errorInfo.Control).ErrorProvider.SetError(errorInfo.Control, errorInfo.ErrorMessage);
                        }
                    }
				}
			}

			// Focus moves only on request and only when the result is not OK. The control returned
			// by SetFocusToFirstControl is kept as FirstInvalidControl.
			firstInvalidControl = null;
			if (setFocusToFirstInvalidInput && valid != InputValidationResult.OK)
			{
				firstInvalidControl = SetFocusToFirstControl(invalidControls);
			}

			return valid;
		}

		/// <summary>
		/// Marks or unmarks a control's caption label. When required, the suffix is appended once
		/// and/or the style made bold, and the static label handlers are attached so designer or
		/// code changes get the marker back. When not required, the suffix and bold style are
		/// removed and the handlers detached. A control without a caption label is left untouched.
		/// </summary>
		private void SetRequired(IDataControl dataControl, string requiredChars, bool requiredFieldBold, bool required)
		{
			#region Mark required fields

			if (dataControl.CaptionLabel != null)
			{
				if (required)
				{
					if (requiredChars != null)
					{
						// Appending only when the text lacks the suffix means repeated calls do
						// not stack it. For example, "City" becomes "City *", and "City *" stays
						// the same.
						if (!dataControl.CaptionLabel.Text.EndsWith(requiredChars))
						{
							try
							{
								// The static flag makes the TextChanged handler ignore this
								// change. The finally block clears it even if setting the text
								// throws.
								dontHandleCaptionLabelTextChanged = true;
								dataControl.CaptionLabel.Text += requiredChars;
							}
							finally
							{
								dontHandleCaptionLabelTextChanged = false;
							}
						}
						// The handler is attached after the text change, so it only reacts to
						// later edits of the label.
						dataControl.CaptionLabel.TextChanged += new EventHandler(captionLabel_TextChanged);
					}

					if (requiredFieldBold)
					{
						try
						{
							dontHandleCaptionLabelFontChanged = true;
							// A new Font with the bold style added keeps the name and size. The
							// flag stops the FontChanged handler from reacting to this assignment.
							dataControl.CaptionLabel.Font = new Font(dataControl.CaptionLabel.Font.Name, dataControl.CaptionLabel.Font.Size, dataControl.CaptionLabel.Font.Style | FontStyle.Bold);
						}
						finally
						{
							dontHandleCaptionLabelFontChanged = false;
						}

						dataControl.CaptionLabel.FontChanged += new EventHandler(captionLabel_FontChanged);
					}
				}
				else
				{
					if (requiredChars != null)
					{
						// remove required characters
						if (dataControl.CaptionLabel.Text.EndsWith(requiredChars))
						{
							// The handler is detached before the suffix is cut, so it does not put
							// the suffix back. Cutting removes exactly the suffix length from the
							// end.
							dataControl.CaptionLabel.TextChanged -= new EventHandler(captionLabel_TextChanged);
							string text = dataControl.CaptionLabel.Text.Substring(0, dataControl.CaptionLabel.Text.Length - requiredChars.Length);
							try
							{
								dontHandleCaptionLabelTextChanged = true;
								dataControl.CaptionLabel.Text = text;
							}
							finally
							{
								dontHandleCaptionLabelTextChanged = false;
							}
						}
					}

					if (requiredFieldBold)
					{
						// The handler is detached before the bold style is removed, and the new
						// Font keeps every other style bit.
						dataControl.CaptionLabel.FontChanged -= new EventHandler(captionLabel_FontChanged);
						try
						{
							dontHandleCaptionLabelFontChanged = true;
							dataControl.CaptionLabel.Font = new Font(dataControl.CaptionLabel.Font.Name, dataControl.CaptionLabel.Font.Size, dataControl.CaptionLabel.Font.Style & ~FontStyle.Bold);
						}
						finally
						{
							dontHandleCaptionLabelFontChanged = false;
						}
					}
				}
			}
			#endregion
		}

        /// <summary>
        /// Finds this instance's stored entry for a dynamic control by comparing the first ID of
        /// its description with the first ID of each entry, and returns null when nothing matches.
        /// A description without IDs throws.
        /// </summary>
        private DynamicData FindDynamicData(IDataControl dataControl)
        {
            if (dataControl.DynamicDataDescription.Ids.Count > 0)
            {
                int idOfInterest = dataControl.DynamicDataDescription.Ids[0].Id;
                for (int k = 0; k < dynamicData.Count; k++)
                {
                    if (dynamicData[k].Ids.Count > 0 && dynamicData[k].Ids[0] == idOfInterest)
                    {
                        return dynamicData[k];
                    }
                }
                return null;
            }
            else
            {
                throw new Exception("The dynamic control '" + ((Control)dataControl).Name + "' does not store any ID for the dynamic data");
            }
        }

        /// <summary>
        /// Looks the control's description up again in the registered list for this class name,
        /// matched by first ID, and returns null when no registered description matches. The class
        /// name must have an entry in the static dictionary.
        /// </summary>
        private DynamicDataDescription FindDynamicDataDescription(IDataControl dataControl)
        {
            List<DynamicDataDescription> dynamicDataDescriptionList = dynamicDataDescriptions[GetType().Name];

            if (dataControl.DynamicDataDescription.Ids.Count > 0)
            {
                int idOfInterest = dataControl.DynamicDataDescription.Ids[0].Id;
                for (int k = 0; k < dynamicDataDescriptionList.Count; k++)
                {
                    if (dynamicDataDescriptionList[k].Ids.Count > 0 && dynamicDataDescriptionList[k].Ids[0].Id == idOfInterest)
                    {
                        return dynamicDataDescriptionList[k];
                    }
                }
                return null;
            }
            else
            {
                throw new Exception("The dynamic control '" + ((Control)dataControl).Name + "' does not store any ID for the dynamic data");
            }
        }
        #endregion

        #region Private Static Methods

        //handle changed Text
        private static void captionLabel_TextChanged(object sender, EventArgs e)
		{
			// Setting the Text below raises TextChanged again, and the static flag makes that
			// nested call return here instead of looping.
			if (dontHandleCaptionLabelTextChanged)
			{
				// call by application code
				return;
			}
			
			// call by designer
			Control captionLabel = (Control)sender;
			// When the label text is replaced elsewhere, the suffix from the most recent
			// initialization is put back. For example, "Town" becomes "Town *".
			if (RequiredInfoChars != null && !captionLabel.Text.EndsWith(RequiredInfoChars))
			{
				try
				{
					dontHandleCaptionLabelTextChanged = true;
					captionLabel.Text += RequiredInfoChars;
				}
				finally
				{
					dontHandleCaptionLabelTextChanged = false;
				}
			}
		}

		//handle changed Font
		private static void captionLabel_FontChanged(object sender, EventArgs e)
		{
			// The bold style is restored only while RequiredFieldBold from the last initialization
			// is true, and never during the code's own font changes.
			if (dontHandleCaptionLabelFontChanged || !RequiredFieldBold)
			{
				return;
			}
			Control captionLabel = (Control)sender;
			if ((captionLabel.Font.Style & FontStyle.Bold) != FontStyle.Bold)
			{
				try
				{
					dontHandleCaptionLabelFontChanged = true;
					captionLabel.Font = new Font(captionLabel.Font.Name, captionLabel.Font.Size, captionLabel.Font.Style | FontStyle.Bold);
				}
				finally
				{
					dontHandleCaptionLabelFontChanged = false;
				}
			}
		}

		/// <summary>
		/// Shared by all instances and all labels. They are set only around the code's own label
		/// changes so the static handlers can tell those apart from outside edits.
		/// </summary>
		private static bool dontHandleCaptionLabelTextChanged = false;
		private static bool dontHandleCaptionLabelFontChanged = false;
		#endregion
	}
}
