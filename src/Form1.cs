/*
 * Shows a table of country rows in a data grid and offers a button that loads the same kind of
 * rows from an external COM component. Main runs the form. The constructor hooks Load and then
 * builds every component in InitializeComponent, which chains the connection, four adapter
 * commands, typed dataset, view and grid, so the grid reads DataView1 and DataView1 reads the
 * dataset's COUNTRY table. When the form loads, the adapter fills that table through the SELECT
 * command. A click creates the COM object by its ProgID, sets its properties by late binding,
 * passes the dataset by reference to be loaded, and then shows either the component's error text
 * or a success box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1
{
	public class Form1 : System.Windows.Forms.Form
	{

		/// <summary>
		/// Windows Forms needs a single-threaded apartment, and so does the COM object created in
		/// Button1_Click, which runs on this thread.
		/// </summary>
		[STAThread]
		public static void Main ()
		{
			// Blocks until the form closes, pumping the messages that raise Load and Click.
			Application.Run (new Form1 ());
		}

		private System.Data.OleDb.OleDbConnection _OleDbConnection1;
		internal virtual System.Data.OleDb.OleDbConnection OleDbConnection1 {
			get { return _OleDbConnection1; }
			// Synchronized on an instance setter locks on the form itself, so two threads cannot
			// swap the field at the same moment; the getter takes no lock.
			[MethodImpl (MethodImplOptions.Synchronized)]
			set
			{
				// Both null checks do nothing, so this setter only stores the value; Button1 is
				// the one property whose setter moves event handlers across.
				if (_OleDbConnection1 != null) {
				}

				_OleDbConnection1 = value;
				if (_OleDbConnection1 != null) {
				}

			}
		}

		private System.Data.DataView _DataView1;
		internal virtual System.Data.DataView DataView1 {
			get { return _DataView1; }
			[MethodImpl (MethodImplOptions.Synchronized)]
			set
			{
				if (_DataView1 != null) {
				}

				_DataView1 = value;
				if (_DataView1 != null) {
				}

			}
		}

		private System.Windows.Forms.DataGrid _DataGrid1;
		internal virtual System.Windows.Forms.DataGrid DataGrid1 {
			get { return _DataGrid1; }
			[MethodImpl (MethodImplOptions.Synchronized)]
			set
			{
				if (_DataGrid1 != null) {
				}

				_DataGrid1 = value;
				if (_DataGrid1 != null) {
				}

			}
		} 

		private System.Data.OleDb.OleDbDataAdapter _OleDbDataAdapter1;
		internal virtual System.Data.OleDb.OleDbDataAdapter OleDbDataAdapter1 {
			get { return _OleDbDataAdapter1; }
			[MethodImpl (MethodImplOptions.Synchronized)]
			set
			{
				if (_OleDbDataAdapter1 != null) {
				}

				_OleDbDataAdapter1 = value;
				if (_OleDbDataAdapter1 != null) {
				}

			}
		}

		private DataSet1 _DataSet11;
		internal virtual DataSet1 DataSet11 {
			get { return _DataSet11; }
			[MethodImpl (MethodImplOptions.Synchronized)]
			set
			{
				if (_DataSet11 != null) {
				}

				_DataSet11 = value;
				if (_DataSet11 != null) {
				}

			}
		}

		private System.Data.OleDb.OleDbCommand _OleDbSelectCommand1;
		internal virtual System.Data.OleDb.OleDbCommand OleDbSelectCommand1 {
			get { return _OleDbSelectCommand1; }
			[MethodImpl (MethodImplOptions.Synchronized)]
			set
			{
				if (_OleDbSelectCommand1 != null) {
				}

				_OleDbSelectCommand1 = value;
				if (_OleDbSelectCommand1 != null) {
				}

			}
		}

		private System.Data.OleDb.OleDbCommand _OleDbInsertCommand1;
		internal virtual System.Data.OleDb.OleDbCommand OleDbInsertCommand1 {
			get { return _OleDbInsertCommand1; }
			[MethodImpl (MethodImplOptions.Synchronized)]
			set
			{
				if (_OleDbInsertCommand1 != null) {
				}

				_OleDbInsertCommand1 = value;
				if (_OleDbInsertCommand1 != null) {
				}

			}
		}

		private System.Data.OleDb.OleDbCommand _OleDbUpdateCommand1;
		internal virtual System.Data.OleDb.OleDbCommand OleDbUpdateCommand1 {
			get { return _OleDbUpdateCommand1; }
			[MethodImpl (MethodImplOptions.Synchronized)]
			set
			{
				if (_OleDbUpdateCommand1 != null) {
				}

				_OleDbUpdateCommand1 = value;
				if (_OleDbUpdateCommand1 != null) {
				}

			}
		}

		private System.Data.OleDb.OleDbCommand _OleDbDeleteCommand1;
		internal virtual System.Data.OleDb.OleDbCommand OleDbDeleteCommand1 {
			get { return _OleDbDeleteCommand1; }
			[MethodImpl (MethodImplOptions.Synchronized)]
			set
			{
				if (_OleDbDeleteCommand1 != null) {
				}

				_OleDbDeleteCommand1 = value;
				if (_OleDbDeleteCommand1 != null) {
				}

			}
		} 

		public Form1 ()
		{
			// Load is subscribed before InitializeComponent, but it fires only when the form is
			// first shown, so Form1_Load always finds the adapter and dataset already built.
			Load += new System.EventHandler (this.Form1_Load);

			//This call is required by the Win Form Designer.
			InitializeComponent ();
		}

		//Form overrides dispose to clean up the component list.
		protected override void Dispose (bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer;
			// the null check covers the case where no container was ever created.
			if (disposing) {
				if (components != null) {
					components.Dispose ();
				}
			}
			// Disposes the form's own handle and its child controls, the grid and the button.
			base.Dispose (disposing);
		}

		private System.Windows.Forms.Button _Button1;
		internal virtual System.Windows.Forms.Button Button1 {
			get { return _Button1; }
			[MethodImpl (MethodImplOptions.Synchronized)]
			set
			{
				if (_Button1 != null) {
					// Unhooking the old button before storing the new one keeps a replaced button
					// from still running Button1_Click.
					_Button1.Click -= Button1_Click;
				}

				_Button1 = value;
				if (_Button1 != null) {
					// Assigning this property in InitializeComponent is the only place
					// Button1_Click gets wired to a click.
					_Button1.Click += Button1_Click;
				}

			}
		}

	    private System.ComponentModel.IContainer components;

		[DebuggerStepThrough()]
		private void InitializeComponent ()
		{
			// Every component is created before any property is set, because later steps
			// cross-reference them; DataView1.Table, for example, needs DataSet11 to exist
			// already.
			this.OleDbConnection1 = new System.Data.OleDb.OleDbConnection();
			this.DataView1 = new System.Data.DataView();
			this.DataSet11 = new DataSet1();
			this.DataGrid1 = new System.Windows.Forms.DataGrid();
			this.OleDbDataAdapter1 = new System.Data.OleDb.OleDbDataAdapter();
			this.OleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.OleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.OleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.OleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.Button1 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.DataView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataSet11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).BeginInit();
			// BeginInit and SuspendLayout defer validation and layout until every property is set;
			// the matching EndInit and ResumeLayout calls at the end must stay paired with these.
			this.SuspendLayout();
			// 
			//OleDbConnection1
			// 
			this.OleDbConnection1.ConnectionString = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database " + "Locking Mode=1;Jet OLEDB:Database Password=;Data Source=\"C:\\Jdoe\\Delphi\\Paradox" + "View\\ActiveX\\Demo\\TEST.MDB\";Password=;Jet OLEDB:Engine Type=5;Jet OLEDB:Global " + "Bulk Transactions=1;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database" + "=;Jet OLEDB:SFP=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:New Dat" + "abase Password=;Jet OLEDB:Create System Database=False;Jet OLEDB:Don\'t Copy Local" + "e on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;" + "Jet OLEDB:Encrypt Database=False";
			// 
			//DataView1
			// 
			this.DataView1.Table = DataSet11.COUNTRY;
			// 
			//DataSet11
			// 
			this.DataSet11.DataSetName = "DataSet1";
			// The dataset's locale controls how its string comparisons and sorting behave, which
			// includes the sorting done through DataView1.
			this.DataSet11.Locale = new System.Globalization.CultureInfo("en");
			// 
			//DataGrid1
			// 
			this.DataGrid1.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			// An empty DataMember makes the grid bind straight to the view's rows instead of to a
			// child list.
			this.DataGrid1.DataMember = "";
			// Binding to the view rather than to the table lets sorting and filtering on DataView1
			// change what the grid shows without touching the stored rows.
			this.DataGrid1.DataSource = this.DataView1;
			this.DataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			// With the grid at (16, 48) and 476 by 216 inside a 504 by 266 client area, 504 − 16 −
			// 476 leaves a 12-pixel right margin and 266 − 48 − 216 a 2-pixel bottom margin;
			// anchoring on all four sides keeps these margins when the form is resized.
			this.DataGrid1.Location = new System.Drawing.Point(16, 48);
			this.DataGrid1.Name = "DataGrid1";
			this.DataGrid1.Size = new System.Drawing.Size(476, 216);
			this.DataGrid1.TabIndex = 0;
			// 
			//OleDbDataAdapter1
			// 
			this.OleDbDataAdapter1.DeleteCommand = this.OleDbDeleteCommand1;
			this.OleDbDataAdapter1.InsertCommand = this.OleDbInsertCommand1;
			this.OleDbDataAdapter1.SelectCommand = this.OleDbSelectCommand1;
			// Maps the source table "Table" to the dataset table COUNTRY, with each of the five
			// columns mapped to a column of the same name.
			this.OleDbDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {new System.Data.Common.DataTableMapping("Table", "COUNTRY", new System.Data.Common.DataColumnMapping[] {new System.Data.Common.DataColumnMapping("Area", "Area"), new System.Data.Common.DataColumnMapping("Capital", "Capital"), new System.Data.Common.DataColumnMapping("Continent", "Continent"), new System.Data.Common.DataColumnMapping("Name", "Name"), new System.Data.Common.DataColumnMapping("Population", "Population")})});
			this.OleDbDataAdapter1.UpdateCommand = this.OleDbUpdateCommand1;
			// 
			//OleDbDeleteCommand1
			// 
			this.OleDbDeleteCommand1.CommandText = "DELETE FROM COUNTRY WHERE (Name = ?) AND (Area = ? OR ? IS NULL AND Area IS NULL)" + " AND (Capital = ? OR ? IS NULL AND Capital IS NULL) AND (Continent = ? OR ? IS " + "NULL AND Continent IS NULL) AND (Population = ? OR ? IS NULL AND Population IS " + "NULL)";
			// All four commands share the single connection, so they all work against the same
			// database file.
			this.OleDbDeleteCommand1.Connection = this.OleDbConnection1;
			// OLE DB binds ? placeholders by position, not by name, so these Add calls must follow
			// the order of the ? marks in the DELETE text exactly.
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Name", System.Data.OleDb.OleDbType.VarWChar, 24, System.Data.ParameterDirection.Input, false, 0, 0, "Name", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Area", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Area", System.Data.DataRowVersion.Original, null));
			// Each nullable column appears twice in the WHERE clause, so it needs a second
			// parameter bound to the same original value: if a row's original Area was null, "Area
			// = ?" cannot match, but "? IS NULL AND Area IS NULL" does, so the row is still found.
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Area1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Area", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Capital", System.Data.OleDb.OleDbType.VarWChar, 24, System.Data.ParameterDirection.Input, false, 0, 0, "Capital", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Capital1", System.Data.OleDb.OleDbType.VarWChar, 24, System.Data.ParameterDirection.Input, false, 0, 0, "Capital", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Continent", System.Data.OleDb.OleDbType.VarWChar, 24, System.Data.ParameterDirection.Input, false, 0, 0, "Continent", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Continent1", System.Data.OleDb.OleDbType.VarWChar, 24, System.Data.ParameterDirection.Input, false, 0, 0, "Continent", System.Data.DataRowVersion.Original, null));
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Population", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Population", System.Data.DataRowVersion.Original, null));
			// Every WHERE parameter reads DataRowVersion.Original, so a delete matches only a
			// database row that still holds the values first loaded; if another change altered the
			// row, nothing matches.
			this.OleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Population1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Population", System.Data.DataRowVersion.Original, null));
			// 
			//OleDbInsertCommand1
			// 
			this.OleDbInsertCommand1.CommandText = "INSERT INTO COUNTRY(Area, Capital, Continent, Name, Population) VALUES (?, ?, ?, " + "?, ?)";
			// Parameters bind by position in the same order as the column list, Area first and
			// Population last, each taking the row's current value.
			this.OleDbInsertCommand1.Connection = this.OleDbConnection1;
			this.OleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Area", System.Data.OleDb.OleDbType.Integer, 0, "Area"));
			this.OleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Capital", System.Data.OleDb.OleDbType.VarWChar, 24, "Capital"));
			this.OleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Continent", System.Data.OleDb.OleDbType.VarWChar, 24, "Continent"));
			this.OleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Name", System.Data.OleDb.OleDbType.VarWChar, 24, "Name"));
			this.OleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Population", System.Data.OleDb.OleDbType.Integer, 0, "Population"));
			// 
			//OleDbSelectCommand1
			// 
			this.OleDbSelectCommand1.CommandText = "SELECT Area, Capital, Continent, Name, Population FROM COUNTRY";
			// Only SELECT carries no parameters; Fill runs it, and its column names line up with
			// the table mapping.
			this.OleDbSelectCommand1.Connection = this.OleDbConnection1;
			// 
			//OleDbUpdateCommand1
			// 
			this.OleDbUpdateCommand1.CommandText = "UPDATE COUNTRY SET Area = ?, Capital = ?, Continent = ?, Name = ?, Population = " + "? WHERE (Name = ?) AND (Area = ? OR ? IS NULL AND Area IS NULL) AND (Capital = ? " + "OR ? IS NULL AND Capital IS NULL) AND (Continent = ? OR ? IS NULL AND Continent I" + "S NULL) AND (Population = ? OR ? IS NULL AND Population IS NULL)";
			// The SET values come first and read the current row version; the WHERE values follow
			// and read the original version, matching the placeholder order.
			this.OleDbUpdateCommand1.Connection = this.OleDbConnection1;
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Area", System.Data.OleDb.OleDbType.Integer, 0, "Area"));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Capital", System.Data.OleDb.OleDbType.VarWChar, 24, "Capital"));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Continent", System.Data.OleDb.OleDbType.VarWChar, 24, "Continent"));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Name", System.Data.OleDb.OleDbType.VarWChar, 24, "Name"));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Population", System.Data.OleDb.OleDbType.Integer, 0, "Population"));
			// Name is compared with no null alternative, so an original null Name can never match
			// and that row's update affects nothing.
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Name", System.Data.OleDb.OleDbType.VarWChar, 24, System.Data.ParameterDirection.Input, false, 0, 0, "Name", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Area", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Area", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Area1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Area", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Capital", System.Data.OleDb.OleDbType.VarWChar, 24, System.Data.ParameterDirection.Input, false, 0, 0, "Capital", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Capital1", System.Data.OleDb.OleDbType.VarWChar, 24, System.Data.ParameterDirection.Input, false, 0, 0, "Capital", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Continent", System.Data.OleDb.OleDbType.VarWChar, 24, System.Data.ParameterDirection.Input, false, 0, 0, "Continent", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Continent1", System.Data.OleDb.OleDbType.VarWChar, 24, System.Data.ParameterDirection.Input, false, 0, 0, "Continent", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Population", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Population", System.Data.DataRowVersion.Original, null));
			this.OleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Population1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Population", System.Data.DataRowVersion.Original, null));
			// 
			//Button1
			// 
			this.Button1.Location = new System.Drawing.Point(152, 8);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(200, 23);
			this.Button1.TabIndex = 1;
			this.Button1.Text = "Load Paradox";
			// 
			//Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			// AutoScaleBaseSize sets the font baseline that positions and sizes are scaled from
			// when the system font differs.
			this.ClientSize = new System.Drawing.Size(504, 266);
			// The button is added before the grid, so it sits first in the control collection and
			// in front of the grid.
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.DataGrid1);
			this.Name = "Form1";
			this.Text = "Zentevel Paradox Viewer: ActiveX edition";
			((System.ComponentModel.ISupportInitialize)(this.DataView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataSet11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGrid1)).EndInit();
			// Passing false applies the deferred layout without forcing an immediate pass; the
			// anchors take effect from here.
			this.ResumeLayout(false);
		}

		private void Form1_Load (object sender, System.EventArgs e)
		{
			// Fill opens the connection when it is closed and closes it again afterwards, running
			// OleDbSelectCommand1 and adding its rows to the dataset under the given table name.
			this.OleDbDataAdapter1.Fill (this.DataSet11, "Country");
		}

		private void Button1_Click (object sender, System.EventArgs e)
		{

			// CreateObject with an empty server name starts the COM class registered under this
			// ProgID on the local machine; it throws if the class is not registered.
			object PXView = Interaction.CreateObject("PdxViewA.TZentevelParadoxReader", "");
			// With late binding, each property is set by name through InvokeMember, so a
			// misspelled name only fails at run time.
			PXView.GetType().InvokeMember("FileName", System.Reflection.BindingFlags.SetProperty, null, PXView, new object[] {@"c:\jdoe\delphi\paradoxview\activex\demo\delphi\country.db"});
			PXView.GetType().InvokeMember("Mode", System.Reflection.BindingFlags.SetProperty, null, PXView, new object[] {4});
			PXView.GetType().InvokeMember("UniqueFields", System.Reflection.BindingFlags.SetProperty, null, PXView, new object[] {"NAME"});
			// The dataset goes in an argument array so the component can replace it; the result is
			// read back from this array, not from the field.
			object[] args = new object[] {DataSet11};
			System.Reflection.ParameterModifier byRefModifier = new System.Reflection.ParameterModifier(1);
			// Marking argument 0 as by-reference lets the COM call write a new object into
			// args[0].
			byRefModifier[0] = true;
			var modifiers = new System.Reflection.ParameterModifier[1];
			modifiers[0] = byRefModifier;
			PXView.GetType().InvokeMember("LoadToRecordset", System.Reflection.BindingFlags.InvokeMethod, null, PXView, args, modifiers, null, null);
			// The cast throws if the component hands back anything other than a DataSet1; a null
			// comes through as null.
			DataSet11 = (DataSet1)args[0];
			// LastErrorMessage is compared with an empty string using binary comparison: only an
			// exact empty result shows the success box, and any other text is shown as the
			// message.
			if (Operators.ConditionalCompareObjectEqual(PXView.GetType().InvokeMember("LastErrorMessage", System.Reflection.BindingFlags.GetProperty, null, PXView, new object[] { }), "", false))
			{
				Interaction.MsgBox("Data succesfully loaded", MsgBoxStyle.OkOnly, null);
			}
			else
			{
				// The property is read a second time here rather than reused from the check above.
				Interaction.MsgBox(PXView.GetType().InvokeMember("LastErrorMessage", System.Reflection.BindingFlags.GetProperty, null, PXView, new object[] { }), MsgBoxStyle.OkOnly, null);
			}
			// Dropping the reference leaves the COM object to be released when the garbage
			// collector finalizes its wrapper, not at this line.
			PXView = null;
		}

	}
	
	
}
