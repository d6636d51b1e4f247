/*
 * Tests DataBindingBase, which binds a data object to WinForms controls, and also tests
 * AODataTable events and copying. Controls are matched to the object by DataObjectClassName and
 * DataObjectPropertyName. InitializeDataBinding carries the property attributes into those
 * controls. WriteDataIntoContainer and ReadDataFromContainer then move values between object and
 * controls, and ValidateData fills DataValidationErrors. BoundTextBox is the minimal IDataControl
 * used for every control, dynamic ones included.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AlneTia.Common.NullableTypes;
using AlneTia.Data;
using Xunit;

namespace AlneTia.Tests
{
	public class BoundCar : DataBindingBase
	{
		[Required]
		public string Name { get; set; }

		[Minimum(1)]
		[Maximum(9)]
		public int Doors { get; set; }
	}

	public class BoundOffer : DataBindingBase
	{
		[Required]
		public NullableInt32 Mileage { get; set; }

		[ConditionalRequired]
		public NullableInt32 Seats { get; set; }

		public string Body { get; set; }

		/// <summary>
		/// Values are keyed "Class.Property"; Seats counts as required only while Body reads "Bus",
		/// so with Body = "Bus" and Seats empty, ConditionalRequired gives "'BoundOffer.Seats' is
		/// required.".
		/// </summary>
		protected override bool IsRequired(string propertyName, Hashtable values, ValueSource source)
		{
			return (string)values["BoundOffer.Body"] == "Bus";
		}
	}

	/// <summary>
	/// The smallest IDataControl: a TextBox whose Value is its text, or an int for ValueType Integer.
	/// </summary>
	public class BoundTextBox : TextBox, IDataControl
	{
		public object Value
		{
			// Empty text stays a string even for Integer, so int.Parse is never handed an empty
			// string.
			get { return ValueType == ValueTypeEnum.Integer && Text.Length > 0 ? (object)int.Parse(Text) : Text; }
			set { Text = Convert.ToString(value); }
		}
		public DataBindingBase DataObject { get; set; }
		public bool IsDynamic { get; set; }
		public DynamicDataDescription DynamicDataDescription { get; set; }
		public bool InputRequired { get; set; }
		public bool InputConditionallyRequired { get; set; }
		public bool Nullable { get; set; }
		public object Minimum { get; set; }
		public object Maximum { get; set; }
		public object MaximumLength { get; set; }
		public string InputValidationRegularExpression { get; set; }
		public bool AutoValidate { get; set; }
		public bool AutoCheckValidity { get; set; }
		public bool ValidateContentInValue { get; set; }
		public Control CaptionLabel { get; set; }
		public string DataObjectClassName { get; set; }
		public string DataObjectPropertyName { get; set; }
		public Type BaseType { get { return typeof(string); } }
		public ValueTypeEnum ValueType { get; set; }
		public AlneTia.Data.ErrorProvider ErrorProvider { get; set; }
		public ValidationResult ValidateInput(ErrorInfos errorInfos) { return ValidationResult.Ok; }
		public void SetValidationState(bool valid) { }
	}

	public class DataBindingTests
	{
		[Fact]
		public void BindsWritesReadsAndValidatesRequiredMinimumMaximum()
		{
			Form form = new Form();
			BoundTextBox name = new BoundTextBox { DataObjectClassName = "BoundCar", DataObjectPropertyName = "Name", TabIndex = 0 };
			BoundTextBox doors = new BoundTextBox { DataObjectClassName = "BoundCar", DataObjectPropertyName = "Doors", TabIndex = 1 };
			form.Controls.Add(name);
			form.Controls.Add(doors);
			BoundCar car = new BoundCar { Name = "Golf", Doors = 5 };

			// Binding reads the attributes: Required on Name sets InputRequired, and the int
			// property Doors gives its control ValueType Int.
			car.InitializeDataBinding(form, null, true, false, null, false, true);
			Assert.True(name.InputRequired);
			Assert.Equal(ValueTypeEnum.Int, doors.ValueType);

			car.WriteDataIntoContainer();
			Assert.Equal("Golf", name.Text);
			Assert.Equal("5", doors.Text);
			// Right after writing, controls and object agree, so Dirty is false; editing the texts
			// below makes it true before any read.
			Assert.False(car.Dirty);
			Assert.True(car.ValidateData());

			name.Text = "";
			doors.Text = "0";
			Assert.True(car.Dirty);
			car.ReadDataFromContainer();
			Assert.Equal(0, car.Doors);
			// Empty Name breaks Required and Doors 0 is below Minimum(1), giving the two messages
			// checked next.
			Assert.False(car.ValidateData());
			Assert.Equal(new[] { "'BoundCar.Name' is required.", "'BoundCar.Doors' must not be less than 1." }, car.DataValidationErrors);

			name.Text = "Polo";
			doors.Text = "10";
			car.ReadDataFromContainer();
			Assert.False(car.ValidateData());
			// Doors 10 exceeds Maximum(9); with a single error GetDataValidationErrors returns
			// just that message.
			Assert.Equal("'BoundCar.Doors' must not be greater than 9.", car.GetDataValidationErrors());
		}

		[Fact]
		public void ReopenedFormReportsMissingNullableConditionalAndDynamicValues()
		{
			Type t = typeof(BoundTextBox);
			// Static setting shared by all DataBindingBase objects: every kind of dynamic control
			// is created as BoundTextBox, which the dynamic Colour field needs.
			DataBindingBase.DynamicControlTypes = new DynamicControlTypes { LabelType = t, TextBoxType = t, NumberTextBoxType = t,
				DateTextBoxType = t, DateTimeTextBoxType = t, TimeTextBoxType = t, ComboBoxType = t, CheckBoxType = t };
			BoundOffer offer = new BoundOffer { Body = "Bus" };
			// The same offer is bound to two fresh forms in turn; the assertion after the loop
			// expects each missing value once, so rebinding must not duplicate errors.
			for (int open = 0; open < 2; open++)
			{
				Form form = new Form();
				form.Controls.Add(new BoundTextBox { DataObjectClassName = "BoundOffer", DataObjectPropertyName = "Mileage", TabIndex = 0 });
				form.Controls.Add(new BoundTextBox { DataObjectClassName = "BoundOffer", DataObjectPropertyName = "Seats", TabIndex = 1 });
				form.Controls.Add(new BoundTextBox { DataObjectClassName = "BoundOffer", DataObjectPropertyName = "Body", TabIndex = 2 });
				DynamicDataDescription colour = new DynamicDataDescription { BoundControl = new BoundTextBox(), ValueTypeName = "String", Caption = "Colour" };
				colour.Ids.Add(new IdDefinition { Id = 7 });
				// A Required rule on the dynamic field; its message uses Caption, giving "'Colour'
				// is required.".
				colour.ValidationRules.Add(new ValidationRule(ValidationRuleKind.Required, null));
				offer.InitializeDataBinding(form, null, true, false, null, false, true,
					new List<DynamicDataDescription> { colour }, null, 0, 0, 0, 0, 0, false, false);
			}

			Assert.False(offer.ValidateData());
			Assert.Equal(new[] { "'BoundOffer.Mileage' is required.", "'BoundOffer.Seats' is required.", "'Colour' is required." }, offer.DataValidationErrors);
		}

		[Fact]
		public void AODataTableRaisesRowEvents()
		{
			AODataTable table = new AODataTable();
			table.Columns.Add("Id", typeof(string));
			string log = "";
			table.RowAdded += (s, e) => log += "added " + e.Row["Id"] + ";";
			// The row count of 2 in the log shows BeforeRowDeletion fires while row b is still in
			// the table.
			table.BeforeRowDeletion += (s, e) => log += "deleting " + e.Row["Id"] + " of " + table.Rows.Count + ";";
			table.Cleared += (s, e) => log += "cleared " + table.Rows.Count + ";";

			table.Rows.Add(new object[] { "a" });
			DataRow b = table.NewRow();
			b["Id"] = "b";
			table.Rows.Add(b);
			table.Rows.Remove(b);
			table.Clear();

			// Clear raises no BeforeRowDeletion for row a, and Cleared already sees an empty
			// table.
			Assert.Equal("added a;added b;deleting b of 2;cleared 0;", log);
		}

		[Fact]
		public void AODataTableCopyKeepsThePrimaryKey()
		{
			DataTable source = new DataTable("Cars");
			source.Columns.Add("Id", typeof(int));
			source.Columns.Add("Name", typeof(string));
			source.PrimaryKey = new[] { source.Columns["Id"] };
			source.Rows.Add(1, "Golf");
			source.Rows.Add(2, "Polo");

			// Rows.Find needs a primary key, so finding row 2 shows the copy kept Id as its key.
			AODataTable copy = new AODataTable(source);

			Assert.Equal("Polo", copy.Rows.Find(2)["Name"]);
		}
	}
}
