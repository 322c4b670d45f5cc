/*
 * Rebuilds the area, concentrator and meter tables from tb_DeviceList by sending one list of SQL
 * statements to the DBInterface. The tables are emptied and refilled in order, areas first,
 * because the concentrator and meter inserts join on tb_Area to get AreaID.
 */
using System.Collections.Generic;
using System.Linq;

namespace SmartSet
{
    class SyncDeviceListClass
    {
        private DBInterface dbAccess;
        public SyncDeviceListClass(DBInterface dbaccess)
        {
            dbAccess = dbaccess;
        }

        public bool SyncDeviceList()
        {

            List<string> sql = new List<string>();

            sql.Add("Delete from tb_Area");
            sql.Add("Insert into tb_Area(AreaName) SELECT DISTINCT tb_DeviceList.AreaName FROM tb_DeviceList");
            sql.Add("Delete from tb_Concentrator");
            sql.Add("Insert into tb_Concentrator(DeviceNo, AccountNo,Address,ConcentratorName,ConcentratorNo,AreaID,SapId) select DeviceNo, AccountNo,Address,Name,ConcentratorNo,b.ID,SapId from tb_DeviceList a, tb_Area b where a.DeviceType=0 and a.AreaName=b.AreaName order by a.ID");
            // Self-join sets each concentrator's ConcentratorID to the ID of the row whose
            // DeviceNo matches its ConcentratorNo, so it must follow the insert.
            sql.Add("Update tb_Concentrator a, tb_Concentrator b set a.ConcentratorID=b.ID where b.DeviceNo=a.ConcentratorNo");
            sql.Add("Delete from tb_Meter");
            // Meters start with ConcentratorID 0; the next update fills it, and meters whose
            // ConcentratorNo matches no concentrator keep 0.
            sql.Add("Insert into tb_Meter(DeviceNo, AccountNo,Address,MeterName,ConcentratorNo,ConcentratorID,AreaID,SapId) select a.DeviceNo,a.AccountNo,a.Address,a.Name,a.ConcentratorNo,0,c.ID,a.SapId from tb_DeviceList a, tb_Area c where a.DeviceType=1 and a.AreaName=c.AreaName order by a.ID");
            sql.Add("Update tb_Meter a, tb_Concentrator b set a.ConcentratorID=b.ID where b.DeviceNo=a.ConcentratorNo");

            // True only when ExecuteSQL returns a positive number.
            return dbAccess.ExecuteSQL(sql) > 0;
        }

    }

}
