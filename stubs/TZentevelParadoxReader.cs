// Stand-in for the ActiveX Paradox reader that Button1_Click creates by its ProgId
// (PdxViewA.TZentevelParadoxReader), for where the OS is not Windows: only the members that the form calls.
// LoadToRecordset reads the Paradox table through pxlib (Debian's pxlib1, libpx.so.0).
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using WindowsApplication1;

namespace PdxViewA
{
	public class TZentevelParadoxReader
	{
		const int pxfAlpha = 0x01, pxfCurrency = 0x05, pxfNumber = 0x06, pxfTimestamp = 0x15;

		[DllImport ("libpx.so.0")] static extern void PX_boot ();
		[DllImport ("libpx.so.0")] static extern IntPtr PX_new ();
		[DllImport ("libpx.so.0")] static extern int PX_open_file (IntPtr pxdoc, string filename);
		[DllImport ("libpx.so.0")] static extern int PX_set_targetencoding (IntPtr pxdoc, string encoding);
		[DllImport ("libpx.so.0")] static extern int PX_get_num_fields (IntPtr pxdoc);
		[DllImport ("libpx.so.0")] static extern int PX_get_num_records (IntPtr pxdoc);
		[DllImport ("libpx.so.0")] static extern IntPtr PX_get_field (IntPtr pxdoc, int i);
		[DllImport ("libpx.so.0")] static extern IntPtr PX_retrieve_record (IntPtr pxdoc, int recno);
		[DllImport ("libpx.so.0")] static extern void PX_delete (IntPtr pxdoc);

		static TZentevelParadoxReader ()
		{
			PX_boot ();
		}

		public string FileName { get; set; }
		public int Mode { get; set; }
		public string UniqueFields { get; set; }
		public string LastErrorMessage { get; private set; } = "";

		// Each record goes into the DataSet's table named after the file, each field into the column of its name;
		// a record whose UniqueFields match a row of the table updates that row, the others are added.
		public void LoadToRecordset (ref DataSet dataSet)
		{
			var file = WindowsPath.InCurrentFolder (FileName);
			var tableName = Path.GetFileNameWithoutExtension (file);
			var table = dataSet.Tables [tableName];
			var pxdoc = PX_new ();
			try {
				if (table == null)
					throw new Exception ("The DataSet has no table " + tableName);
				if (PX_open_file (pxdoc, file) < 0)
					throw new Exception ("Could not open file " + file);
				PX_set_targetencoding (pxdoc, "UTF-8");
				var columns = Enumerable.Range (0, PX_get_num_fields (pxdoc)).Select (i => table.Columns [Marshal.PtrToStringAnsi (Marshal.ReadIntPtr (PX_get_field (pxdoc, i)))]).ToArray ();
				var keys = (UniqueFields ?? "").Split (new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select (name => table.Columns [name.Trim ()]).ToArray ();
				for (int recno = 0; recno < PX_get_num_records (pxdoc); recno++) {
					var values = PX_retrieve_record (pxdoc, recno);
					var record = table.NewRow ();
					for (int i = 0; i < columns.Length; i++)
						if (columns [i] != null)
							record [columns [i]] = Value (Marshal.ReadIntPtr (values, i * IntPtr.Size));
					var row = keys.Length == 0 ? null : table.Rows.Cast<DataRow> ().FirstOrDefault (r => keys.All (k => r [k].Equals (record [k])));
					if (row == null)
						table.Rows.Add (record);
					else
						foreach (var column in columns.Where (c => c != null))
							row [column] = record [column];
				}
				LastErrorMessage = "";
			} catch (Exception e) {
				LastErrorMessage = e.Message;
			} finally {
				PX_delete (pxdoc);
			}
		}

		static object Value (IntPtr value)
		{
			if (Marshal.ReadByte (value) != 0)
				return DBNull.Value;
			switch (Marshal.ReadInt32 (value, 4)) {
			case pxfAlpha:
				return Marshal.PtrToStringAnsi (Marshal.ReadIntPtr (value, 8));
			case pxfCurrency:
			case pxfNumber:
			case pxfTimestamp:
				return BitConverter.Int64BitsToDouble (Marshal.ReadInt64 (value, 8));
			default:
				return Marshal.ReadInt64 (value, 8);
			}
		}
	}
}
