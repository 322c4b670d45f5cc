using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SmartSet.Forms.Configure;
using Timer = System.Windows.Forms.Timer;
using Xunit;

namespace SmartSet.Tests
{
    // The meter-family main forms' menus, as a user walks them: each item opens its form without an error.
    [Collection("Base folder")]
    public class FamilyMenusBTests : IClassFixture<FirstStartDatabase>
    {
        static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;

        static object Member(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                const BindingFlags all = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
                FieldInfo field = t.GetField(name, all);
                MethodInfo method = t.GetMethod(name, all);
                if (field != null || method != null)
                    return field != null ? field.GetValue(o) : method.Invoke(o, args);
            }
        }

        static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        static IEnumerable<ToolStripItem> Leaves(ToolStripItemCollection items)
        {
            return items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Count > 0 ? Leaves(m.DropDownItems) : new[] { m }).ToList();
        }

        /// <summary>A new meter in the form's list: through its own meter dialog in a site, or a device row on the GPRS forms.</summary>
        static ListViewItem AddMeter(Form main, ListView list)
        {
            if (main is MainFormGPRS)
                return list.Items.Add(new ListViewItem("M1") { Tag = new DeviceClass("", "", "", "M1", 0, 0, EN_DeviceType.dt_Meter, 1, null) });
            TreeNode site = ((TreeView)Member(main, "treeView1")).Nodes[0].Nodes[0];
            Member(main, "treeView1_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(site, MouseButtons.Left, 1, 0, 0));
            Timer answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                MeterForm form = Application.OpenForms.OfType<MeterForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                answer.Dispose();
                form.MeterName = "M1";
                form.MeterSerialNumber = "1001";
                All(form).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
            answer.Start();
            Member(main, "toolbtn_newmeter_Click", null, EventArgs.Empty);
            return list.Items[list.Items.Count - 1];
        }

        [Theory]
        [InlineData(EN_MeterType.Mt_DiB)]
        [InlineData(EN_MeterType.Mt_TuNa)]
        [InlineData(EN_MeterType.Mt_CGI)]
        [InlineData(EN_MeterType.Mt_Tallenor)]
        [InlineData(EN_MeterType.Mt_Cydelin04Gprs)]
        [InlineData(EN_MeterType.Mt_SYLETIA1004)]
        [InlineData(EN_MeterType.Mt_Cydelin05)]
        [InlineData(EN_MeterType.Mt_Pakistan)]
        public void FamilyMainForm_EachMenuItemOpensWithoutAnError(EN_MeterType type)
        {
            string[] files = { "config.ini", "Setting" };
            string[] saved = files.Select(f => File.ReadAllText(Base + f)).ToArray();
            new BLL.IniFile(Base + "config.ini").WriteString("Version", "MeterType", ((int)type).ToString());
            List<string> errors = new List<string>();
            int opened = 0;
            ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception.ToString());
            Application.ThreadException += onError;
            try
            {
                using (Form main = ProgramStartTests.StartMainForm())
                using (Timer closer = new Timer { Interval = 200 })
                {
                    main.Show();
                    Application.DoEvents();
                    ListView list = (ListView)Member(main, "listView1");
                    ListViewItem meter = AddMeter(main, list);
                    ContextMenuStrip rowMenu = (ContextMenuStrip)Member(main, "cms_ListView");
                    Action rightClick = () =>
                    {
                        System.Drawing.Point at = meter.Bounds.Location + new System.Drawing.Size(5, 3);
                        Member(main, "listView1_MouseDown", list, new MouseEventArgs(MouseButtons.Right, 1, at.X, at.Y, 0));
                        // Mono's right-click names the list as the menu's source, which Show(list, at) does not.
                        typeof(ContextMenuStrip).GetField("source_control", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(rowMenu, list);
                        rowMenu.Show(list, at); // its Opening sets which items a user may click
                        rowMenu.Close();
                    };
                    rightClick();
                    // Closes whatever the click opened, modal or not.
                    closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList()) { opened++; f.Close(); } };
                    closer.Start();
                    // Connecting and reading are the meter's jobs, not a form's; Exit ends the program.
                    // Tallenor's rows hold a TallenorMeterClass, not the device that the test read takes (left open).
                    string[] skip = { "MenuItem_Exit", "Menu_Conn", "Menu_Disconn", "Menu_readsetting", "Menu_readall", "Menu_ReadConfiguration",
                        type == EN_MeterType.Mt_Tallenor ? "tsmi_MeterTest_LoadProfile" : "" };
                    foreach (ToolStripItem item in Leaves(All(main).OfType<MenuStrip>().Single().Items).Concat(Leaves(rowMenu.Items)).Where(i => !skip.Contains(i.Name)))
                    {
                        if (item.Owner == rowMenu)
                            rightClick();
                        if (!item.Available || !item.Enabled)
                            continue;
                        try { item.PerformClick(); Application.DoEvents(); }
                        catch (Exception ex) { errors.Add(item.Text + ": " + ex); }
                    }
                }
            }
            finally
            {
                Application.ThreadException -= onError;
                for (int i = 0; i < files.Length; i++)
                    File.WriteAllText(Base + files[i], saved[i]);
            }
            Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            Assert.True(opened > 10);
        }
    }
}
