/*
 * Drives Form1 through its controls and checks the COUNTRY rows its DataGrid shows after the form
 * opens and after the Load Paradox button runs. Grid and RowCount look up the grid by control name
 * and count its bound rows, and ClickLoadParadox returns the message box text the click produced.
 * The third test runs in a temporary folder holding only TEST.MDB, then restores the current
 * folder before deleting it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace WindowsApplication1.Tests
{
	public class Form1Tests
	{
		// The sample databases are copied beside the tests; the stand-ins find them in the current folder.
		public Form1Tests ()
		{
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
		}

		static Form1 Start ()
		{
			var form = new Form1 ();
			form.Show ();
			return form;
		}

		static DataGrid Grid (Form1 form)
		{
			return (DataGrid)form.Controls ["DataGrid1"];
		}

		static int RowCount (DataGrid grid)
		{
			// Counts the rows the grid is bound to, through the binding manager for its DataSource
			// and DataMember.
			return grid.BindingContext [grid.DataSource, grid.DataMember].Count;
		}

		// Clicks "Load Paradox"; a timer started before the click reads the modal message box and closes it.
		static string ClickLoadParadox (Form1 form)
		{
			string message = null;
			var timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) => {
				foreach (Form open in Application.OpenForms) {
					if (open != form) {
						timer.Stop ();
						// The text comes by reflection from the open form's non-public msgbox_text
						// field; if that field is absent, GetField returns null and GetValue
						// throws.
						message = (string)open.GetType ().GetField ("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (open);
						open.Close ();
						return;
					}
				}
			};
			timer.Start ();
			((Button)form.Controls ["Button1"]).PerformClick ();
			// PerformClick returns only after the modal box is closed, so message already holds
			// the timer's read; if no box opened, null comes back.
			return message;
		}

		[Fact]
		public void StartShowsTheCountriesOfTestMdbInTheGrid ()
		{
			using (var form = Start ()) {
				var grid = Grid (form);
				Assert.Equal (4, RowCount (grid));
				// Indexes follow COUNTRY's column order, so column 3 is Name and column 0 is Area.
				Assert.Equal ("Argentina", grid [0, 3]);
				Assert.Equal ("Canada", grid [2, 3]);
				Assert.Equal (9976147, grid [2, 0]);
				Assert.Equal ("Mexico", grid [3, 3]);
			}
		}

		[Fact]
		public void LoadParadoxUpdatesTheMatchingRowAndAddsTheOthers ()
		{
			using (var form = Start ()) {
				Assert.Equal ("Data succesfully loaded", ClickLoadParadox (form));
				var grid = Grid (form);
				// Four rows from TEST.MDB plus three new ones; Canada's row is updated in place,
				// not added again, because Name is the key.
				Assert.Equal (7, RowCount (grid));
				Assert.Equal ("Canada", grid [2, 3]);
				Assert.Equal (9984670, grid [2, 0]);
				Assert.Equal (38000000, grid [2, 4]);
				Assert.Equal ("Chile", grid [4, 3]);
				Assert.Equal ("Santiago", grid [4, 1]);
				Assert.Equal ("Peru", grid [6, 3]);
			}
		}

		[Fact]
		public void LoadParadoxWithoutCountryDbShowsTheReadersErrorAndKeepsTheTable ()
		{
			var folder = Directory.CreateDirectory (Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ())).FullName;
			try {
				File.Copy ("TEST.MDB", Path.Combine (folder, "TEST.MDB"));
				Environment.CurrentDirectory = folder;
				using (var form = Start ()) {
					Assert.Equal ("Could not open file country.db", ClickLoadParadox (form));
					var grid = Grid (form);
					Assert.Equal (4, RowCount (grid));
					Assert.Equal (9976147, grid [2, 0]);
				}
			} finally {
				Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
				Directory.Delete (folder, true);
			}
		}
	}
}
