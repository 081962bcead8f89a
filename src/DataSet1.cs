/*
 * Builds a DataSet with one COUNTRY table whose columns run Area, Capital, Continent, Name,
 * Population (grid indexes 0 to 4), keyed on Name.
 */
using System.Data;

namespace WindowsApplication1
{
	public class DataSet1 : DataSet
	{
		public DataTable COUNTRY { get; }

		public DataSet1 ()
		{
			COUNTRY = Tables.Add ("COUNTRY");
			COUNTRY.Columns.Add ("Area", typeof (int));
			COUNTRY.Columns.Add ("Capital", typeof (string));
			COUNTRY.Columns.Add ("Continent", typeof (string));
			COUNTRY.PrimaryKey = new DataColumn[] { COUNTRY.Columns.Add ("Name", typeof (string)) };
			COUNTRY.Columns.Add ("Population", typeof (int));
		}
	}
}
