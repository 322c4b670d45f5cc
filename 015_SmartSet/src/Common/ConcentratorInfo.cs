/*
 * Holds the device identifier, meter number and communication type of one device as plain public
 * strings.
 */
using System.IO.Ports;
using BLL;

namespace SmartSet.Common
{
    public class ConcentratorInfo
    {
         public string spid;         //肯定有，具体到对象设备的唯一设备标识，在网络中存在标识
         public string meterno;      //有的话，以表号为主，有表号，就是电表；没有，就是集中器；
         public string CommType;     //1-232  2-MBUS  3-RS485
          
         public ConcentratorInfo()
         {
               
         }
    }
}
