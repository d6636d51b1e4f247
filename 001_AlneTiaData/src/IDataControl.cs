using System;
using System.Windows.Forms;
using AlneTia.Common;

namespace AlneTia.Data
{
	/// <summary>
	/// An input control that the AlneTia data binding (<see cref="DataBindingBase"/>) binds to a property of a data object
	/// or to a dynamic data entry, and that validates its own input.
	/// </summary>
	public interface IDataControl : IAOControl
	{
		/// <summary>
		/// The data object whose values were last written into the control.
		/// </summary>
		DataBindingBase DataObject { get; set; }

		/// <summary>
		/// True if the control is bound to a dynamic data entry instead of a property.
		/// </summary>
		bool IsDynamic { get; set; }

		/// <summary>
		/// The description of the dynamic data the control is bound to.
		/// </summary>
		DynamicDataDescription DynamicDataDescription { get; set; }

		bool InputRequired { get; set; }

		/// <summary>
		/// Set by the data binding when a conditionally required property is currently required.
		/// </summary>
		bool InputConditionallyRequired { get; set; }

		bool Nullable { get; set; }

		object Minimum { get; set; }

		object Maximum { get; set; }

		object MaximumLength { get; set; }

		string InputValidationRegularExpression { get; set; }

		bool AutoValidate { get; set; }

		bool AutoCheckValidity { get; set; }

		/// <summary>
		/// Switched off by the data binding while it writes data object values into the control.
		/// </summary>
		bool ValidateContentInValue { get; set; }

		/// <summary>
		/// The label whose text names the control in error messages.
		/// </summary>
		Control CaptionLabel { get; set; }

		string DataObjectClassName { get; set; }

		string DataObjectPropertyName { get; set; }

		/// <summary>
		/// The type of the value the control manages.
		/// </summary>
		Type BaseType { get; }

		ValueTypeEnum ValueType { get; set; }

		ErrorProvider ErrorProvider { get; set; }

		/// <summary>
		/// Validates the input and adds the error messages to errorInfos.
		/// </summary>
		ValidationResult ValidateInput(ErrorInfos errorInfos);

		/// <summary>
		/// Shows the control as valid or invalid.
		/// </summary>
		void SetValidationState(bool valid);
	}
}
