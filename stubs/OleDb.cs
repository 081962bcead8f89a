// Stand-in for System.Data.OleDb and the Jet OLE DB provider, which Mono lacks: only what Form1 calls.
// Fill hands the SelectCommand's SQL to SQLite (Mono.Data.Sqlite) on the file that the connection
// string's Data Source names, found in the current folder, and fills the DataSet as DataAdapter does.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;
using WindowsApplication1;

namespace System.Data.OleDb
{
	public enum OleDbType
	{
		Integer = 3,
		VarWChar = 202
	}

	public class OleDbConnection
	{
		public string ConnectionString { get; set; }
	}

	public class OleDbParameter
	{
		public OleDbParameter (string parameterName, OleDbType dbType, int size, string srcColumn)
			: this (parameterName, dbType, size, ParameterDirection.Input, false, 0, 0, srcColumn, DataRowVersion.Current, null)
		{
		}

		public OleDbParameter (string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value)
		{
			ParameterName = parameterName;
			OleDbType = dbType;
			Size = size;
			Direction = direction;
			IsNullable = isNullable;
			Precision = precision;
			Scale = scale;
			SourceColumn = srcColumn;
			SourceVersion = srcVersion;
			Value = value;
		}

		public string ParameterName { get; }
		public OleDbType OleDbType { get; }
		public int Size { get; }
		public ParameterDirection Direction { get; }
		public bool IsNullable { get; }
		public byte Precision { get; }
		public byte Scale { get; }
		public string SourceColumn { get; }
		public DataRowVersion SourceVersion { get; }
		public object Value { get; }
	}

	public class OleDbCommand
	{
		public string CommandText { get; set; }
		public OleDbConnection Connection { get; set; }
		/// <summary>
		/// Parameters is a plain List here, whereas OleDbCommand exposes an
		/// OleDbParameterCollection.
		/// </summary>
		public List<OleDbParameter> Parameters { get; } = new List<OleDbParameter> ();
	}

	public class OleDbDataAdapter : DataAdapter
	{
		public OleDbCommand SelectCommand { get; set; }
		public OleDbCommand InsertCommand { get; set; }
		public OleDbCommand UpdateCommand { get; set; }
		public OleDbCommand DeleteCommand { get; set; }

		public int Fill (DataSet dataSet, string srcTable)
		{
			// A missing SelectCommand gives a NullReferenceException here, unlike
			// DbDataAdapter.Fill, which throws InvalidOperationException; the command's Parameters
			// are never handed to SQLite.
			var source = (string)new DbConnectionStringBuilder { ConnectionString = SelectCommand.Connection.ConnectionString } ["Data Source"];
			var sqlite = new SqliteConnectionStringBuilder { DataSource = WindowsPath.InCurrentFolder (source), FailIfMissing = true };
			using (var connection = new SqliteConnection (sqlite.ToString ()))
			using (var command = new SqliteCommand (SelectCommand.CommandText, connection)) {
				connection.Open ();
				using (var reader = command.ExecuteReader ())
					return Fill (dataSet, srcTable, reader, 0, 0);
			}
		}
	}
}
