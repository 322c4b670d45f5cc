using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.EditForm;
using Timer = System.Windows.Forms.Timer;
using Xunit;

namespace SmartSet.Tests
{
    // The meter-family main forms' own menus, toolbar and meter menu, as the program's start opens them.
    [Collection("Base folder")]
    public class FamilyMenusTests : IClassFixture<FirstStartDatabase>
    {
        static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;

        static object Get(Form form, string field)
        {
            Type t = form.GetType();
            while (t.GetField(field, Any) == null)
                t = t.BaseType;
            return t.GetField(field, Any).GetValue(form);
        }

        static void Call(Form form, string handler, object sender, EventArgs e)
        {
            Type t = form.GetType();
            while (t.GetMethod(handler, Any) == null)
                t = t.BaseType;
            t.GetMethod(handler, Any).Invoke(form, new[] { sender, e });
        }

        /// <summary>When a dialog of type T opens, fills it and presses OK.</summary>
        static void AnswerOK<T>(Action<T> fill) where T : Form
        {
            MainFormsTests.Answer<T>(form => { fill(form); MainFormsTests.Click(form, "OK"); });
        }

        static Control[] AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c))).ToArray();
        }

        static TextBox EditBox(Form f, int i) { return f.Controls.Find("tab_Edit", true)[0].Controls.OfType<TextBox>().ElementAt(i); }

        /// <summary>The items a user reaches: shown, not separators, and the leaves of drop-downs.</summary>
        static IEnumerable<ToolStripItem> Leaves(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().Where(i => i.Available && !(i is ToolStripSeparator)).SelectMany(i =>
                i is ToolStripDropDownItem && ((ToolStripDropDownItem)i).DropDownItems.Count > 0 ? Leaves(((ToolStripDropDownItem)i).DropDownItems) : new[] { i }).ToList();
        }

        // Forms of the family's own that its items open.
        static readonly Dictionary<EN_MeterType, string[]> FamilyForms = new Dictionary<EN_MeterType, string[]>
        {
            { EN_MeterType.Mt_Amber, new[] { "AmberOptionGPRSForm", "AmberMeterForm", "SYLETIA1004UserManForm", "ConfigForm" } },
            { EN_MeterType.Mt_Opal, new[] { "OpalOptionGPRSForm", "EditMeterForm", "OpalUserManForm", "OpalConfigForm", "PassEditForm" } },
            { EN_MeterType.Mt_Jade, new[] { "AmberOptionGPRSForm", "AmberMeterForm", "SYLETIA1004UserManForm", "OpalConfigForm" } },
            { EN_MeterType.Mt_Mars, new[] { "AmberOptionGPRSForm", "AmberMeterForm", "SYLETIA1004UserManForm", "ConfigForm", "MeterReadAll" } },
            { EN_MeterType.Mt_Tallenor, new[] { "Main3" } }, // TorveLor's XML configuration, from the toolbar
        };

        [Theory]
        [InlineData(EN_MeterType.Mt_DiB)]
        [InlineData(EN_MeterType.Mt_Amber)]
        [InlineData(EN_MeterType.Mt_Opal)]
        [InlineData(EN_MeterType.Mt_TuNa)]
        [InlineData(EN_MeterType.Mt_Jade)]
        [InlineData(EN_MeterType.Mt_CGI)]
        [InlineData(EN_MeterType.Mt_Tallenor)]
        [InlineData(EN_MeterType.Mt_Mars)]
        [InlineData(EN_MeterType.Mt_Cydelin04Gprs)]
        [InlineData(EN_MeterType.Mt_SYLETIA1004)]
        [InlineData(EN_MeterType.Mt_Cydelin05)]
        [InlineData(EN_MeterType.Mt_Pakistan)]
        public void FamilyMainForm_EachMenuToolbarAndMeterMenuItemOpensWithoutAnError(EN_MeterType family)
        {
            string[] files = { "config.ini", "Setting" };
            string[] saved = files.Select(f => File.ReadAllText(Base + f)).ToArray();
            List<string> errors = new List<string>();
            ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception.ToString());
            Application.ThreadException += onError;
            try
            {
                new BLL.IniFile(Base + "config.ini").WriteString("Version", "MeterType", ((int)family).ToString());
                var opened = new HashSet<string>();
                using (Form main = ProgramStartTests.StartMainForm())
                using (Timer closer = new Timer { Interval = 150 })
                {
                    main.Show();
                    Application.DoEvents();
                    ToolStrip tools = (ToolStrip)Get(main, "toolStrip1");
                    ListView list = (ListView)Get(main, "listView1");
                    // A meter to select: the GPRS forms keep it in an area of the database, the others in a site of Setting.
                    if (main is MainFormGPRS)
                    {
                        AnswerOK<EditAreaForm>(f => EditBox(f, 0).Text = "Area " + family);
                        tools.Items["toolbtn_newsite"].PerformClick();
                        TreeView areas = (TreeView)Get(main, "tv_Area");
                        TreeNode area = areas.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Concat(new[] { n })).Single(n => n.Text == "Area " + family);
                        Call(main, "tv_Area_NodeMouseClick", areas, new TreeNodeMouseClickEventArgs(area, MouseButtons.Left, 1, 0, 0));
                        AnswerOK<EditMeterForm>(f => EditBox(f, 1).Text = "M-" + family);
                    }
                    else
                    {
                        TreeNode site = ((TreeView)Get(main, "treeView1")).Nodes[0];
                        while (site.Nodes.Count > 0)
                            site = site.Nodes[0];
                        Call(main, "treeView1_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(site, MouseButtons.Left, 1, 0, 0));
                        AnswerOK<MeterForm>(f => { f.MeterName = "Meter A"; f.MeterSerialNumber = "1001"; });
                    }
                    tools.Items["toolbtn_newmeter"].PerformClick();
                    Application.DoEvents();
                    Assert.NotEmpty(list.Items);
                    // Closes whatever a click opened, modal or not.
                    closer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList())
                        {
                            opened.Add(f.GetType().Name);
                            f.Close();
                        }
                    };
                    closer.Start();
                    ContextMenuStrip meterMenu = (ContextMenuStrip)Get(main, "cms_ListView");
                    foreach (ToolStripItem item in Leaves(((MenuStrip)Get(main, "Mainmenu")).Items).Concat(Leaves(tools.Items)).Concat(Leaves(meterMenu.Items))
                        .Where(i => !new[] { "MenuItem_Exit", "toolbtn_exit", "MenuItem_ChangeUser" }.Contains(i.Name) && (i.OwnerItem == null || i.OwnerItem.Name != "TestToolMenuItem")))
                    {
                        System.Drawing.Rectangle row = list.Items[0].Bounds;
                        Call(main, "listView1_MouseDown", list, new MouseEventArgs(MouseButtons.Right, 1, row.X + 2, row.Y + 2, 0));
                        if (item.Owner == meterMenu)
                        {   // as Mono's right click shows the list's menu
                            typeof(ContextMenuStrip).GetMethod("SetSourceControl", Any).Invoke(meterMenu, new object[] { list });
                            meterMenu.Show(list, row.Location);
                        }
                        try
                        {
                            if (item.Enabled)
                                item.PerformClick();
                            meterMenu.Close();
                            Application.DoEvents();
                        }
                        catch (Exception ex) { errors.Add(family + " " + item.Name + ": " + ex); }
                    }
                }
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                Assert.Empty((FamilyForms.ContainsKey(family) ? FamilyForms[family] : new string[0]).Except(opened));
            }
            finally
            {
                Application.ThreadException -= onError;
                for (int i = 0; i < files.Length; i++)
                    File.WriteAllText(Base + files[i], saved[i]);
            }
        }

        [Fact]
        public void JadeDayTariffForm_ShowsTheDay_AsksForEachSelector_AndGivesBackTheEditedDay()
        {
            var day = new Melsazo.DLMS.DayProfile { Id = 1, Schedule = new List<Melsazo.DLMS.DayProfileAction> { new Melsazo.DLMS.DayProfileAction
                { StartTime = new Melsazo.DLMS.CustomTime("7", "30", "0", "0"), scriptName = "00000A0064FF", scriptSelector = 2 } } };
            using (var form = new Forms.ClassTemplate.Jade.JadeDayTariffForm(new List<Melsazo.DLMS.DayProfile> { day }, day))
            {
                form.Show();
                Func<string, Control> find = name => form.Controls.Find(name, true).Single();
                Assert.Equal(new[] { "07:30:00", "0.0.10.0.100.255", "2" }, new[] { "starttime1", "tb_LogicalName1", "tb_Selector1" }.Select(n => find(n).Text));
                ComboBox count = (ComboBox)find("cb_todnum");
                Assert.Equal(48, count.Items.Count);
                Assert.Equal(0, count.SelectedIndex);
                Assert.False(find("pnl_TOD2").Visible);
                count.SelectedIndex = 1;
                ((DateTimePicker)find("starttime2")).Value = DateTime.Today.AddHours(18);
                find("tb_LogicalName2").Text = "0.0.10.0.100.255";
                Button ok = AllControls(form).OfType<Button>().First(b => b.Text == "OK");
                string asked = null;
                AnswerOK<SmartSet.Common.Forms.DialogForm>(f => asked = string.Join(" ", AllControls(f).Select(c => c.Text)));
                ok.PerformClick(); // row 2 has no selector yet
                Assert.Contains("Selector2 should be entered.", asked);
                Assert.Single(form.dayprofile.Schedule);
                find("tb_Selector2").Text = "1";
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new[] { "7:30:0 00000A0064FF 2", "18:0:0 00000A0064FF 1" }, form.dayprofile.Schedule.Select(a =>
                    a.StartTime.Hour + ":" + a.StartTime.Minute + ":" + a.StartTime.Second + " " + a.scriptName + " " + a.scriptSelector));
            }
        }
    }
}
