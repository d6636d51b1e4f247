using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;

using AlneTia.Data;
using AlneTia.Common.NullableTypes;
using AlneTia.Data.VehicleData;
using AlneTia.Common;
using AlneTia.Utils.Collections;

namespace AlneTia.Controls
{
    [DefaultEvent("SelectionChanged")]
	public class AOVehiclePackageList : AOVehicleList
	{
		#region Member Variables

		/// <summary>
		/// Source of every row in the DataTable; each row stores the package index and vehicle
		/// index into this list, so the list must not be reordered or shrunk without rebuilding the
		/// table.
		/// </summary>
		private VehiclePackages vehiclePackageList = null;

		/// <summary>
		/// Mirror of the selected rows as package/vehicle pairs; its Cleared, Inserted and Removed
		/// events push changes made by callers back into SelectedRows.
		/// </summary>
		private VehicleReferences selectedVehicles = null;

		/// <summary>
		/// While set, the override of OnSelectionChanged(SelectionChangedEventArgs) returns at
		/// once, so a table rebuild in Refresh() does not rewrite selectedVehicles.
		/// </summary>
		private bool dontExecuteOnSelectionChanged = false;

		/// <summary>
		/// While set, the selectedVehicles handlers ignore collection changes; set whenever the
		/// control itself refills selectedVehicles, so the refill does not loop back into
		/// SelectedRows and raise extra events.
		/// </summary>
		private bool dontHandleSelectionChangings = false;

		#endregion Member Variables

		#region Constructor

