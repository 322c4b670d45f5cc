using System.Windows.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.EditForm
{
    /// <summary>
    /// Names an area of the GPRS device tree: a new one (iD 0) is added to the database and gets
    /// its id, an existing one is renamed there.
    /// </summary>
    public class EditAreaForm : EditForm
    {
        public AreaClass areaClass;
        private readonly TextBox tb_Name = new TextBox();

        public EditAreaForm(AreaClass area)
        {
            areaClass = area;
            Text = "Area";
            ClientSize = new System.Drawing.Size(360, 140);
            tab_Edit.Controls.Add(new Label { Text = "Area name", Left = 10, Top = 23, Width = 90 });
            tb_Name.SetBounds(105, 20, 230, 20);
            tb_Name.Text = area != null ? area.areaName : "";
            tab_Edit.Controls.Add(tb_Name);
        }

        protected override bool CheckValid()
        {
            return areaClass != null && tb_Name.Text.Trim() != "";
        }

        protected override bool Execute()
        {
            Global.InitDbInstance();
            areaClass.areaName = tb_Name.Text.Trim();
            if (areaClass.iD == 0)
                areaClass.iD = Global.dbaccess.NewAreaInDB(areaClass);
            else
                Global.dbaccess.UpdateAreaInDB(areaClass);
            return areaClass.iD > 0;
        }
    }
}
