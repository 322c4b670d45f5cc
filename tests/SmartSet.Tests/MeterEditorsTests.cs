using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Forms;
using SmartSet.Forms.Commands;
using SmartSet.Forms.Configure;
using Xunit;

namespace SmartSet.Tests
{
    // The editors that MeterAllForm's and ConfigForm's trees open, on the meter stand-in.
    public class MeterEditorsTests : IClassFixture<MeterStandInFixture>
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/";
        readonly MeterStandInFixture meter;

        public MeterEditorsTests(MeterStandInFixture meter)
        {
            this.meter = meter;
        }

        static T Field<T>(object o, Type type, string name)
        {
            return (T)type.GetField(name, Any).GetValue(o);
        }

        [Fact]
        public void DiBRelayControl_DisconnectsAndReconnectsTheMeter()
        {
            EN_MeterType type = Global.metertype;
            Global.metertype = EN_MeterType.Mt_DiB; // the default main form's meters
            BLL.DLMSOperator oper = new MeterJobsTests(meter).Connect("LOW SECURITY", MeterStandInFixture.Password);
            try
            {
                XMLConfig appconfig = new XMLConfig(Dir + "SmartSet.exe.config");
                using (MeterAllForm form = new MeterAllForm(new DeviceClass(appconfig), oper, null))
                {
                    typeof(MeterAllForm).GetField("treeconfig", Any).SetValue(form, appconfig); // it reads the running exe's .config: here the test host's
                    form.Show();
                    TreeView tree = Field<TreeView>(form, typeof(ContainForm), "treeView1");
                    TreeNode relay = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "22");
                    typeof(MeterAllForm).GetMethod("treeView1_NodeMouseClick", Any).Invoke(form, new object[] { tree, new TreeNodeMouseClickEventArgs(relay, MouseButtons.Left, 1, 0, 0) });
                    OutputForm editor = Field<OutputForm>(form, typeof(MeterAllForm), "outputform");
                    Type t = typeof(AmberSwitchControlForm);
                    foreach (bool connect in new[] { false, true })
                    {
                        Field<RadioButton>(editor, t, connect ? "rb_connMethod" : "rb_discMethod").Checked = true;
                        Field<Button>(editor, t, "btn_exec").PerformClick();
                        Field<Button>(editor, t, "btn_readoutput").PerformClick(); // the form's own read of the output state
                        Assert.True(Field<RadioButton>(editor, t, "rb_outputclose").Checked == connect, editor.StatusText);
                    }
                }
            }
            finally
            {
                Global.metertype = type;
                oper.GprsDirectlyDisconnect();
            }
        }
    }
}
