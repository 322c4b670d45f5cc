using System;
using System.Collections.Generic;
using System.IO;
using SmartSet.Common.Forms;
using SmartSet.Forms.Factory;
using Xunit;

namespace SmartSet.Tests
{
    public class SmartSetFactoryTests
    {
        [Fact]
        public void EveryFactoryNameTheFunctionTypesMapTo_IsAFactoryOfSmartSet()
        {
            // No file: the maps are filled and nothing is created.
            new ImportFunctionClass("no such list.xml", null, true);
            List<string> missing = new List<string>();
            Check(ImportFunctionClass.classDictionary, typeof(ClassFactory), missing);
            Check(ImportFunctionClass.formDictionary, typeof(FormFactory), missing);
            Assert.True(ImportFunctionClass.formDictionary.Count > 100);
            Assert.Empty(missing);
        }

        private static void Check(Dictionary<string, string> map, Type factory, List<string> missing)
        {
            foreach (KeyValuePair<string, string> entry in map)
            {
                Type type = typeof(ImportFunctionClass).Assembly.GetType(entry.Value);
                if (type == null || !factory.IsAssignableFrom(type))
                    missing.Add(entry.Key + " -> " + entry.Value);
            }
        }

        [Fact]
        public void ShippedFunctionList_EachFunctionGetsItsClassAndForm()
        {
            // The factories are looked up in the assembly the process is named after, so the list
            // is walked in a domain named as the program (whose base folder ends in a separator, as the program's does).
            AppDomain domain = AppDomain.CreateDomain("SmartSet.exe", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/" });
            try
            {
                domain.DoCallBack(WalkShippedList);
                Assert.Equal("", (string)domain.GetData("missing"));
                Assert.True((int)domain.GetData("functions") > 0);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void WalkShippedList()
        {
            OpalMeterClass meter = new OpalMeterClass(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFunctionLists.xml"), true);
            string missing = "";
            int functions = 0;
            Walk(meter.importFunctionClass, meter.importFunctionClass.classList, ref missing, ref functions);
            AppDomain.CurrentDomain.SetData("missing", missing);
            AppDomain.CurrentDomain.SetData("functions", functions);
        }

        private static void Walk(ImportFunctionClass import, List<NodeClass> nodes, ref string missing, ref int functions)
        {
            foreach (NodeClass node in nodes)
            {
                if (node.nodeType != NodeType.nt_Function)
                {
                    Walk(import, node.nodeList, ref missing, ref functions);
                    continue;
                }
                functions++;
                if (node.baseClass == null)
                {
                    missing += node.classId + " (class) ";
                    continue;
                }
                using (BasicForm form = import.CreateFuncForm(node.baseClass, node.classId, null))
                {
                    if (form == null)
                        missing += node.classId + " (form) ";
                }
            }
        }
    }
}
