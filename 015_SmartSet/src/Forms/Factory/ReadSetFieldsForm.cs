using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// Plain read/set form for a data class that holds its values in public fields and properties:
    /// Read and Set call the class's own methods; the values stand in a name/value grid (list
    /// elements as name[i].field), where simple values (the OBIS too) can be edited before Read or Set.
    /// </summary>
    public class ReadSetFieldsForm : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected object data;
        private readonly Func<DLMSOperator, bool> read;
        private readonly Func<DLMSOperator, bool> set;
        protected DataGridView gv_Fields = new DataGridView();

        public ReadSetFieldsForm(DLMSOperator dlmsoper, object data, Func<DLMSOperator, bool> read, Func<DLMSOperator, bool> set)
        {
            this.dlmsOper = dlmsoper;
            this.data = data;
            this.read = read;
            this.set = set;
            gv_Fields.Dock = DockStyle.Fill;
            gv_Fields.AllowUserToAddRows = false;
            gv_Fields.AllowUserToDeleteRows = false;
            gv_Fields.Columns.Add("Name", "Name");
            gv_Fields.Columns.Add("Value", "Value");
            gv_Fields.Columns[0].ReadOnly = true;
            gv_Fields.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            tabPage1.Controls.Add(gv_Fields);
            tabPage1.Text = data == null ? "" : data.GetType().Name;
            btn_read.Visible = read != null;
            btn_Set.Visible = set != null;
            btn_read.Click += (s, e) => Run((Button)s, true);
            btn_Set.Click += (s, e) => Run((Button)s, false);
            ShowFields();
        }

        /// <summary>
        /// Runs every method of the object named prefix* that takes only the operator and returns
        /// bool (one per attribute, as the COSEM classes read them); true when all of them succeed.
        /// </summary>
        protected static Func<DLMSOperator, bool> All(object obj, string prefix)
        {
            return oper =>
            {
                bool ok = true;
                foreach (MethodInfo mi in obj.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    ParameterInfo[] ps = mi.GetParameters();
                    if (mi.Name.StartsWith(prefix) && mi.ReturnType == typeof(bool) && ps.Length == 1 && ps[0].ParameterType == typeof(DLMSOperator))
                        ok &= (bool)mi.Invoke(obj, new object[] { oper });
                }
                return ok;
            };
        }

        /// <summary>Adds a button beside Exit that appends one entry to the object's table and shows it.</summary>
        protected void AddEntryButton(Action addEntry)
        {
            Button btn_Add = new Button();
            btn_Add.Text = "Add";
            btn_Add.Location = new System.Drawing.Point(276, 8);
            btn_Add.Size = btn_exit.Size;
            btn_Add.Click += (s, e) => { CollectFields(); addEntry(); ShowFields(); };
            panel1.Controls.Add(btn_Add);
        }

        private void Run(Button button, bool isRead)
        {
            Global.Start(button, this);
            try
            {
                CollectFields();
                bool ok = isRead ? read(dlmsOper) : set(dlmsOper);
                if (isRead)
                    ShowFields();
                ShowStatusText(ok ? (isRead ? Const.S_ReadSuccess : Const.S_SetSuccess) : (isRead ? Const.S_ReadFailed : Const.S_SetFail),
                    ok ? en_state.en_normal : en_state.en_error);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(button, this);
            }
        }

        private static MemberInfo[] Members(Type type)
        {
            return type.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        }

        private static bool Get(MemberInfo m, object obj, out object value, out Type type)
        {
            value = null;
            type = null;
            FieldInfo f = m as FieldInfo;
            PropertyInfo p = m as PropertyInfo;
            if (f != null) { type = f.FieldType; value = f.GetValue(obj); }
            else if (p != null && p.CanRead && p.GetIndexParameters().Length == 0) { type = p.PropertyType; value = p.GetValue(obj, null); }
            else return false;
            return true;
        }

        private static void Put(MemberInfo m, object obj, string text)
        {
            FieldInfo f = m as FieldInfo;
            PropertyInfo p = m as PropertyInfo;
            Type type = f != null ? f.FieldType : p.PropertyType;
            object value = type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type);
            if (f != null) f.SetValue(obj, value);
            else if (p.CanWrite) p.SetValue(obj, value, null);
        }

        private static bool IsSimple(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal);
        }

        /// <summary>Fills the grid: the object's OBIS and logical name, its simple members and each list element's simple members.</summary>
        protected void ShowFields()
        {
            gv_Fields.Rows.Clear();
            if (data == null)
                return;
            BaseClass bc = data as BaseClass;
            if (bc != null)
            {
                gv_Fields.Rows.Add("oBis", bc.oBis);
                gv_Fields.Rows.Add("LogicalName", bc.LogicalName);
            }
            foreach (MemberInfo m in Members(data.GetType()))
            {
                object value;
                Type type;
                if (!Get(m, data, out value, out type))
                    continue;
                IList list = value as IList;
                if (IsSimple(type))
                    gv_Fields.Rows.Add(m.Name, value);
                else if (list != null)
                    for (int i = 0; i < list.Count; i++)
                        foreach (MemberInfo em in Members(list[i].GetType()))
                        {
                            object ev;
                            Type et;
                            if (Get(em, list[i], out ev, out et) && IsSimple(et))
                                gv_Fields.Rows.Add(m.Name + "[" + i + "]." + em.Name, ev);
                        }
            }
        }

        /// <summary>Writes the grid's values back into the object (list elements are written back as a whole, structs too).</summary>
        protected void CollectFields()
        {
            foreach (DataGridViewRow row in gv_Fields.Rows)
            {
                string name = Convert.ToString(row.Cells[0].Value);
                string text = Convert.ToString(row.Cells[1].Value);
                if (name == "oBis")
                {
                    ((BaseClass)data).oBis = text;
                    continue;
                }
                int b = name.IndexOf('[');
                MemberInfo m = data.GetType().GetMember(b < 0 ? name : name.Substring(0, b))[0];
                if (b < 0)
                {
                    Put(m, data, text);
                    continue;
                }
                object value;
                Type type;
                Get(m, data, out value, out type);
                IList list = (IList)value;
                int i = int.Parse(name.Substring(b + 1, name.IndexOf(']') - b - 1));
                object element = list[i];
                Put(element.GetType().GetMember(name.Substring(name.IndexOf("].") + 2))[0], element, text);
                list[i] = element;
            }
        }
    }
}
