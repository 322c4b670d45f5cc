/*
 * Plain record pairing an area's numeric key with its display name.
 */
namespace SmartSet.Forms.Configure
{
    public class AreaClass
    {
        public int iD;
        public string areaName;

        public AreaClass(int id, string areaname)
        {
            iD = id;
            areaName = areaname;
        }
    }
}
