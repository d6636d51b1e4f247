/*
 * Holds eight control types as a value type, each in a plain field behind a get/set property with
 * no checks. Because it is a struct, reading it out of a property gives a copy, and setting a type
 * on that copy leaves the stored value unchanged.
 */
using System;

namespace AlneTia.Data
{
	/// <summary>
	/// The control types InitializeDataBinding creates for dynamic data; set by the application before binding dynamic data.
	/// </summary>
	public struct DynamicControlTypes
	{
		/// <summary>
		/// Every field is null until set, as in default(DynamicControlTypes); nothing here checks
		/// that a type was set or that it is a control.
		/// </summary>
		private Type labelType;
		private Type textBoxType;
		private Type numberTextBoxType;
		private Type dateTextBoxType;
		private Type dateTimeTextBoxType;
		private Type timeTextBoxType;
		private Type comboBoxType;
		private Type checkBoxType;

		public Type LabelType
		{
			get { return labelType; }
			set { labelType = value; }
		}

		public Type TextBoxType
		{
			get { return textBoxType; }
			set { textBoxType = value; }
		}

		public Type NumberTextBoxType
		{
			get { return numberTextBoxType; }
			set { numberTextBoxType = value; }
		}

		public Type DateTextBoxType
		{
			get { return dateTextBoxType; }
			set { dateTextBoxType = value; }
		}

		public Type DateTimeTextBoxType
		{
			get { return dateTimeTextBoxType; }
			set { dateTimeTextBoxType = value; }
		}

		public Type TimeTextBoxType
		{
			get { return timeTextBoxType; }
			set { timeTextBoxType = value; }
		}

		public Type ComboBoxType
		{
			get { return comboBoxType; }
			set { comboBoxType = value; }
		}

		public Type CheckBoxType
		{
			get { return checkBoxType; }
			set { checkBoxType = value; }
		}
	}
}