		/// <summary>
		/// The constructor adds the Vehicle.LocalId id column that CheckIdColumn later requires,
		/// and hooks the selection collection events.
		/// </summary>
		public AOVehiclePackageList() : base()
		{
			// Primary-ID-Spalte hinzufügen
			Columns.Add("Vehicle.LocalId", VehicleListColumnType.Id, "Vehicle.LocalId", 100, 10, false, false, false);

			Legend.RowMargin = 2;
			Legend.ItemPadding = 1;

			// Selektierte Fahrzeuge (im Paket)
			selectedVehicles = new VehicleReferences();
			selectedVehicles.Cleared += new CollectionClear(selectedVehicles_Cleared);
			selectedVehicles.Inserted += new CollectionChange(selectedVehicles_Inserted);
			selectedVehicles.Removed += new CollectionChange(selectedVehicles_Removed);
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// VehiclePackages, das von der VehiclePackageList dargestellt wird
		/// </summary>
		[Description("Referenziert ein VehiclePackages-Objekt mit den darzustellenden Daten")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public VehiclePackages VehiclePackageList
		{
			get { return vehiclePackageList; }
			set
			{
				// Assigning null keeps the old package reference and only shows an empty table, so
				// the getter still returns the previous value.
				if (value != null)
				{
					this.vehiclePackageList = value;

					// Da ein neues VehiclePackages-Objekt verwendet wird, muss eine neue Implementierung zur Darstellung
					// erzeugt werden
					CreateDataTable(true);
				}
				else
				{
					base.DataTable = new AODataTable();
				}
			}
		}

		/// <summary>
		/// Gibt die aktuell in der Liste dargestellten (dem DataView entsprechenden) VehiclePackage-Objekte zurück
		/// </summary>
		[Description("Gibt ein Array von VehiclePackage-Objekten zurück, das die aktuell in der Liste dargestellten (dem DataView entsprechenden) VehiclePackage-Objekte referenziert")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public VehiclePackage[] FilteredVehiclePackages
		{
			get
			{
				// One entry per visible row of the view, in view order; a package holding several
				// vehicles appears once per vehicle.
				VehiclePackage[] filteredVehiclePackages = new VehiclePackage[this.dataView.Count];

				for (int i = 0; i < this.dataView.Count; i++)
				{
					int vehiclePackageIndex = Convert.ToInt32(this.dataView[i]["__VehiclePackage_Index__"]);
					filteredVehiclePackages[i] = vehiclePackageList[vehiclePackageIndex];
				}

				return filteredVehiclePackages;
			}
		}

		/// <summary>
		/// Überschreibt die Basismethod DataTable, so dass die Sichtbarkeit an Browsable-Ebene festgelegt werden kann
		/// </summary>
		[Description("Gibt eine Referenz auf das vom Steuerelement implizit verwendete DataTable-Objekt zurück")]
		[DefaultValue(null)]
		[Browsable(false)]
		public new DataTable DataTable
		{
			get
			{
				return base.DataTable;
			}
		}

		/// <summary>
		/// Liste mit allen seleltierten VehiclePackage-Verknüpfungen
		/// </summary>
		[Description("Auflistung aller aktuell selektierten VehiclePackage- und Vehicle-Objekte")]
		public VehicleReferences SelectedVehicles
		{
			get { return selectedVehicles; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Prüft, ob die primäre Spalte der Liste etwas dem VehiclePackage-Objekt zugrundeliegendes beinhaltet
		/// </summary>
		private void CheckIdColumn()
		{
			if (Columns.PrimaryKeyColumn != null)
			{
				// Prüfen, ob ID-Spalte noch so ist, wie vom Steuerelement angelegt wurde
				// oder ob versucht wurde, kundenspezifische Eigenschaften zur Primary-Spalte zu machen
				// Dafür dürfen kundenspezifische Eigenschaften eingesetzt werden

				if (Columns.PrimaryKeyColumn.DataField != "Vehicle.LocalId")
				{
					throw new AOException("The ID column of the VehicleList '" + Name + "' is not set to the data field 'Vehicle.LocalId'. Consider that the control adds such a column in the constructor. The code must have changed the default ID column.");
				}
			}
			else
			{
				throw new AOException("The VehicleList '" + Name + "' does not contain an ID column." +
					"Consider that the control adds such a column in the constructor. The code must have removed the default ID column.");
			}
		}

		/// <summary>
		/// Aktuallisiert die Liste mit den Daten des referenzierten VehiclePackages
		/// Nach Aktualisierung der Elemente und Zusammenstellung des data Views wird SetSorting() aufgerufen um das Sortieren zu ermöglichen
		/// Sollte primaryKeyValuesForSelection nicht Nothing sein, erfolgt dann eine Selektion des Elements mit den entsprechenden Werten
		/// Sollte keines der Elemente diese Schlüsselwerten besitzen, wird das erste selektiert
		/// </summary>
		private void Refresh(StringCollection primaryKeyValuesForSelection, bool restoreSelection,
            bool recreateDataTable)
		{
			// Prüfen, ob die Primärspalte auf dem Standard ist
			CheckIdColumn();

			try
			{
				// Suppresses SelectionChanged from the base refresh so that at most one event is
				// raised here, after the comparison.
				dontFireSelectionChangeEvents = true;

				// A copy is needed because selectedVehicles is cleared below before the old and
				// new selections are compared.
				VehicleReferences selectedRowsOld = new VehicleReferences();
				
				// Wenn die Selektion wiederhergestellt werden soll
				// werden die alten Selektionswerte als Referenzen auf die Objekte gesichert
				// um das herauszufinden
				if (restoreSelection)
				{
					foreach(VehicleReference vr in selectedVehicles)
					{
						selectedRowsOld.Add(vr);
					}
				}

				if (recreateDataTable)
				{
					// DataTable neu aufbauen lassen
					CreateDataTable(false);
				}

				// Liste aktualisieren
				base.Refresh(primaryKeyValuesForSelection, false);

				try
				{
					dontHandleSelectionChangings = true;

					// Das ganze muss auch in der selectedVehicles-Collection geschehen
					selectedVehicles.Clear();

					// Nachselektion
					if (restoreSelection)
					{
						// Nachselektion, da wir auf die alte Liste zugegriffen haben,
						// von der es neue Datenreferenzen gibt

						for (int i = 0; i < SelectedRows.Count; i++)
						{
							DataRow selectedRow = SelectedRows[i];

							// VehiclePackage-Index
							int vehiclePackageIndex = Convert.ToInt32(selectedRow["__VehiclePackage_Index__"]);

							// Vehicle-Index
							int vehicleIndex = Convert.ToInt32(selectedRow["__Vehicle_Index__"]);
							
							// Hängenbleibende Events
							selectedVehicles.Add(vehiclePackageList[vehiclePackageIndex],
								vehiclePackageList[vehiclePackageIndex].Vehicles[vehicleIndex]);
						}

						// Prüfen, ob die alten und neuen Referenzen identisch sind

						bool raiseSelectionEvents = false;

						// Vorher und nachher müssen stimmen
						if (selectedRowsOld.Count == selectedVehicles.Count)
						{
							// Counts old entries whose vehicle is found among the new entries;
							// with equal counts, counter equal to the count means the same
							// vehicles are selected, compared by reference.
							int counter = 0;

							for (int i = 0; i < selectedRowsOld.Count; i++)
							{
								for (int j = 0; j < selectedVehicles.Count; j++)
								{
									// Referenzen sind identisch
									if (selectedRowsOld[i].Vehicle == selectedVehicles[j].Vehicle)
									{
										counter++;
										break;
									}
								}
							}

							// Example: old {A,B}, new {A,C} gives counter 1 against count 2, so
							// the event is raised.
							raiseSelectionEvents = (counter != selectedVehicles.Count);
						}
						else
						{
							raiseSelectionEvents = true;
						}

						if (raiseSelectionEvents)
						{
							OnSelectionChanged();
						}
					}
				}
				finally
				{
					dontHandleSelectionChangings = false;
				}
			}
			finally
			{
				dontFireSelectionChangeEvents = false;
			}

			// Redraws in every case, because the selection may have changed even when no event was
			// raised.
			Invalidate();
		}

		/// <summary>
		/// Erstellt eine neue DataTable, wenn eine neue Datenliste direkt im Code zugewiesen wird
		/// </summary>
		private void CreateDataTable(bool clearSelectedVehicles)
		{
			if (vehiclePackageList != null)
			{
				// Sanity-Check: Die Spalten derder Liste sollten bereits im Designer definiert worden sein
				if (Columns.Count == 0)
				{
					// Columns must be defined before the data is set, so only the listed
					// properties are read by reflection.
					throw new ArgumentException("Zur Erhöhung der Performance und Verminderung des Speicherverbrauchs ist es zwingend notwendig, dass die Spalten der Liste definiert werden, bevor das VehiclePackages-Objekt gesetzt wird");
				}

				// Das Datenprotokoll erstellen
				AODataTable dataTable = new AODataTable();

				Type vehiclePackageType = typeof(VehiclePackage);
				Type vehicleType = typeof(Vehicle);

				PropertyInfo[] vehiclePackageProperties = vehiclePackageType.GetProperties();
				PropertyInfo[] vehicleProperties = vehicleType.GetProperties();

				// Datenspalten in der DataTable anlegen
				for (int i = 0; i < vehiclePackageProperties.Length; i++)
				{
					// Prefix anhängen
					string columnName = "VehiclePackage." + vehiclePackageProperties[i].Name;

					// Spalte im DataView aufnehmen, wenn sie im Columns-Bereich der Liste zu finden ist
					// oder keine Columns-Einträge existieren (letzteres ist am ehesten beim zeitweiligen Entfernen der Spalten zu finden, etwa beim PlugIn)
					if (Columns.Count == 0 || (Columns.Count > 0 && Columns.Exists(columnName)))
					{
						Type columnDataType = vehiclePackageProperties[i].PropertyType;

						// Sollte es sich um einen NullableType handeln, wird der entsprechende Datentyp aufgelöst
						if (columnDataType.GetInterface("AlneTia.Common.NullableTypes.INullableValue") != null)
							columnDataType = AlneTia.Common.NullableTypes.Utils.ConvertNullableTypeToValueType(columnDataType);
						columnDataType = System.Nullable.GetUnderlyingType(columnDataType) ?? columnDataType;

						string columnDataTypeName = columnDataType.Name;

						// Spalte hinzufügen
						DataColumn column = dataTable.Columns.Add(columnName, columnDataType);

						// Prüfen, ob die Spalte als PrimaryKey definiert ist
						if (Columns.PrimaryKeyColumn != null && columnName == Columns.PrimaryKeyColumn.DataField)
						{
							// Primärspalte setzen
							dataTable.PrimaryKey = new DataColumn[] { column };
						}
					}
				}

				// Datenspalten in der DataTable anlegen
				for (int i = 0; i < vehicleProperties.Length; i++)
				{
					// Prefix anhängen
					string columnName = "Vehicle." + vehicleProperties[i].Name;

					// Spalte im DataView aufnehmen, wenn sie im Columns-Bereich der Liste zu finden ist
					// oder keine Columns-Einträge existieren (letzteres ist am ehesten beim zeitweiligen Entfernen der Spalten zu finden, etwa beim PlugIn)
					if (Columns.Count == 0 || (Columns.Count > 0 && Columns.Exists(columnName)))
					{
						Type columnDataType = vehicleProperties[i].PropertyType;

						// Sollte es sich um einen NullableType handeln, wird der entsprechende Datentyp aufgelöst
						if (columnDataType.GetInterface("AlneTia.Common.NullableTypes.INullableValue") != null)
							columnDataType = AlneTia.Common.NullableTypes.Utils.ConvertNullableTypeToValueType(columnDataType);
						columnDataType = System.Nullable.GetUnderlyingType(columnDataType) ?? columnDataType;

						string columnDataTypeName = columnDataType.Name;

						// Spalte hinzufügen
						DataColumn column = dataTable.Columns.Add(columnName, columnDataType);

						// Prüfen, ob die Spalte als PrimaryKey definiert ist
						if (Columns.PrimaryKeyColumn != null && columnName == Columns.PrimaryKeyColumn.DataField)
						{
							// Primärspalte setzen
							dataTable.PrimaryKey = new DataColumn[] { column };
						}
					}
				}

				// Jeder VehiclePackage-Eintrag in der Liste bekommt einen Index zur Einordnung in die vehiclePackageList
				dataTable.Columns.Add("__VehiclePackage_Index__", typeof(int));

				// der Index für das Vehicle im vehiclePackage ist extra und wird nicht als normale Spalte verwaltet
				dataTable.Columns.Add("__Vehicle_Index__", typeof(int));


				// Row order is package by package, then vehicle by vehicle; a package without
				// vehicles produces no row.
				for (int j = 0; j < vehiclePackageList.Count; j++)
				{
					for (int k = 0; k < vehiclePackageList[j].Vehicles.Count; k++)
					{
						DataRow row = dataTable.NewRow();

						for (int i = 0; i < vehiclePackageProperties.Length; i++)
						{
							// Spaltenname
							string columnName = vehiclePackageProperties[i].Name;

							// Prefix anhängen
							string vehiclePackageColumnName = "VehiclePackage." + columnName;

							// Wenn die Spalte vorhanden ist oder gar keine Spalten vorhanden sind
							// (letzteres ist am ehesten beim zeitweiligen Entfernen der Spalten zu finden, etwa beim PlugIn)
							if (Columns.Count == 0 || (Columns.Count > 0 && Columns.Exists(vehiclePackageColumnName)))
							{
								// Property-Wert auslesen
								object val = vehiclePackageType.InvokeMember(columnName,
									BindingFlags.GetProperty, null,	vehiclePackageList[j], null);

								// Nullable wrappers are stored through GetDataValueFromNullable,
								// and plain nulls become DBNull, because DataRow values cannot be
								// null.
								if (val is INullableValue)
								{
									// Nullable-Values in Datenbank-taugliche Gegenseiten umwandeln
									row[vehiclePackageColumnName] = AlneTia.Common.NullableTypes.Utils.GetDataValueFromNullable(val as INullableValue);
								}
								else
								{
									if (val != null) row[vehiclePackageColumnName] = val;
									else row[vehiclePackageColumnName] = DBNull.Value;
								}
							}
						}

						for (int i = 0; i < vehicleProperties.Length; i++)
						{
							// Spaltenname
							string columnName = vehicleProperties[i].Name;

							// Prefix anhängen
							string vehicleColumnName = "Vehicle." + columnName;

							// Wenn die Spalte vorhanden ist oder gar keine Spalten vorhanden sind
							// (letzteres ist am ehesten beim zeitweiligen Entfernen der Spalten zu finden, etwa beim PlugIn)
							if (Columns.Count == 0 || (Columns.Count > 0 && Columns.Exists(vehicleColumnName)))
							{
								// Property-Wert auslesen
								object val = vehicleType.InvokeMember(columnName,
									BindingFlags.GetProperty, null, vehiclePackageList[j].Vehicles[k], null);

								if (val is INullableValue)
								{
									// Nullable-Values in Datenbank-taugliche Gegenseiten umwandeln
									row[vehicleColumnName] = AlneTia.Common.NullableTypes.Utils.GetDataValueFromNullable(val as INullableValue);
								}
								else
								{
									if (val != null) row[vehicleColumnName] = val;
									else row[vehicleColumnName] = DBNull.Value;
								}
							}
						}

						// Index setzen
						row["__VehiclePackage_Index__"] = j;
						row["__Vehicle_Index__"] = k;

						dataTable.Rows.Add(row);
					}
				}

				// neue Tabelle übergeben
				base.DataTable = dataTable;
			}
		}

		/// <summary>
		/// Rewrites selectedVehicles from the rows chosen in the list; SelectionChanged is raised
		/// only when the refresh methods are not suppressing it.
		/// </summary>
		protected override void OnSelectionChanged(AOVehicleList.SelectionChangedEventArgs e)
		{
			if (this.dontExecuteOnSelectionChanged) return;

			// Das ganze muss auch in der selectedVehicles-Collection geschehen
			try
			{
				dontHandleSelectionChangings = true;

				selectedVehicles.Clear();

				for (int i = 0; i < e.SelectedRows.Count; i++)
				{
					DataRow selectedRow = e.SelectedRows[i];

					// VehiclePackage-Index
					int vehiclePackageIndex = Convert.ToInt32(selectedRow["__VehiclePackage_Index__"]);
					
					// Vehicle-Index
					int vehicleIndex = Convert.ToInt32(selectedRow["__Vehicle_Index__"]);

					/// Hängenbleibende Events
					// Fahrzeug
					selectedVehicles.Add(vehiclePackageList[vehiclePackageIndex],
						vehiclePackageList[vehiclePackageIndex].Vehicles[vehicleIndex]);
				}
			}
			finally
			{
				dontHandleSelectionChangings = false;
			}

			if (!this.dontFireSelectionChangeEvents)
			{
				OnSelectionChanged();
			}
		}

		/// <summary>
		/// Hier muss bei der Aktualisierung der Elemente auch die DataTable mit den Daten gefüllt werden.
		/// Die DataTable kann durch zwei Quellen gefüllt werden: Durch einen DataReader und durch ein VehiclePackages-Objekt
		/// </summary>
		public override void Refresh()
		{
			try
			{
				// The rebuild must not clear selectedVehicles, because the ids for reselection are
				// read from it afterwards.
				dontExecuteOnSelectionChanged = true;
				// DataTable neu aufbauen lassen
				CreateDataTable(false);
			}
			finally
			{
				dontExecuteOnSelectionChanged = false;
			}

			// Primärwert vom zuletzt selektierten Element feststellen
			StringCollection preselectedIDs = new StringCollection();

			string primaryKeyColIDName = this.Columns.PrimaryKeyColumn.DataField;

			// The id field has the form Type.Property; only the prefixes VehiclePackage and
			// Vehicle are handled, so any other prefix leaves preselectedIDs empty.
			if (primaryKeyColIDName.IndexOf(".") > -1)
			{
				// Name der Information: VehiclePackage oder Vehicle
				string typeName = primaryKeyColIDName.Split('.')[0];

				// Name der Eigenschaft, deren Zustand die ID bildet
				string propertyName = primaryKeyColIDName.Split('.')[1];
				
				// Type-Einordnung für Reflexion
				Type type = null;
				
				PropertyInfo localIdPropertyInfo = null;

				switch (typeName)
				{
					case "VehiclePackage":
						type = typeof(VehiclePackage);
						localIdPropertyInfo = type.GetProperty(propertyName);
						break;

					case "Vehicle":
						type = typeof(Vehicle);
						localIdPropertyInfo = type.GetProperty(propertyName);
						break;
				}

				foreach (VehicleReference vr in this.selectedVehicles)
				{
					// Wert aus Referenzobjekt holen
					object objValue = null;

					switch (typeName)
					{
						case "VehiclePackage":
							objValue = vr.VehiclePackage;
							break;

						case "Vehicle":
							objValue = vr.Vehicle;
							break;

						default:
							objValue = null;
							break;
					}

					if (objValue != null)
					{
						// ID holen
						object localIdValue = localIdPropertyInfo.GetValue(objValue, BindingFlags.Public | BindingFlags.GetProperty, null,
							null, null);
						
						if (localIdValue != null)
						{
							preselectedIDs.Add(localIdValue.ToString());
						}
					}
				}
			}

			// With nothing to restore, the plain base refresh runs without reselection.
			if (preselectedIDs.Count > 0)
			{
				// Liste aktualisieren
				// Wir übergeben indirekt die vorselektierten Werte
				Refresh(preselectedIDs, true, false);
			}
			else
			{
				// Liste aktualisieren
				// Basisklassenmethode
				base.Refresh();
			}
		}

		/// <summary>
		/// Hier muss bei der Aktualisierung der Elemente auch die DataTable mit den Daten gefüllt werden.
		/// Die DataTable kann durch zwei Quellen gefüllt werden: Durch einen DataReader und durch ein VehiclePackages-Objekt
		/// </summary>
		public override void Refresh(string primaryKeyValueForSelection)
		{
			// Prüfen, ob die Primärspalte auf dem Standard ist
			CheckIdColumn();

			try
			{
				dontFireSelectionChangeEvents = true;

				// Alter Selektionszustand
				// Vergleich macht Sinn sowieso nur, wenn es ein selektiertes Element gab
				bool raiseSelectionEvents = (selectedVehicles.Count > 1);

				// Kopie der selektierten VehiclePackage/Vehicle-Erzeugen
				// Die Kopie bietet Zugriff auf die Referenzen, die auch geändert wurden
				VehicleReferences selectedVehiclesOld = new VehicleReferences();

				foreach (VehicleReference vr in this.selectedVehicles)
					selectedVehiclesOld.Add(vr);

				// DataTable neu aufbauen lassen
				CreateDataTable(false);

				// Liste aktualisieren
				base.Refresh(primaryKeyValueForSelection);

				try
				{
					dontHandleSelectionChangings = true;

					// Das ganze muss auch in der selectedVehicles-Collection geschehen
					selectedVehicles.Clear();

					// Nachselektion
					for (int i = 0; i < this.SelectedRows.Count; i++)
					{
						DataRow selectedRow = this.SelectedRows[i];

						// VehiclePackage-Index
						int vehiclePackageIndex = Convert.ToInt32(selectedRow["__VehiclePackage_Index__"]);

						// Vehicle-Index
						int vehicleIndex = Convert.ToInt32(selectedRow["__Vehicle_Index__"]);

						
						// Hängenbleibende Events
						selectedVehicles.Add(vehiclePackageList[vehiclePackageIndex],
							vehiclePackageList[vehiclePackageIndex].Vehicles[vehicleIndex]);
					}
				}
				finally
				{
					dontHandleSelectionChangings = false;
				}

				// Prüfung, ob sich der Selektionszustand geändert hat

				if (!raiseSelectionEvents)
				{
					// Ist genau eine Referenz selektiert?
					if (this.selectedVehicles.Count == 1 && selectedVehiclesOld.Count == 1)
					{
						// Referenz muss sich geändert haben, wenn die Referenziertem unterschiedlich sind
						if (selectedVehiclesOld[0].Vehicle.LocalId != primaryKeyValueForSelection)
						{
							raiseSelectionEvents = true;
						}
					}
					else
					{
						// Wenn nicht genau 1 Referenz selektiert ist, hat sich der Zustand geändert, da ein vorher gab
						// es genau 1 Referenz
						raiseSelectionEvents = true;
					}
				}

				if (raiseSelectionEvents)
				{
					OnSelectionChanged();
				}
			}
			finally
			{
				dontFireSelectionChangeEvents = false;
			}
		}

		/// <summary>
		/// Hier muss bei der Aktualisierung der Elemente auch die DataTable mit den Daten gefüllt werden.
		/// Die DataTable kann durch zwei Quellen gefüllt werden: Durch einen DataReader und durch ein VehiclePackages-Objekt
		/// </summary>
		public override void Refresh(StringCollection primaryKeyValuesForSelection)
		{
			Refresh(primaryKeyValuesForSelection, true, true);
		}

		/// <summary>
		/// Entfernt die ausgewählten Objekte aus der Auflistung und aktualisiert die Liste.
		/// </summary>
		public override void RemoveSelectedObjects()
		{
			for (int i = 0; i < this.selectedVehicles.Count; i++)
			{
				vehiclePackageList.Remove(this.selectedVehicles[i].VehiclePackage);
			}

			/// Das ganze muss auch in der selectedVehicles-Collection geschehen
			try
			{
				dontHandleSelectionChangings = true;

				selectedVehicles.Clear();
			}
			finally
			{
				dontHandleSelectionChangings = false;
			}

			// Frisches Aufsetzen der Liste. Datatable wird wieder neu aufgebaut. Alles außer der Selektion wird hier neu gesetzt.
			CreateDataTable(false);
			InitializeControl(true);
			UpdateRecordStatesCount();
			SetSorting();

			// Neu zeichnen!
			Invalidate();
		}

		#endregion Methods

		#region Event-Caller

		public delegate void SelectionChangedHandler(object sender, SelectionChangedEventArgs e);

		public class SelectionChangedEventArgs : EventArgs
		{
			/// <summary>
			/// Die von der Selektion betroffenen Fahrzeuge
			/// </summary>
			public VehicleReferences SelectedVehicles = new VehicleReferences();
		}

		/// <summary>
		/// Tritt auf wenn sich die Datenselektionsmenge ändert
		/// </summary>
		[Description("Tritt auf wenn sich die Datenselektionsmenge ändert")]
		public event SelectionChangedHandler SelectionChanged = null;

		/// <summary>
		/// Passes the live selectedVehicles collection rather than a copy, so handlers see later
		/// changes to it.
		/// </summary>
		protected virtual void OnSelectionChanged()
		{
			if (this.SelectionChanged != null)
			{
				SelectionChangedEventArgs e = new SelectionChangedEventArgs();
				e.SelectedVehicles = this.selectedVehicles;
				this.SelectionChanged(this, e);
			}
		}

		#endregion Event-Caller

		/// <summary>
		/// Wechselt zum gewünschten Element in der Liste, indem dieses soweit wie möglich in die 
		/// Mitte gescrollt wird.
		/// Befindet sich das Element nicht im angezeigten Paket, geschieht nichts
		/// </summary>
		public void EnsureVisible(VehiclePackage vehiclePackage)
		{
			// The package index is used as the row index; this matches the view only while every
			// package has one vehicle and the view is unsorted and unfiltered.
			int rowIndex = vehiclePackageList.IndexOf(vehiclePackage);

			if (rowIndex > -1)
			{
				base.EnsureVisible(rowIndex);
			}
		}

		/// <summary>
		/// Reselektiert die Zeilen mit den angebenen Fahrzeugen.
		/// </summary>
		public void ReplaceSelection(VehicleReferences newSelection)
		{
			try
			{
				dontHandleSelectionChangings = true;

				selectedVehicles.Clear();

				StringCollection selItems = new StringCollection();

				foreach (VehicleReference vr in newSelection)
				{
					selItems.Add(vr.Vehicle.LocalId);
				}

				Refresh(selItems);
			}
			finally
			{
				dontHandleSelectionChangings = false;
			}
		}

		#region Event-Handling für selectedVehicles (Collection<VehicleReference>)

		/// <summary>
		/// Handles a reference added by a caller: selects each visible row whose package and
		/// vehicle match, skipping rows already selected, and raises SelectionChanged once if
		/// anything was added.
		/// </summary>
		private void selectedVehicles_Inserted(int index, Object value)
		{
			if (dontHandleSelectionChangings) return;

			bool inserted = false;

			VehicleReference vr = (VehicleReference)value;

			// Von der DataTable selektierte Zeile holen und als selektiert vormerken, wenn sie der Änderung enspricht
			for (int i = 0; i < this.DataView.Count; i++ )
			{
				// VehiclePackage-Index
				int vehiclePackageIndex = Convert.ToInt32(this.DataView[i]["__VehiclePackage_Index__"]);

				// Vehicle-Index
				int vehicleIndex = Convert.ToInt32(this.DataView[i]["__Vehicle_Index__"]);

				// Prüfung auf VehiclePackage
				if (vr.VehiclePackage == this.VehiclePackageList[vehiclePackageIndex])
				{
					// Prüfung auf Vehicle
					// Das referenzierte Fahrzeug muss dem Fahrzeug der Zeile entsprechen
					foreach (Vehicle v in vr.VehiclePackage.Vehicles)
					{
						if (v == vr.Vehicle && v == this.VehiclePackageList[vehiclePackageIndex].Vehicles[vehicleIndex])
						{
							// Prüfung auf doppelte Einträge
							bool alreadyExists = false;
							DataRow selectedRow = this.DataView[i].Row;

							foreach (DataRow existingRow in this.SelectedRows)
							{
								if (existingRow == selectedRow)
								{
									alreadyExists = true;
									break;
								}
							}

							if (!alreadyExists)
							{
								this.SelectedRows.Add(selectedRow);
								this.selectedIndices.Add(i);
								inserted = true;
							}
							break;
						}
					}
				}
			}

			if (inserted)
			{
				// Neu zeichnen!
				Invalidate();
				// neue Selektion mitteilen
				OnSelectionChanged();
			}
		}

		/// <summary>
		/// Handles a reference removed by a caller: deselects the matching rows and their indices,
		/// and raises SelectionChanged only if a row was actually deselected.
		/// </summary>
		private void selectedVehicles_Removed(int index, Object value)
		{
			if (dontHandleSelectionChangings) return;

			VehicleReference vr = (VehicleReference)value;

			bool removed = false;

			// Von der DataTable selektierte Zeile holen und als selektiert vormerken, wenn sie der Änderung enspricht
			for (int i = 0; i < this.DataView.Count; i++)
			{
				// VehiclePackage-Index
				int vehiclePackageIndex = Convert.ToInt32(this.DataView[i]["__VehiclePackage_Index__"]);

				// Vehicle-Index
				int vehicleIndex = Convert.ToInt32(this.DataView[i]["__Vehicle_Index__"]);
				
				// Prüfung auf VehiclePackage
				if (vr.VehiclePackage == VehiclePackageList[vehiclePackageIndex])
				{
					// Prüfung auf Vehicle
					// Das referenzierte Fahrzeug muss dem Fahrzeug der Zeile entsprechen
					foreach(Vehicle v in vr.VehiclePackage.Vehicles)
					{
						if (v == vr.Vehicle && v == VehiclePackageList[vehiclePackageIndex].Vehicles[vehicleIndex])
						{
							// duplicate Code, see SelectionChanged
							DataRow selectedRow = this.DataView[i].Row;

							for (int j = 0; j < this.SelectedRows.Count; j++)
							{
								if (this.SelectedRows[j] == selectedRow)
								{
									this.SelectedRows.RemoveAt(j);
									removed = true;
									break;
								}
							}

							// assumes, SelectionIndex is already orderd by index!
							for (int j = 0; j < this.selectedIndices.Count; j++)
							{
								if (this.selectedIndices[j] == i)
								{
									this.selectedIndices.RemoveAt(j);
									break;
								}
							}

							break;
						}
					}
				}
			}

			if (removed)
			{
				// neue Selektion mitteilen
				OnSelectionChanged();
				// Neu zeichnen!
				Invalidate();
			}
		}

		/// <summary>
		/// Handles Clear from a caller: deselects everything and always raises SelectionChanged,
		/// even if nothing was selected before.
		/// </summary>
		private void selectedVehicles_Cleared()
		{
			if (dontHandleSelectionChangings) return;

			// alles löschen
			SelectedRows.Clear();
			selectedIndices.Clear();

			// neue Selektion mitteilen
			OnSelectionChanged();
			// Neu zeichnen!
			Invalidate();
		}

		#endregion

	}
}
