/*
 * Looks up a unit's notation by its numeric enum id, using the reader method and connection it
 * inherits from DBAccess.
 */
using System;
using OleDbSqlite;

namespace DAL
{
    public class IUnit:DBAccess
    {
        public string GetUnitByEnumID(string enumid)
        {
            string _unit = "";
            long id;
            // Only text that parses as a long reaches the SQL; anything else returns the empty
            // string at once.
            if (!long.TryParse(enumid, out id))
                return _unit;
            string strSql = "select ui_notation from tb_unit_definition where enum_id=" + id + "";
            OleDbDataReader reader = null;
            try
            {
                reader = GetOleDataReader(strSql);
                // A null reader from a failed query makes Read throw, and the catch then returns
                // the empty string.
                if (reader.Read() && reader.HasRows)
                {
                    _unit = reader["ui_notation"].ToString();
                }
            }
            catch (Exception ex)
            { return _unit; }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return _unit;
        }
    }
}
