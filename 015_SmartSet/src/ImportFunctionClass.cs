/*
 * Reads a function-list XML and turns it into a tree of NodeClass entries in classList. The XML
 * comes either from licence text held in Global or from a file on disk, and a file whose path
 * contains .userconfig is decrypted line by line first. Elements named Node become groups that may
 * nest; the other children of a group become function entries, each keeping its own outer XML.
 * After parsing, the constructor walks the tree and normalizes each function's type into a key. It
 * looks that key up in the static classDictionary, creates the named ClassFactory by reflection
 * and registers the resulting BaseClass on the meter object. CreateFuncForm later does the same
 * kind of lookup in formDictionary to build a form, so both tables must be filled first; every
 * construction clears and refills them.
 */
using SmartSet.Common.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Reflection;
using SmartSet.Forms.Factory;
using EncryDecryLib;

namespace SmartSet
{
    /// <summary>
    /// All parsing and object creation happen inside the constructor, so a finished instance
    /// already holds its tree and has registered its BaseClass objects with the meter. The two
    /// public import methods can also be called again later. They write into the same classList,
    /// Note and Version fields and do not rebuild BaseClass objects, because only the constructor
    /// calls CreateFuncClass.
    /// </summary>
    public class ImportFunctionClass
    {
        /// <summary>
        /// Maps a normalized function title (spaces removed, upper case) to the full type name of a
        /// FormFactory subclass that CreateFuncForm creates by reflection. Because it is static,
        /// all instances share one table, and each constructor call clears and refills it;
        /// CreateFuncForm therefore sees the contents written by the most recent construction.
        /// </summary>
        public static Dictionary<string, string> formDictionary = new Dictionary<string, string>();
        /// <summary>
        /// Maps a normalized function type (the type attribute of a function element, with spaces
        /// removed and upper-cased) to the full type name of a ClassFactory subclass. It is static
        /// and rebuilt on each construction like formDictionary; CreateFuncClass is its only reader
        /// in this class.
        /// </summary>
        public static Dictionary<string, string> classDictionary = new Dictionary<string, string>();
        /// <summary>
        /// Receives, through AddClass, every BaseClass that CreateFuncClass builds, and is also
        /// handed to each ClassFactory as a MeterClass so the factory can bind the new object to
        /// this meter. The constructor assigns it first because the tree walk at its end depends on
        /// it.
        /// </summary>
        public OpalMeterClass meterClass;
        /// <summary>
        /// Root level of the parsed tree. ParseXmlNodeList adds only Node elements at this level,
        /// so function elements placed directly under the root never appear here; functions live in
        /// the nodeList of their parent group. ImportFunctionNoLicence clears it before reading,
        /// the licence branches of ImportFunction do not.
        /// </summary>
        public List<NodeClass> classList = new List<NodeClass>();
        /// <summary>
        /// Filled from the Note attribute of the FunctionList root, and only on the file-reading
        /// path in ImportFunctionNoLicence. When the list comes from licence text, or the attribute
        /// is absent, the field keeps its earlier value, which is the empty string for a new
        /// instance.
        /// </summary>
        public string Note = "";

        /// <summary>
        /// Follows the same rule as Note, read from the Version attribute of the FunctionList root.
        /// </summary>
        public string Version = "";

        /// <summary>
        /// The order of steps matters: meterClass is stored, both lookup tables are refilled, the
        /// tree is parsed into classList, and only then is the tree walked to create objects. With
        /// noLicence set, licence text is ignored and the file named by filename is read directly;
        /// otherwise ImportFunction decides between licence XML and the file.
        /// </summary>
        public ImportFunctionClass(string filename, OpalMeterClass meterclass, bool noLicence = false)
        {
            this.meterClass = meterclass;
            // Both tables are refilled before parsing. classDictionary must be ready before
            // CreateFuncClass below; formDictionary is not read during construction but is
            // refreshed here so later CreateFuncForm calls find its entries.
            this.InitFormDictionary();
            this.InitClassDictionary();
            // Either path leaves the parsed groups in classList. If no list is found, for example
            // because the file does not exist and no licence text applies, classList stays empty
            // and the walk below creates nothing.
            if (noLicence)
                this.ImportFunctionNoLicence(filename);
            else
                this.ImportFunction(filename);
            // Runs after the whole tree is parsed, so every function entry already carries its
            // classId and xmlValue. BaseClass objects reach the meter in document order because
            // the walk goes depth first and keeps list order.
            this.CreateFuncClass(this.classList);
        }


        /// <summary>
        /// Walks the tree depth first. Group entries recurse into their children and function
        /// entries become BaseClass objects. Failed steps are skipped without an error: an unknown
        /// type, a type name that does not resolve, or a factory that returns null leaves that
        /// entry's baseClass unset while the rest of the walk continues.
        /// </summary>
        private void CreateFuncClass(List<NodeClass> nodeclasslist)
        {
            foreach (NodeClass item in nodeclasslist)
            {
                switch (item.nodeType)
                {
                    case NodeType.nt_Node:
                        // A group's children are handled before its next sibling, so for group A
                        // holding functions f1 and f2 followed by group B holding f3, the meter
                        // receives f1, f2 and then f3.
                        this.CreateFuncClass(item.nodeList);
                        break;
                    case NodeType.nt_Function:
                        string temp;
                        // The type is normalized the same way the keys are stored: a classId of
                        // "Read Load Profile" becomes READLOADPROFILE and selects
                        // LoadProfileClassFactory, and "read loadprofile" matches too. A classId
                        // with no matching key creates nothing for that entry.
                        if (classDictionary.TryGetValue(item.classId.Replace(" ", "").ToUpper(), out temp))
                        {
                            // The factory type is looked up in the assembly named after the
                            // running application: a FriendlyName of App.vshost.exe or App.exe
                            // becomes App. CreateInstance returns null when that assembly has no
                            // type with the given name, and the cast throws InvalidCastException
                            // if the type exists but does not derive from ClassFactory.
                            ClassFactory factory1 = (ClassFactory)Assembly.Load(AppDomain.CurrentDomain.FriendlyName.Replace(".vshost", "").Replace(".exe", "")).CreateInstance(temp);
                            if (factory1 != null)
                            {
                                // The factory gets the whole outer XML of the function element,
                                // attributes and child elements included, so any settings beyond
                                // the type attribute are read by the factory from that text.
                                BaseClass bs = factory1.ObjectCreate(item.xmlValue, (MeterClass)meterClass);
                                // A factory may decline by returning null; nothing is then
                                // registered and the tree entry keeps no object.
                                if (bs != null)
                                {
                                    // The object is registered with the meter and linked back onto
                                    // its tree entry, so it can be reached both from the meter and
                                    // from the parsed tree.
                                    this.meterClass.AddClass(bs);
                                    item.baseClass = bs;
                                }
                            }
                        }
                        // Entries of any other kind fall out of the switch untouched.
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the type table. Clear comes first because Dictionary.Add throws
        /// ArgumentException on a key that is already present; without it a second construction
        /// would fail on the first entry, and for the same reason each key written below must be
        /// unique. Keys must be written in upper case without spaces, since lookups normalize to
        /// that form and a key containing a space or a lower-case letter could never match.
        /// </summary>
        private void InitClassDictionary()
        {
            classDictionary.Clear();

            // The three G3 PLC keys each have a matching key in formDictionary, so a function of
            // one of these types gets both its data object and its form.
            classDictionary.Add("G3PLCMACCOUNTERSFORM", "SmartSet.Forms.Factory.G3PlcMacCountersClassFactory");
            classDictionary.Add("G3PLCMACSETUP", "SmartSet.Forms.Factory.G3PlcMacSetupClassFactory");
            classDictionary.Add("G3PLC6LOWPANADAPTATIONLAYERSETUP", "SmartSet.Forms.Factory.G3Plc6LoWPANAdaptationLayerSetupClassFactory");
            // Ten clock keys, here and just below, share ClockClassFactory, while formDictionary
            // gives each of them its own form factory. The variant therefore shows in the form
            // that is built and in whatever the factory reads from the function's XML, not in the
            // choice of class factory.
            classDictionary.Add("CLOCK", "SmartSet.Forms.Factory.ClockClassFactory");
            classDictionary.Add("CAMELCLOCK", "SmartSet.Forms.Factory.ClockClassFactory");
            classDictionary.Add("CLOCKTIMEDETAIL", "SmartSet.Forms.Factory.ClockClassFactory");
            classDictionary.Add("CLOCKFARSIDATE", "SmartSet.Forms.Factory.ClockClassFactory");
            classDictionary.Add("TUNACLOCK", "SmartSet.Forms.Factory.ClockClassFactory");
            classDictionary.Add("JADECLOCK", "SmartSet.Forms.Factory.ClockClassFactory");
            classDictionary.Add("JADEEXCLOCK", "SmartSet.Forms.Factory.ClockClassFactory");
            classDictionary.Add("COCOCLOCK", "SmartSet.Forms.Factory.ClockClassFactory");

            classDictionary.Add("CLOCKNODAYLIGHT", "SmartSet.Forms.Factory.ClockClassFactory");
            classDictionary.Add("BERYLCLOCK", "SmartSet.Forms.Factory.ClockClassFactory");

            // Tariff keys mostly share TariffClassFactory; the two calendar-name keys use
            // AmberTariffClassFactory instead, and TARIFFMODEFORM also belongs to the shared
            // group.
            classDictionary.Add("TARIFFSCHEDULE", "SmartSet.Forms.Factory.TariffClassFactory");
            classDictionary.Add("AMBERTARIFFFORM", "SmartSet.Forms.Factory.TariffClassFactory");
            classDictionary.Add("TARIFFEXSCHEDULE", "SmartSet.Forms.Factory.TariffClassFactory");
            classDictionary.Add("TARIFFSCHEDULEOFEXTENDEDSEASON", "SmartSet.Forms.Factory.TariffClassFactory");
            classDictionary.Add("TARIFFSCHEDULEWITHCALENDARNAME", "SmartSet.Forms.Factory.AmberTariffClassFactory");
            classDictionary.Add("TARIFFSCHEDULEWITHCALENDARNAMETIMESTATUS", "SmartSet.Forms.Factory.AmberTariffClassFactory");
            classDictionary.Add("ACTIVEPASSIVETARIFFTIME", "SmartSet.Forms.Factory.TariffClassFactory");
            classDictionary.Add("TARIFFMODEFORM", "SmartSet.Forms.Factory.TariffClassFactory");
            //lion03
            classDictionary.Add("LIONSMSTARIFFFORM", "SmartSet.Forms.Factory.LionSmsTariffClassFactory");
            //阶梯
            classDictionary.Add("LIONSMSSTEPTARIFFFORMNORMAL", "SmartSet.Forms.Factory.LionSmsStepTariffClassFactory");
            //Octopus03分段，分时段费率
            classDictionary.Add("OCTOPUS03TIMERANGETARIFF", "SmartSet.Forms.Factory.Octopus03TimeRangeTariffClassFactory");

            // Six holiday keys, spread across different places in this method, all resolve to
            // HolidayClassFactory. Position in the list has no effect on lookup; only the key
            // string counts.
            classDictionary.Add("HOLIDAY", "SmartSet.Forms.Factory.HolidayClassFactory");
            classDictionary.Add("CAMELHOLIDAY", "SmartSet.Forms.Factory.HolidayClassFactory");

            // DataItemFactory serves these four keys and also DEERDEVICEID4FORM,
            // ROSE3GFREQUENCYRANGEFORM and SINGLEARRAYFORM further down.
            classDictionary.Add("CAMELBLACKLISTS", "SmartSet.Forms.Factory.DataItemFactory");
            classDictionary.Add("CAMELSWITCHPREFMODEFORM", "SmartSet.Forms.Factory.DataItemFactory");
            classDictionary.Add("CAMELDCUPINGFORM", "SmartSet.Forms.Factory.DataItemFactory");
            classDictionary.Add("CAMELDCUUPPINGFORM", "SmartSet.Forms.Factory.DataItemFactory");
            classDictionary.Add("COMPACTDATAFORM", "SmartSet.Forms.Factory.CompactDataFactory");

            #region 节假日

            classDictionary.Add("HOLIDAYUNCHECKEXIST", "SmartSet.Forms.Factory.HolidayClassFactory");
            #endregion

            // Generic entries. CommonClassFactory and CommonListClassFactory are reused by many
            // keys elsewhere in this table, so a change to either factory reaches far more
            // function types than the ones listed here.
            classDictionary.Add("COMMONFORM", "SmartSet.Forms.Factory.CommonClassFactory");
            classDictionary.Add("COMMONLISTFORM", "SmartSet.Forms.Factory.CommonListClassFactory");
            classDictionary.Add("COMMONLISTFORMWITHOUTSAVEIMPORT", "SmartSet.Forms.Factory.CommonListClassFactory");
            classDictionary.Add("RECLOSINGCONFIGFORM", "SmartSet.Forms.Factory.CommonClassFactory");
            classDictionary.Add("ROSETHRESHOLDFORM", "SmartSet.Forms.Factory.RoseThresholdListClassFactory");
            // A script-table list key that uses the common list factory rather than
            // ScriptTableClassFactory.
            classDictionary.Add("SCRIPTTABLELISTACTIONFORM", "SmartSet.Forms.Factory.CommonListClassFactory");
            #region "Load profile"
            // First entry of the load-profile region, yet it uses the common list factory; region
            // markers only fold code in the editor and have no effect on lookups.
            classDictionary.Add("COMMONLISTRESETFORM", "SmartSet.Forms.Factory.CommonListClassFactory");
            // From here to the end of the region every key resolves to LoadProfileClassFactory, as
            // do READLOADPROFILENOACCESSBYTIMEENTRY and READLOADPROFILEWITHRANGEDESCRIPTORFOREVENT
            // later in the method. In formDictionary the same keys map to many different form
            // factories.
            classDictionary.Add("CONFIGLOADPROFILE", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("OPALDEFINEDLOADPROFILEFORM", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("OPALDEFINEDLOADPROFILENOSET568FORM", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("CONFIGANDRESETLOADPROFILE", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("CONFIGANDRESETANDRANGELOADPROFILE", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("READLOADPROFILE", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("READLOADPROFILEEX", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("LOADPROFILEWITHDESCRIPTIONVZ", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("LOADPROFILEWITHDESCRIPTIONEXIMEXCEL", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("LOADPROFILEWITHDESCRIPTIONEXIMEXCELNORESETSHOWCAPTURE", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("LOADPROFILEWITHDESCRIPTIONEXIMEXCELNORESETNOCAPTURE", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("LOADPROFILEWITHDESCRIPTIONVZEXIMEXCEL", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("CAMELLOADPROFILEWITHDESCRIPTIONEXIMEXCEL", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("CAMELLOADPROFILEWITHDESCRIPTIONVZEXIMEXCEL", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("LOADPROFILEWITHDESCRIPTION", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("LOADPROFILEWITHDESCRIPTIONNORESETNOCAPTURE", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("LOADPROFILEWITHDESCRIPTIONNORESETSHOWCAPTURE", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("LOADPROFILEWITHDESCRIPTIONSHOWRESETNOCAPTURE", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("LEOLOADPROFILEWITHDESCRIPTIONNORESETNOCAPTURE", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("LOADPROFILEWITHDESCRIPTIONCOMBOX", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("READLOADPROFILEWITHDESCRIPTION", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("READLOADPROFILEWITHDESCRIPTIONVZ", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("READLOADPROFILEWITHDESCRIPTIONNORESETNOCAPTURE", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("READLOADPROFILEWITHDESCRIPTIONNORESETSHOWCAPTURE", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("READLOADPROFILEWITHDESCRIPTIONSHOWRESETNOCAPTURE", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("READLOADPROFILEWITHDESCRIPTIONWITHOUTRESET", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("CAMELREADLOADPROFILENORESETNOCAPTUREWITHDBFORM", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("READLOADPROFILEWITHRANGEDESCRIPTOR", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("READLOADPROFILEWITHOUTRESETFORM", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("READLOADPROFILEWITHOUTRESETWITHDBFORM", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("LOADPROFILEWITHCAPTUREFORM", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("LOADPROFILEWITHRESETFORM", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("OPALDEFINEDLOADPROFILE", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            classDictionary.Add("DEFINEDLOADPROFILE", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            #endregion

            // The second and third display-list keys share one class factory, while formDictionary
            // gives each of the three display-list keys its own form factory.
            classDictionary.Add("CAMELDISPLAYLISTFORM", "SmartSet.Forms.Factory.CamelDisplayListClassFactory");
            classDictionary.Add("CAMELDISPLAYLISTFORM2", "SmartSet.Forms.Factory.CamelDisplayListClass2Factory");
            classDictionary.Add("CAMELDISPLAYLISTFORM3", "SmartSet.Forms.Factory.CamelDisplayListClass2Factory");
            classDictionary.Add("BERYL06DISPLAYLISTFORM", "SmartSet.Forms.Factory.Beryl06DisplayListClassFactory");

            classDictionary.Add("READLOADPROFILENOACCESSBYTIMEENTRY", "SmartSet.Forms.Factory.LoadProfileClassFactory");

            // Four extended-register keys resolve to one factory.
            classDictionary.Add("EXTENDEDREGISTERLISTFORM", "SmartSet.Forms.Factory.ExtendedRegisterListClassFactory");
            classDictionary.Add("EXTENDEDREGISTERLISTEXFORM", "SmartSet.Forms.Factory.ExtendedRegisterListClassFactory");
            classDictionary.Add("EXTENDEDREGISTERSIMPLELISTFORM", "SmartSet.Forms.Factory.ExtendedRegisterListClassFactory");
            classDictionary.Add("EXTENDEDREGISTERSETSCALERUNITLISTFORM", "SmartSet.Forms.Factory.ExtendedRegisterListClassFactory");
            // Nine demand-register keys resolve to DemandRegisterListClassFactory.
            classDictionary.Add("DEMANDREGISTERLISTFORM", "SmartSet.Forms.Factory.DemandRegisterListClassFactory");
            classDictionary.Add("DEMANDREGISTERLISTPERIODFORM", "SmartSet.Forms.Factory.DemandRegisterListClassFactory");
            classDictionary.Add("DEMANDREGISTERLISTSIMPLEFORM", "SmartSet.Forms.Factory.DemandRegisterListClassFactory");
            classDictionary.Add("DEMANDREGISTERLISTREADFORM", "SmartSet.Forms.Factory.DemandRegisterListClassFactory");
            classDictionary.Add("DEMANDREGISTERLISTREADDURATIONFORM", "SmartSet.Forms.Factory.DemandRegisterListClassFactory");
            classDictionary.Add("DEMANDREGISTERLISTREADDURATIONEXFORM", "SmartSet.Forms.Factory.DemandRegisterListClassFactory");
            classDictionary.Add("DEMANDREGISTERLISTZIRCONFORM", "SmartSet.Forms.Factory.DemandRegisterListClassFactory");
            classDictionary.Add("DEMANDREGISTERLISTDEERFORM", "SmartSet.Forms.Factory.DemandRegisterListClassFactory");
            classDictionary.Add("DEMANDREGISTERLISTTULIPFORM", "SmartSet.Forms.Factory.DemandRegisterListClassFactory");

            // Four script-table keys share ScriptTableClassFactory; formDictionary maps each of
            // them to a different form factory.
            classDictionary.Add("SCRIPTTABLEFORM", "SmartSet.Forms.Factory.ScriptTableClassFactory");
            classDictionary.Add("CAMELSCRIPTTABLEFORM", "SmartSet.Forms.Factory.ScriptTableClassFactory");
            classDictionary.Add("CAMELCTSCRIPTTABLEFORM", "SmartSet.Forms.Factory.ScriptTableClassFactory");
            classDictionary.Add("SCRIPTTABLEEXFORM", "SmartSet.Forms.Factory.ScriptTableClassFactory");
            #region "Image transfer"
            // Twelve image-transfer keys in this region all resolve to ImageTransferClassFactory;
            // formDictionary holds the same twelve keys, each with its own form factory.
            classDictionary.Add("IMAGETRANSFERFORM", "SmartSet.Forms.Factory.ImageTransferClassFactory");
            classDictionary.Add("IMAGETRANSFERDETAILFORM", "SmartSet.Forms.Factory.ImageTransferClassFactory");
            classDictionary.Add("IMAGETRANSFERFORMNOTSETIMAGETRANSFERENABLED", "SmartSet.Forms.Factory.ImageTransferClassFactory");
            classDictionary.Add("IMAGETRANSFERIDENTPATHACTFORM", "SmartSet.Forms.Factory.ImageTransferClassFactory");
            classDictionary.Add("IMAGETRANSFERREPEATFORM", "SmartSet.Forms.Factory.ImageTransferClassFactory");
            classDictionary.Add("IMAGETRANSFERUNCHECKIDFORM", "SmartSet.Forms.Factory.ImageTransferClassFactory");
            classDictionary.Add("IMAGETRANSFERUNCHECKIDFORMNOTSETIMAGETRANSFERENABLED", "SmartSet.Forms.Factory.ImageTransferClassFactory");

            classDictionary.Add("STEPIMAGETRANSFERFORM", "SmartSet.Forms.Factory.ImageTransferClassFactory");
            classDictionary.Add("IMAGETRANSFEREXFORM", "SmartSet.Forms.Factory.ImageTransferClassFactory");
            classDictionary.Add("IMAGETRANSFERWITHMETHODFORM", "SmartSet.Forms.Factory.ImageTransferClassFactory");
            classDictionary.Add("SIMPLEIMAGETRANSFERFORM", "SmartSet.Forms.Factory.ImageTransferClassFactory");
            classDictionary.Add("SIMPLEIMAGETRANSFERUNCHECKIDFORM", "SmartSet.Forms.Factory.ImageTransferClassFactory");
            #endregion
            #region "Single action"
            // Five single-action keys use SingleActionScheduleClassFactory, and
            // GPRSSINGLEACTIONFORM in the 3G region uses it too.
            classDictionary.Add("SINGLEACTIONSCHEDULEFORM", "SmartSet.Forms.Factory.SingleActionScheduleClassFactory");
            classDictionary.Add("SINGLEACTIONSCHEDULEFORMWITHHUNDREDTHSOFSECONDS", "SmartSet.Forms.Factory.SingleActionScheduleClassFactory");
            classDictionary.Add("SINGLEACTIONSCHEDULEFORMEXECTIMECMB", "SmartSet.Forms.Factory.SingleActionScheduleClassFactory");
            classDictionary.Add("SINGLEACTIONSCHEDULESHOWWEEKFORM", "SmartSet.Forms.Factory.SingleActionScheduleClassFactory");
            classDictionary.Add("MBUSSINGLEACTIONSCHEDULEFORM", "SmartSet.Forms.Factory.SingleActionScheduleClassFactory");

            #endregion
            #region "HDLC"
            // Three HDLC setup keys resolve to one factory.
            classDictionary.Add("IECHDLCSETUPFORM", "SmartSet.Forms.Factory.IecHdlcSetupClassFactory");
            classDictionary.Add("IECHDLCSETUPFORMSHOWSETDEVICEADDRESS", "SmartSet.Forms.Factory.IecHdlcSetupClassFactory");
            classDictionary.Add("IECHDLCSETUPFORMSHOWALLSET", "SmartSet.Forms.Factory.IecHdlcSetupClassFactory");
            #endregion
            #region "Disconnect control"
            // Four disconnect-control keys resolve to one factory.
            classDictionary.Add("DISCONNECTCONTROLFORM", "SmartSet.Forms.Factory.DisconnectControlClassFactory");
            classDictionary.Add("DISCONNECTCONTROLNOREADBEFOREEXCUTEFORM", "SmartSet.Forms.Factory.DisconnectControlClassFactory");
            classDictionary.Add("DISCONNECTCONTROLFORMOFCONNECT", "SmartSet.Forms.Factory.DisconnectControlClassFactory");
            classDictionary.Add("DISCONNECTCONTROLFORMOFDISCONNECT", "SmartSet.Forms.Factory.DisconnectControlClassFactory");
            #endregion

            #region "Association LN"
            // CHANGEHLSKEYFORM15 resolves to AssociationLNClassFactory, while CHANGEHLSKEYFORM
            // further down resolves to ChangeHLSKeyFactory; the lookup compares whole keys, so the
            // two never mix.
            classDictionary.Add("ASSOCIATIONLNFORM", "SmartSet.Forms.Factory.AssociationLNClassFactory");
            classDictionary.Add("ASSOCIATIONLNWITHMETHODFORM", "SmartSet.Forms.Factory.AssociationLNClassFactory");
            classDictionary.Add("ASSOCIATIONLNWITHMETHODNORMALFORM", "SmartSet.Forms.Factory.AssociationLNClassFactory");
            classDictionary.Add("CHANGEHLSKEYFORM15", "SmartSet.Forms.Factory.AssociationLNClassFactory");
            #endregion

            #region "MAC ADDRESS"
            // Only the first entry of this region uses MacAddressSetupClassFactory; the
            // read-common-list and layout keys after it go to CommonListClassFactory or
            // ReadCamelSelectItemClassFactory.
            classDictionary.Add("MACADDRESSSETUPFORM", "SmartSet.Forms.Factory.MacAddressSetupClassFactory");
            classDictionary.Add("READCOMMONLISTFORM", "SmartSet.Forms.Factory.CommonListClassFactory");
            classDictionary.Add("READCOMMONLISTWITHUNITFORM", "SmartSet.Forms.Factory.CommonListClassFactory");
            classDictionary.Add("READCAMELSELECTITEMFORM", "SmartSet.Forms.Factory.ReadCamelSelectItemClassFactory");
            classDictionary.Add("READCAMELSELECTITEMSPECIALFORM", "SmartSet.Forms.Factory.ReadCamelSelectItemClassFactory");
            classDictionary.Add("READCOMMONLISTWITHUNITEXFORM", "SmartSet.Forms.Factory.CommonListClassFactory");
            classDictionary.Add("LAYOUTSHOWSOURCEANDUNITFORM", "SmartSet.Forms.Factory.CommonListClassFactory");
            classDictionary.Add("LAYOUTSHOWSOURCEANDUNITFORMKWHSPECIAL", "SmartSet.Forms.Factory.CommonListClassFactory");
            classDictionary.Add("READCOMMONLISTWITHUNITEXFORMBYCIRCLE", "SmartSet.Forms.Factory.CommonListClassFactory");
            classDictionary.Add("READCOMMONLISTSETSCALERUNITFORM", "SmartSet.Forms.Factory.CommonListClassFactory");
            #endregion
            #region "PRIME"
            // The PRIME region ends with payment, funds, contract and debt entries, each with its
            // own factory; both payment config keys share PaymentConfigClassFactory.
            classDictionary.Add("CL_432SETUPFORM", "SmartSet.Forms.Factory.CL_432SetupClassFactory");
            classDictionary.Add("PRIMEPLCPHYSICALLAYERCOUNTERSFORM", "SmartSet.Forms.Factory.PrimePlcPhysicalLayerCountersClassFactory");
            classDictionary.Add("PRIMEPLCMACSETUPFORM", "SmartSet.Forms.Factory.PrimePlcMacSetupClassFactory");
            classDictionary.Add("PRIMEPLCMACFUNCTIONALPARAMETERSFORM", "SmartSet.Forms.Factory.PrimePlcMacFunctionalParametersClassFactory");
            classDictionary.Add("PRIMEPLCMACCOUNTERSFORM", "SmartSet.Forms.Factory.PrimePlcMacCountersClassFactory");
            classDictionary.Add("PRIMEPLCMACNETWORKADMINISTRATIONDATAFORM", "SmartSet.Forms.Factory.PrimePlcMacNetworkAdministrationDataClassFactory");
            classDictionary.Add("PRIMEPLCAPPLICATIONIDENTIFICATIONFORM", "SmartSet.Forms.Factory.PrimePlcApplicationIdentificationClassFactory");
            classDictionary.Add("PAYMENTCONFIGFORM", "SmartSet.Forms.Factory.PaymentConfigClassFactory");
            classDictionary.Add("PAYMENTCONFIGWITHDATETIMEFORMATFORM", "SmartSet.Forms.Factory.PaymentConfigClassFactory");
            classDictionary.Add("FUNDSFUNCTIONALTABLESFORM", "SmartSet.Forms.Factory.FundsFunctionalTablesClassFactory");
            classDictionary.Add("CONTRACTFUNCTIONALPARAMETERSFORM", "SmartSet.Forms.Factory.ContractFunctionalParametersClassFactory");
            classDictionary.Add("DEBTFUNCTIONALPARAMETERSFORM", "SmartSet.Forms.Factory.DebtFunctionalParametersClassFactory");
            #endregion
            #region 3G
            // Network and modem setup keys. The four PPP setup keys share PPPSetupClassFactory,
            // both IPv4 keys share IPv4SetupClassFactory, and both modem setup keys share
            // GPRSModemSetupClassFactory.
            classDictionary.Add("TCPUDPSETUPFORM", "SmartSet.Forms.Factory.TcpUdpSetupClassFactory");
            classDictionary.Add("LTEMONITORINGFORM", "SmartSet.Forms.Factory.LTEmonitoringClassFactory");
            classDictionary.Add("LTEMONITORING11FORM", "SmartSet.Forms.Factory.LTEmonitoring11ClassFactory");
            classDictionary.Add("LTECONNECTIONREJECTIONFORM", "SmartSet.Forms.Factory.LTEConnectionRejectionClassFactory");
            classDictionary.Add("IPV4SETUPFORM", "SmartSet.Forms.Factory.IPv4SetupClassFactory");
            classDictionary.Add("IPV4SETUPGENERALARRAYFORM", "SmartSet.Forms.Factory.IPv4SetupClassFactory");
            classDictionary.Add("IPV6SETUPFORM", "SmartSet.Forms.Factory.IPv6SetupClassFactory");
            classDictionary.Add("PPPSETUPFORM", "SmartSet.Forms.Factory.PPPSetupClassFactory");
            classDictionary.Add("DEERPPPSETUPFORM", "SmartSet.Forms.Factory.PPPSetupClassFactory");
            classDictionary.Add("PPPSETUPFORMPAP", "SmartSet.Forms.Factory.PPPSetupClassFactory");
            classDictionary.Add("PPPSETUPFORMCHAP", "SmartSet.Forms.Factory.PPPSetupClassFactory");
            classDictionary.Add("IECLOCALPORTSETUPFORM", "SmartSet.Forms.Factory.IECLocalPortSetupClassFactory");
            classDictionary.Add("GPRSSINGLEACTIONFORM", "SmartSet.Forms.Factory.SingleActionScheduleClassFactory");
            // MESSAGEHANDLEFORM here and MESSAGEHANDLERFORM further down differ by one letter and
            // both resolve to MessageHandleClassFactory; formDictionary maps them to two different
            // form factories.
            classDictionary.Add("MESSAGEHANDLEFORM", "SmartSet.Forms.Factory.MessageHandleClassFactory");
            classDictionary.Add("GPRSMODEMSETUPFORM", "SmartSet.Forms.Factory.GPRSModemSetupClassFactory");
            classDictionary.Add("CEPEHUSGPRSMODEMSETUPFORM", "SmartSet.Forms.Factory.GPRSModemSetupClassFactory");
            #endregion

            classDictionary.Add("SMTPSETUPFORM", "SmartSet.Forms.Factory.SMTPSetupClassFactory");
            classDictionary.Add("HOLIDAYEXFORM", "SmartSet.Forms.Factory.HolidayClassFactory");
            #region "激活身份方法"
            classDictionary.Add("ACTIVEHOLIDAY", "SmartSet.Forms.Factory.HolidayClassFactory");
            classDictionary.Add("HOLIDAYWITHACTIVATETIME", "SmartSet.Forms.Factory.HolidayClassFactory");
            #endregion
            // The two display-control keys and MBUSPORTFORM resolve to ConfigListClassFactory.
            classDictionary.Add("DISPLAYCONTROLFORM", "SmartSet.Forms.Factory.ConfigListClassFactory");
            classDictionary.Add("DISPLAYCONTROLEXFORM", "SmartSet.Forms.Factory.ConfigListClassFactory");
            classDictionary.Add("AUTOANSWERFORM", "SmartSet.Forms.Factory.AutoAnswerClassFactory");
            classDictionary.Add("AUTOANSWEREXTENDEDFORM", "SmartSet.Forms.Factory.AutoAnswerClassFactory");
            classDictionary.Add("PUSHSETUPFORM", "SmartSet.Forms.Factory.PushSetupClassFactory");
            classDictionary.Add("PUSHSETUPV2FORM", "SmartSet.Forms.Factory.PushSetupV2ClassFactory");
            classDictionary.Add("MESSAGEHANDLERFORM", "SmartSet.Forms.Factory.MessageHandleClassFactory");
            // SECURITYSETUPFORM and the eleven keys in the region below all resolve to
            // SecuritySetupClassFactory; formDictionary gives each of the twelve its own form
            // factory.
            classDictionary.Add("SECURITYSETUPFORM", "SmartSet.Forms.Factory.SecuritySetupClassFactory");
            #region "Security Setup"
            classDictionary.Add("SECURITYSETUPSECURITYPOLICYFORM", "SmartSet.Forms.Factory.SecuritySetupClassFactory");
            classDictionary.Add("SECURITYSETUPMETHODFORM", "SmartSet.Forms.Factory.SecuritySetupClassFactory");
            classDictionary.Add("SECURITYSETUPMETHODUNCHECKFORM", "SmartSet.Forms.Factory.SecuritySetupClassFactory");
            classDictionary.Add("SECURITYSETUPMETHOD12FORM", "SmartSet.Forms.Factory.SecuritySetupClassFactory");
            classDictionary.Add("CEPEHUSSECURITYSETUPMETHOD12UNCHECKFORM", "SmartSet.Forms.Factory.SecuritySetupClassFactory");
            classDictionary.Add("SECURITYSETUPMETHOD12UNCHECKFORM", "SmartSet.Forms.Factory.SecuritySetupClassFactory");
            classDictionary.Add("SECURITYSETUPKEYAGREEMENTFORM", "SmartSet.Forms.Factory.SecuritySetupClassFactory");
            classDictionary.Add("SECURITYSETUPKEYAGREEMENTFORMNOBKEY", "SmartSet.Forms.Factory.SecuritySetupClassFactory");
            classDictionary.Add("SECURITYSETUPKEYTRANSFERFORM", "SmartSet.Forms.Factory.SecuritySetupClassFactory");
            classDictionary.Add("SECURITYSETUPCERTIFICATESFORM", "SmartSet.Forms.Factory.SecuritySetupClassFactory");
            classDictionary.Add("SECURITYSETUPMETHOD45678FORM", "SmartSet.Forms.Factory.SecuritySetupClassFactory");
            #endregion

            classDictionary.Add("REGISTERMONITORFORM", "SmartSet.Forms.Factory.RegisterMonitorClassFactory");
            classDictionary.Add("EXTENDEDDATAFORM", "SmartSet.Forms.Factory.ExtendedDataClassFactory");
            #region "ZIGBEE"
            // Two families of ZigBee keys: the plain ones and the ones ending in DLMS. Each key in
            // either family has a factory of its own.
            classDictionary.Add("ZIGBEETUNNELSETUPFORM", "SmartSet.Forms.Factory.ZigBeeTunnelSetupClassFactory");
            classDictionary.Add("ZIGBEESASJOINFORM", "SmartSet.Forms.Factory.ZigBeeSASJoinClassFactory");
            classDictionary.Add("ZIGBEESASFRAGMENTATIONFORM", "SmartSet.Forms.Factory.ZigBeeSASFragmentationClassFactory");
            classDictionary.Add("ZIGBEESETCCONTROLFORM", "SmartSet.Forms.Factory.ZigBeeSETCControlClassFactory");
            classDictionary.Add("ZIGBEESASSTARTUPFORM", "SmartSet.Forms.Factory.ZigBeeSASStartupClassFactory");

            classDictionary.Add("ZIGBEETUNNELSETUPFORMDLMS", "SmartSet.Forms.Factory.ZigBeeTunnelSetupClassDlmsFactory");
            classDictionary.Add("ZIGBEESASJOINFORMDLMS", "SmartSet.Forms.Factory.ZigBeeSASJoinClassDlmsFactory");
            classDictionary.Add("ZIGBEESASFRAGMENTATIONFORMDLMS", "SmartSet.Forms.Factory.ZigBeeSASFragmentationClassDlmsFactory");
            classDictionary.Add("ZIGBEENETWORKCONTROLFORMDLMS", "SmartSet.Forms.Factory.ZigBeeNetworkControlClassDlmsFactory");
            classDictionary.Add("ZIGBEESASSTARTUPFORMDLMS", "SmartSet.Forms.Factory.ZigBeeSASStartupClassDlmsFactory");
            #endregion
            classDictionary.Add("REGISTERACTIVATIONFORM", "SmartSet.Forms.Factory.RegisterActivationClassFactory");
            // GPS coordinates, demand period definition and event log filter use DataClassFactory.
            // NEWMETERKEYTABLEFORM uses OneDataClassFactory, a different type, which the PHY
            // randomisation keys and MIXEDTARIFFFORM also use.
            classDictionary.Add("GPSCOORDINATESFORM", "SmartSet.Forms.Factory.DataClassFactory");
            classDictionary.Add("NEWMETERKEYTABLEFORM", "SmartSet.Forms.Factory.OneDataClassFactory");
            classDictionary.Add("DEMANDMANAGEMENTPERIODDEFINITIONFORM", "SmartSet.Forms.Factory.DataClassFactory");
            // The two limiter keys use two different limiter factories.
            classDictionary.Add("LIMITERFORM", "SmartSet.Forms.Factory.LimiterClassFactory");
            classDictionary.Add("ZIRCONTHRESHOLDFORM", "SmartSet.Forms.Factory.Limiter1ClassFactory");
            // ExtendedDataClassFactory is shared by these four keys, by EXTENDEDDATAFORM above and
            // by CONSUMERMESSAGETEXTFORM below.
            classDictionary.Add("PRICEMATRIXFORENERGYFORM", "SmartSet.Forms.Factory.ExtendedDataClassFactory");
            classDictionary.Add("PRICEMATRIXFORENERGYEXFORM", "SmartSet.Forms.Factory.ExtendedDataClassFactory");
            classDictionary.Add("TARIFFRATELABELFORENERGYFORM", "SmartSet.Forms.Factory.ExtendedDataClassFactory");
            classDictionary.Add("TARIFFINFORMATIONFORENERGYFORM", "SmartSet.Forms.Factory.ExtendedDataClassFactory");
            classDictionary.Add("MODEMCONFIGURATIONFORM", "SmartSet.Forms.Factory.ModemConfigurationClassFactory");
            // Three auto-connect keys resolve to one factory.
            classDictionary.Add("AUTOCONNECTFORM", "SmartSet.Forms.Factory.AutoConnectClassFactory");
            classDictionary.Add("AUTOCONNECTRUBY03FORM", "SmartSet.Forms.Factory.AutoConnectClassFactory");
            classDictionary.Add("CAMELAUTOCONNECTDCUFORM", "SmartSet.Forms.Factory.AutoConnectClassFactory");

            classDictionary.Add("CONSUMERMESSAGETEXTFORM", "SmartSet.Forms.Factory.ExtendedDataClassFactory");
            classDictionary.Add("COTSOBJECTFORM", "SmartSet.Forms.Factory.CoTSClassFactory");
            classDictionary.Add("COTSOBJECTEXFORM", "SmartSet.Forms.Factory.CoTSClassFactory");
            classDictionary.Add("EVENTLOGFILTERFORM", "SmartSet.Forms.Factory.DataClassFactory");
            // Three event-log filter detail keys share EventLogFilterDetailClassFactory, which is
            // separate from the DataClassFactory used by EVENTLOGFILTERFORM above.
            classDictionary.Add("EVENTLOGFILTERDETAILDIAMONDFORM", "SmartSet.Forms.Factory.EventLogFilterDetailClassFactory");
            classDictionary.Add("EVENTLOGFILTERDETAILFORM", "SmartSet.Forms.Factory.EventLogFilterDetailClassFactory");
            classDictionary.Add("EVENTLOGFILTERDETAILDEERRS232FORM", "SmartSet.Forms.Factory.EventLogFilterDetailClassFactory");

            // DirectPduFactory serves the single and multi PDU keys and ROSEBATCHSETBYXMLFORM.
            classDictionary.Add("DIRECTPDUFORM", "SmartSet.Forms.Factory.DirectPduFactory");
            classDictionary.Add("DIRECTPDUMULTIFORM", "SmartSet.Forms.Factory.DirectPduFactory");
            classDictionary.Add("ROSEBATCHSETBYXMLFORM", "SmartSet.Forms.Factory.DirectPduFactory");
            classDictionary.Add("NORMAGPRSCONFIGURATIONOBJECTFORM", "SmartSet.Forms.Factory.NormaGprsConfigurationObjectClassFactory");
            classDictionary.Add("NORMAGPRSNETWORKINFORFORM", "SmartSet.Forms.Factory.NormaGprsNetworkInforClassFactory");
            classDictionary.Add("GPRSPARAMEXFORM", "SmartSet.Forms.Factory.GprsParamFactory");
            classDictionary.Add("SCHEDULEFORM", "SmartSet.Forms.Factory.ScheduleFactory");
            // Four account keys share AccountFactory.
            classDictionary.Add("ACCOUNTFORM", "SmartSet.Forms.Factory.AccountFactory");
            classDictionary.Add("ACCOUNTFORMCUSK", "SmartSet.Forms.Factory.AccountFactory");
            classDictionary.Add("ACCOUNTBERYL06FORM", "SmartSet.Forms.Factory.AccountFactory");
            classDictionary.Add("ACCOUNTNOCONFIGMETHODFORM", "SmartSet.Forms.Factory.AccountFactory");
            classDictionary.Add("ARRAYMANAGERFORM", "SmartSet.Forms.Factory.ArrayManagerClassFactory");
            #region "Data Protection"
            // Eight data-protection keys resolve to one factory; formDictionary gives each
            // attribute or method key its own form factory.
            classDictionary.Add("CAMELDATAPROTECTIONFORMATTR2AND6", "SmartSet.Forms.Factory.DataProtectionClassFactory");
            classDictionary.Add("DATAPROTECTIONFORMATTR2AND6", "SmartSet.Forms.Factory.DataProtectionClassFactory");
            classDictionary.Add("DATAPROTECTIONFORMATTR3", "SmartSet.Forms.Factory.DataProtectionClassFactory");
            classDictionary.Add("DATAPROTECTIONFORMATTR4", "SmartSet.Forms.Factory.DataProtectionClassFactory");
            classDictionary.Add("DATAPROTECTIONFORMATTR5", "SmartSet.Forms.Factory.DataProtectionClassFactory");
            classDictionary.Add("DATAPROTECTIONFORMMETHOD1", "SmartSet.Forms.Factory.DataProtectionClassFactory");
            classDictionary.Add("DATAPROTECTIONFORMMETHOD2", "SmartSet.Forms.Factory.DataProtectionClassFactory");
            classDictionary.Add("DATAPROTECTIONFORMMETHOD3", "SmartSet.Forms.Factory.DataProtectionClassFactory");
            #endregion
            // The three credit keys share CreditFactory; charge and token gateway have their own
            // factories.
            classDictionary.Add("CREDITFORM", "SmartSet.Forms.Factory.CreditFactory");
            classDictionary.Add("TOTALCREDITBERYL06FORM", "SmartSet.Forms.Factory.CreditFactory");
            classDictionary.Add("EMERGENCYCREDITBERYL06FORM", "SmartSet.Forms.Factory.CreditFactory");
            classDictionary.Add("CHARGEFORM", "SmartSet.Forms.Factory.ChargeFactory");
            classDictionary.Add("TOKENGATEWAYFORM", "SmartSet.Forms.Factory.TokengatewayFactory");
            #region "MBus Client Control"
            // Eight MBus client keys, plus MBUSCLIENTCAPTURESUCCESSRATEFORM further down, use
            // MBusClientFactory.
            classDictionary.Add("MBUSCLIENTFORM", "SmartSet.Forms.Factory.MBusClientFactory");
            classDictionary.Add("MBUSCLIENTSMR5FORM", "SmartSet.Forms.Factory.MBusClientFactory");
            classDictionary.Add("MBUSCLIENTNORMA16FORM", "SmartSet.Forms.Factory.MBusClientFactory");
            classDictionary.Add("MBUSCLIENTCETUS02FORM", "SmartSet.Forms.Factory.MBusClientFactory");
            classDictionary.Add("MBUSCLIENTCETUS05FORM", "SmartSet.Forms.Factory.MBusClientFactory");
            classDictionary.Add("MBUSCLIENTDATASENDFORM", "SmartSet.Forms.Factory.MBusClientFactory");
            classDictionary.Add("MBUSCLIENTHEXFORM", "SmartSet.Forms.Factory.MBusClientFactory");
            classDictionary.Add("MBUSCLIENTSMR5DETAILIVFORM", "SmartSet.Forms.Factory.MBusClientFactory");
            #endregion
            classDictionary.Add("MBUSDIAGNOSTIC", "SmartSet.Forms.Factory.MBusDiagnosticClassFactory");
            classDictionary.Add("MBUSMASTERPORTSETUP", "SmartSet.Forms.Factory.MBusMasterPortSetupClassFactory");
            classDictionary.Add("MBUSPORTFORM", "SmartSet.Forms.Factory.ConfigListClassFactory");
            classDictionary.Add("MBUSCLIENTCAPTURESUCCESSRATEFORM", "SmartSet.Forms.Factory.MBusClientFactory");
            // Status-word reading and the four connection-control keys go to CommonClassFactory;
            // formDictionary sends the connection-control keys to dedicated form factories, so
            // between those keys only the form differs.
            classDictionary.Add("READSTATUSWORDSFORM", "SmartSet.Forms.Factory.CommonClassFactory");
            classDictionary.Add("EARTHLOADCONNECTIONCONTROL", "SmartSet.Forms.Factory.CommonClassFactory");
            classDictionary.Add("CURRENTREVERSALL1CONNECTIONCONTROL", "SmartSet.Forms.Factory.CommonClassFactory");
            classDictionary.Add("TAMPER10CONNECTIONCONTROL", "SmartSet.Forms.Factory.CommonClassFactory");
            classDictionary.Add("TAMPER06CONNECTIONCONTROL", "SmartSet.Forms.Factory.CommonClassFactory");

            classDictionary.Add("READLOADPROFILEWITHRANGEDESCRIPTORFOREVENT", "SmartSet.Forms.Factory.LoadProfileClassFactory");
            #region "HLSKEY"
            classDictionary.Add("CHANGEHLSKEYFORM", "SmartSet.Forms.Factory.ChangeHLSKeyFactory");
            #endregion
            #region "Sap assignment"
            classDictionary.Add("SAPASSIGNMENTFORM", "SmartSet.Forms.Factory.SAPAssignmentClassFactory");
            #endregion
            // Status-word entries: STASUSWORDFORM and STASUSWORDFORMEX share
            // GPRSModemStateWordClassFactory, and NORMASTATUSWORDFORM and CAMELSTATUSWORDFORM
            // share NormaStatusWordClassFactory.
            classDictionary.Add("AMBERSTATUSCLASSFORM", "SmartSet.Forms.Factory.AmberStatusWordClassFactory");
            classDictionary.Add("STASUSWORDFORM", "SmartSet.Forms.Factory.GPRSModemStateWordClassFactory");
            classDictionary.Add("STASUSWORDFORMEX", "SmartSet.Forms.Factory.GPRSModemStateWordClassFactory");
            classDictionary.Add("ABELETARIFFFORM", "SmartSet.Forms.Factory.AbeleTariffFactory");
            classDictionary.Add("G3SNRFORM", "SmartSet.Forms.Factory.G3SnrClassFactory");
            classDictionary.Add("NORMASTATUSWORDFORM", "SmartSet.Forms.Factory.NormaStatusWordClassFactory");
            classDictionary.Add("CAMELSTATUSWORDFORM", "SmartSet.Forms.Factory.NormaStatusWordClassFactory");
            classDictionary.Add("MULTIREADFORM", "SmartSet.Forms.Factory.MultiReadClassFactory");
            classDictionary.Add("MULTIREADEXPORTPDUFORM", "SmartSet.Forms.Factory.MultiReadClassFactory");
            classDictionary.Add("NORMADONGLECONFFORM", "SmartSet.Forms.Factory.CommonClassFactory");
            classDictionary.Add("ROSELIMITERPERIODFORM", "SmartSet.Forms.Factory.RoseLimiterPeriodClassFactory");
            classDictionary.Add("VOLTAGECURRENTPFANGLE", "SmartSet.Forms.Factory.VolCurPFAngleClassFactory");
            classDictionary.Add("TIGERRESIDENTIALSERVICECHARGEFORM", "SmartSet.Forms.Factory.TigerResidentialServiceChargeClassFactory");
            classDictionary.Add("AMBERPARAMETERCONFIGOTHER", "SmartSet.Forms.Factory.AmberParamterConfigClassFactory");
            classDictionary.Add("DEERARRAYCLASS1FORM", "SmartSet.Forms.Factory.DeerArrayClass1ClassFactory");
            classDictionary.Add("CLASS1_ARRAYOFSIMPLEDATAFORM", "SmartSet.Forms.Factory.Class1_ArrayOfSimpleDataClassFactory");
            classDictionary.Add("DISCONNECTRETURNFORM", "SmartSet.Forms.Factory.DisConnectReturnClassFactory");
            classDictionary.Add("DIAGNOSTIC", "SmartSet.Forms.Factory.CDMADiagnosticClassFactory");
            classDictionary.Add("GSMDIAGNOSTICV1", "SmartSet.Forms.Factory.GSMDiagnosticV1ClassFactory");
            // Both display keys use MeterClassFactory.
            classDictionary.Add("DOPHINDISPLAYFORM", "SmartSet.Forms.Factory.MeterClassFactory");
            classDictionary.Add("DOPHINCOCODISPLAYFORM", "SmartSet.Forms.Factory.MeterClassFactory");
           
            classDictionary.Add("GETWITHLIST", "SmartSet.Forms.Factory.CommonListClassFactory");
            //25-3p4Q H
            classDictionary.Add("BERYL06FRIENDLYPERIOD", "SmartSet.Forms.Factory.Beryl06FriendlyPeriodClassFactory");
            //25-3p4Q  W
            classDictionary.Add("BERYL06FRIENDLYWEEK", "SmartSet.Forms.Factory.Beryl06FriendlyWeekClassFactory");
            //25-3p4Q  DC
            classDictionary.Add("BERYL06FRIENDLYSPECIALDAY", "SmartSet.Forms.Factory.Beryl06FriendlySpecialDayClassFactory");
            // The two PHY randomisation keys use OneDataClassFactory.
            classDictionary.Add("PHYRANDOMISATIONFORM", "SmartSet.Forms.Factory.OneDataClassFactory");
            classDictionary.Add("PHYRANDOMISATIONSMR5FORM", "SmartSet.Forms.Factory.OneDataClassFactory");
            classDictionary.Add("DEERDEVICEID4FORM", "SmartSet.Forms.Factory.DataItemFactory");

            classDictionary.Add("ROSE3GFREQUENCYRANGEFORM", "SmartSet.Forms.Factory.DataItemFactory");

           
            classDictionary.Add("OPALPUBLICKEYFORM", "SmartSet.Forms.Factory.OpalPublicKeyStructClassFactory");
            // Struct keys, one list factory per struct shape.
            classDictionary.Add("STRUCT2DEC", "SmartSet.Forms.Factory.Struct2DecListClassFactory");
            classDictionary.Add("STRUCT4DEC", "SmartSet.Forms.Factory.Struct4DecListClassFactory");
            classDictionary.Add("STRUCT2STRING", "SmartSet.Forms.Factory.Struct2StringListClassFactory");

            classDictionary.Add("CETUSSTATUSFORM", "SmartSet.Forms.Factory.CetusStatusClassFactory");

            // PLCG3PSKSET uses the common factory, while ACTIONFRAMECOUNTER has its own.
            classDictionary.Add("PLCG3PSKSET", "SmartSet.Forms.Factory.CommonClassFactory");
            classDictionary.Add("ACTIONFRAMECOUNTER", "SmartSet.Forms.Factory.ActionFrameCounterClassFactory");

            // In this group most keys have a dedicated factory; the IPv4/IPv6 selection and FOTA
            // image status word keys use CommonClassFactory instead.
            classDictionary.Add("CETUS02PHYRANDOMIZATIONFORM", "SmartSet.Forms.Factory.Cetus02PHYRandomizationClassFactory");
            classDictionary.Add("CETUS02NETWORKINFORMATIONFORM", "SmartSet.Forms.Factory.Cetus02NetworkInformationClassFactory");
            classDictionary.Add("CETUS02FOTAIMAGEFTPSSERVERADDRESS", "SmartSet.Forms.Factory.Cetus02FOTAimageFTPSServerAddressClassFactory");
            classDictionary.Add("CETUS02FOTAIMAGEFTPSSERVERACCESSCREDENTIAL", "SmartSet.Forms.Factory.Cetus02FOTAimageFTPSServerAccessCredentialClassFactory");
            classDictionary.Add("CETUS02FIRMWAREUPGRADEIMAGEFILENAME", "SmartSet.Forms.Factory.Cetus02FirmwareUpgradeImageFileNameClassFactory");
            classDictionary.Add("CETUS02MESSAGEHANDLER", "SmartSet.Forms.Factory.Cetus02MessageHandlerClassFactory");
            classDictionary.Add("CETUS02PERIODICPINGCONFIGURATION", "SmartSet.Forms.Factory.Cetus02PeriodicPingConfigurationClassFactory");
            classDictionary.Add("CETUS02IPV4IPV6SELECTION", "SmartSet.Forms.Factory.CommonClassFactory");
            classDictionary.Add("CETUS02FOTAIMAGESTATUSWORD", "SmartSet.Forms.Factory.CommonClassFactory");
            classDictionary.Add("CETUS02CONFIGURATIONEVENTID", "SmartSet.Forms.Factory.Cetus02ConfigurationEventIdClassFactory");
            classDictionary.Add("CETUS02OPTICALPORTLOCKOUT", "SmartSet.Forms.Factory.Cetus02OpticalPortLockoutClassFactory");
            classDictionary.Add("CETUS02ADPLBPASSOCIATIONSETUP", "SmartSet.Forms.Factory.Cetus02AdpLBPAssociationSetupClassFactory");
            classDictionary.Add("CETUS02ADPLQIRANGE", "SmartSet.Forms.Factory.Cetus02AdpLQIRangeClassFactory");
            classDictionary.Add("CAMELDIGITSDECIMAL", "SmartSet.Forms.Factory.CamelDigitsDecimalClassFactory");
            //Cetus02
            classDictionary.Add("CETUS02PLCG3KEEPALIVE", "SmartSet.Forms.Factory.Cetus02PLCG3KeepAliveClassFactory");
            // The key on this line and its factory name differ in wording. Lookup uses only the
            // key string, so the value only has to be the exact full name of the factory type.
            classDictionary.Add("CAMELNANRUIPLCG3KEEPALIVE", "SmartSet.Forms.Factory.CamelPrisaVexPLCG3KeepAliveClassFactory");
            classDictionary.Add("CETUS02MACDEVICETABLE", "SmartSet.Forms.Factory.Cetus02MacDeviceTableClassFactory");
            classDictionary.Add("CETUS02MACPOSTABLE", "SmartSet.Forms.Factory.Cetus02MacPOSTableClassFactory");
            classDictionary.Add("CETUS02PANCONNECTIONSTATUS", "SmartSet.Forms.Factory.Cetus02PANConnectionStatusClassFactory");

            // Three power-quality keys share one factory; the fourth uses
            // PowerQualityDiagramFactory.
            classDictionary.Add("OCTOPUSPOWERQUALITYFORM", "SmartSet.Forms.Factory.OctopusPowerQualityFactory");
            classDictionary.Add("BOOTISPOWERQUALITYFORM", "SmartSet.Forms.Factory.OctopusPowerQualityFactory");
            classDictionary.Add("ARIESPOWERQUALITYFORM", "SmartSet.Forms.Factory.OctopusPowerQualityFactory");
            classDictionary.Add("BERYL06POWERQUALITYFORM", "SmartSet.Forms.Factory.PowerQualityDiagramFactory");
            classDictionary.Add("IVYGPRSINFOFORM", "SmartSet.Forms.Factory.IvyGprsInfoClassFactory");
            classDictionary.Add("SETTOKENFORM", "SmartSet.Forms.Factory.CommonClassFactory");
            //Cetus05PLC
            classDictionary.Add("PLCG3MACBANDANDTONECONTROL", "SmartSet.Forms.Factory.Cetus05_30040_PLCG3_MacBandAndToneControlClassFactory");
            #region"导入功能文件使用"
            classDictionary.Add("SETTOKENBATCHFORM", "SmartSet.Forms.Factory.SetTokenBatchClassFactory");
            #endregion
            #region"批量设置、批量执d读取"
            // Batch read/set and batch XML execution each have their own factory.
            classDictionary.Add("BATCHREADSETFORM", "SmartSet.Forms.Factory.BatchSettingParamXmlFunClassFactory");
            classDictionary.Add("BATCHEXECUTEXMLFORM", "SmartSet.Forms.Factory.BatchExecuteXmlClassFactory");
            #endregion
            #region cetus05DLMS
            classDictionary.Add("CETUS05LREVENTOBJECTFORM", "SmartSet.Forms.Factory.Cetus05LREventObjectClassFactory");
            #endregion
            #region lwm2m
            classDictionary.Add("LWM2MFORM", "SmartSet.Forms.Factory.LWM2MClassFactory");
            #endregion
            classDictionary.Add("LOCALAUTHPROTFORM", "SmartSet.Forms.Factory.LocalAuthProtClassFactory");
            classDictionary.Add("UNBALANCELOADDETECTIONFORM", "SmartSet.Forms.Factory.UnbalanceLoadDetectionClassFactory");
            classDictionary.Add("GPRSKEEPALIVETIMEFORM", "SmartSet.Forms.Factory.GprsKeepAliveTimeClassFactory");
            // This key resolves to MultiBillingProfileClassFactory; only the stored value decides
            // the factory, whatever the key's wording.
            classDictionary.Add("CAMELDCULOADPROFILEOFMETERFORM", "SmartSet.Forms.Factory.MultiBillingProfileClassFactory");
            #region Struct
          
            // Struct and struct-with-array keys, each with its own factory.
            classDictionary.Add("STRUCTFORM", "SmartSet.Forms.Factory.StructClassFactory");
            classDictionary.Add("STRUCTINCLUDEARRAYFORM", "SmartSet.Forms.Factory.StructIncludeArrayClassFactory");

            #endregion

            #region CyclicRefreshing
            // Cyclic refreshing reuses the common list factory.
            classDictionary.Add("CYCLICREFRESHINGFORM", "SmartSet.Forms.Factory.CommonListClassFactory");
            #endregion
            #region AnyStruct
            classDictionary.Add("ANYSTRUCTFORM", "SmartSet.Forms.Factory.AnyStructClassFactory");
            #endregion

            #region ArrayStruct
            classDictionary.Add("ARRAYSTRUCTFORM", "SmartSet.Forms.Factory.ArrayStructClassFactory");
            #endregion

            #region SinleArray

            classDictionary.Add("SINGLEARRAYFORM", "SmartSet.Forms.Factory.DataItemFactory");
            #endregion

            #region MixedTariff

            classDictionary.Add("MIXEDTARIFFFORM", "SmartSet.Forms.Factory.OneDataClassFactory");
            #endregion

            #region camel4G NB参数设置

            classDictionary.Add("CAMEL_4G_NB_PARAMETERFORM", "SmartSet.Forms.Factory.CommonClassFactory");
            #endregion

            #region  CommunicationPortProtection_611
          
        
            classDictionary.Add("COMMUNICATIONPORTPROTECTIONFORM", "SmartSet.Forms.Factory.CommunicationPortProtectionClassFactory");

            #endregion



            #region "WISUN"
            // The Wi-SUN, RPL and MPL keys, four in all, share CommonBaseClassFactory, while
            // formDictionary gives each of them its own form factory.
            classDictionary.Add("WISUNSETUPFORM", "SmartSet.Forms.Factory.CommonBaseClassFactory");
            classDictionary.Add("WISUNDIAGNOSTICFORM", "SmartSet.Forms.Factory.CommonBaseClassFactory");

            #endregion

            #region "RPL"
            classDictionary.Add("RPLDIAGNOSTICFORM", "SmartSet.Forms.Factory.CommonBaseClassFactory");
            #endregion

            #region "MPL"
            classDictionary.Add("MPLDIAGNOSTICFORM", "SmartSet.Forms.Factory.CommonBaseClassFactory");
            #endregion

        }


        /// <summary>
        /// Rebuilds the form table under the same rules as InitClassDictionary: clear first, unique
        /// keys, upper case without spaces. Each value must be the exact full name of a FormFactory
        /// type in the application assembly, since CreateFuncForm creates it by name and returns
        /// null when the name does not resolve.
        /// </summary>
        private void InitFormDictionary()
        {
            formDictionary.Clear();
            // G3 PLC forms. The keys match those in the class table, so the same normalized string
            // finds both the data object factory and the form factory.
            formDictionary.Add("G3PLCMACCOUNTERSFORM", "SmartSet.Forms.Factory.G3PlcMacCountersFromFactory");
            formDictionary.Add("G3PLCMACSETUP", "SmartSet.Forms.Factory.G3PlcMacSetupFromFactory");
            formDictionary.Add("G3PLC6LOWPANADAPTATIONLAYERSETUP", "SmartSet.Forms.Factory.G3Plc6LoWPANAdaptationLayerSetupFormFactory");
            // Each clock key has its own form factory here, although all clock keys share
            // ClockClassFactory in the class table.
            formDictionary.Add("CLOCK", "SmartSet.Forms.Factory.ClockFormFactory");
            formDictionary.Add("CAMELCLOCK", "SmartSet.Forms.Factory.CamelClockFormFactory");
            formDictionary.Add("CLOCKTIMEDETAIL", "SmartSet.Forms.Factory.ClockFormTimeDetailFactory");
            formDictionary.Add("CLOCKFARSIDATE", "SmartSet.Forms.Factory.ClockFormFarsiDateFactory");
            formDictionary.Add("CLOCKNODAYLIGHT", "SmartSet.Forms.Factory.OpalClockNoDaylightFormFactory");
            formDictionary.Add("BERYLCLOCK", "SmartSet.Forms.Factory.BerylClockFormFactory");
            //不同系列时钟不同的类。
            formDictionary.Add("TUNACLOCK", "SmartSet.Forms.Factory.TunaClockFormFactory");
            formDictionary.Add("JADECLOCK", "SmartSet.Forms.Factory.JadeClockFormFactory");
            formDictionary.Add("JADEEXCLOCK", "SmartSet.Forms.Factory.JadeClockExFormFactory");

            formDictionary.Add("COCOCLOCK", "SmartSet.Forms.Factory.TalleNorClockFormFactory");
            // Tariff form factories, one per key, including separate forms for the two
            // calendar-name keys.
            formDictionary.Add("TARIFFSCHEDULE", "SmartSet.Forms.Factory.TariffFormFactory");
            formDictionary.Add("AMBERTARIFFFORM", "SmartSet.Forms.Factory.AmberTariffFormFactory");
            formDictionary.Add("TARIFFEXSCHEDULE", "SmartSet.Forms.Factory.TariffFormExFactory");
            formDictionary.Add("TARIFFSCHEDULEOFEXTENDEDSEASON", "SmartSet.Forms.Factory.TariffFormOfExtendedSeasonFactory");
            formDictionary.Add("TARIFFSCHEDULEWITHCALENDARNAME", "SmartSet.Forms.Factory.TariffFormWithCalendarNameFactory");
            formDictionary.Add("TARIFFSCHEDULEWITHCALENDARNAMETIMESTATUS", "SmartSet.Forms.Factory.TariffFormWithCalendarNameTimeStatusFactory");
            formDictionary.Add("ACTIVEPASSIVETARIFFTIME", "SmartSet.Forms.Factory.ActivePassiveTariffTimeFormFactory");
            // HOLIDAYUNCHECKEXIST and CAMELHOLIDAY get forms separate from HOLIDAY.
            formDictionary.Add("HOLIDAY", "SmartSet.Forms.Factory.HolidayFormFactory");
            formDictionary.Add("HOLIDAYUNCHECKEXIST", "SmartSet.Forms.Factory.HolidayFormUnCheckExistFactory");
            formDictionary.Add("CAMELHOLIDAY", "SmartSet.Forms.Factory.CamelHolidayFormFactory");
            formDictionary.Add("COMPACTDATAFORM", "SmartSet.Forms.Factory.CompactDataFormFactory");
            formDictionary.Add("NEWMETERKEYTABLEFORM", "SmartSet.Forms.Factory.NewMeterKeyTableFormFactory");
            // Generic forms; each common key maps to its own form factory, although several share
            // a class factory.
            formDictionary.Add("COMMONFORM", "SmartSet.Forms.Factory.CommonFormFactory");
            formDictionary.Add("COMMONLISTFORM", "SmartSet.Forms.Factory.CommonListFormFactory");
            formDictionary.Add("COMMONLISTFORMWITHOUTSAVEIMPORT", "SmartSet.Forms.Factory.CommonListFormWithoutSaveImportFactory");
            formDictionary.Add("RECLOSINGCONFIGFORM", "SmartSet.Forms.Factory.ReclosingConfigFormFactory");
            formDictionary.Add("ROSETHRESHOLDFORM", "SmartSet.Forms.Factory.RoseThresholdFormFactory");
            formDictionary.Add("SCRIPTTABLELISTACTIONFORM", "SmartSet.Forms.Factory.ScriptTableListActionFormFactory");
            formDictionary.Add("COMMONLISTRESETFORM", "SmartSet.Forms.Factory.CommonListResetFormFactory");
            #region Load profile
            // Load-profile forms. OPALDEFINEDLOADPROFILEFORM and OPALDEFINEDLOADPROFILE both
            // resolve to OpalDefinedLoadProfileFormFactory.
            formDictionary.Add("CONFIGLOADPROFILE", "SmartSet.Forms.Factory.ConfigLoadProfileFormFactory");
            formDictionary.Add("OPALDEFINEDLOADPROFILEFORM", "SmartSet.Forms.Factory.OpalDefinedLoadProfileFormFactory");
            formDictionary.Add("OPALDEFINEDLOADPROFILENOSET568FORM", "SmartSet.Forms.Factory.OpalDefinedLoadProfileNoSet568FormFactory");
            formDictionary.Add("CONFIGANDRESETLOADPROFILE", "SmartSet.Forms.Factory.ConfigAndResetLoadProfileFormFactory");
            formDictionary.Add("CONFIGANDRESETANDRANGELOADPROFILE", "SmartSet.Forms.Factory.ConfigAndResetAndRangeLoadProfileFormFactory");
            formDictionary.Add("READLOADPROFILE", "SmartSet.Forms.Factory.ReadLoadProfileFormFactory");
            formDictionary.Add("READLOADPROFILEEX", "SmartSet.Forms.Factory.ReadLoadProfileNoEntryFormFactory");
            formDictionary.Add("LOADPROFILEWITHDESCRIPTIONVZ", "SmartSet.Forms.Factory.LoadProfileWithDescriptionVZFormFactory");
            formDictionary.Add("LOADPROFILEWITHDESCRIPTIONEXIMEXCEL", "SmartSet.Forms.Factory.LoadProfileWithDescriptionExImExcelFormFactory");
            formDictionary.Add("LOADPROFILEWITHDESCRIPTIONEXIMEXCELNORESETSHOWCAPTURE", "SmartSet.Forms.Factory.LoadProfileWithDescriptionExImExcelNoResetShowCaptureFormFactory");
            formDictionary.Add("LOADPROFILEWITHDESCRIPTIONEXIMEXCELNORESETNOCAPTURE", "SmartSet.Forms.Factory.LoadProfileWithDescriptionExImExcelNoResetNoCaptureFormFactory");
            formDictionary.Add("CAMELLOADPROFILEWITHDESCRIPTIONEXIMEXCEL", "SmartSet.Forms.Factory.CamelLoadProfileWithDescriptionExImExcelFormFactory");
            // These four keys use DataItemFactory in the class table. Here they sit inside the
            // load-profile region, which has no effect on lookup.
            formDictionary.Add("CAMELBLACKLISTS", "SmartSet.Forms.Factory.CamelBlackListsFactory");
            formDictionary.Add("CAMELSWITCHPREFMODEFORM", "SmartSet.Forms.Factory.CamelSwitchPrefModeFormFactory");
            formDictionary.Add("CAMELDCUPINGFORM", "SmartSet.Forms.Factory.CamelDCUPingFormFactory");
            formDictionary.Add("CAMELDCUUPPINGFORM", "SmartSet.Forms.Factory.CamelDCUUPPingFormFactory");
            formDictionary.Add("LOADPROFILEWITHDESCRIPTIONVZEXIMEXCEL", "SmartSet.Forms.Factory.LoadProfileWithDescriptionVZExImExcelFormFactory");
            formDictionary.Add("CAMELLOADPROFILEWITHDESCRIPTIONVZEXIMEXCEL", "SmartSet.Forms.Factory.CamelLoadProfileWithDescriptionVZExImExcelFormFactory");
            formDictionary.Add("LOADPROFILEWITHDESCRIPTION", "SmartSet.Forms.Factory.LoadProfileWithDescriptionFormFactory");
            formDictionary.Add("LOADPROFILEWITHDESCRIPTIONNORESETNOCAPTURE", "SmartSet.Forms.Factory.OpalLoadProfileWithDescNoResetNoCaptureFormFactory");
            formDictionary.Add("LOADPROFILEWITHDESCRIPTIONNORESETSHOWCAPTURE", "SmartSet.Forms.Factory.OpalLoadProfileWithDescNoResetShowCaptureFormFactory");
            formDictionary.Add("LOADPROFILEWITHDESCRIPTIONSHOWRESETNOCAPTURE", "SmartSet.Forms.Factory.OpalLoadProfileWithDescShowResetNoCaptureFormFactory");
            formDictionary.Add("LEOLOADPROFILEWITHDESCRIPTIONNORESETNOCAPTURE", "SmartSet.Forms.Factory.LeoLoadProfileWithDefaultNoResetNoCaptureFormFactory");
            formDictionary.Add("LOADPROFILEWITHDESCRIPTIONCOMBOX", "SmartSet.Forms.Factory.LoadProfileWithDescriptionComboxFormFactory");
            formDictionary.Add("READLOADPROFILEWITHDESCRIPTION", "SmartSet.Forms.Factory.ReadLoadProfileWithDescriptionFormFactory");
            formDictionary.Add("READLOADPROFILEWITHDESCRIPTIONVZ", "SmartSet.Forms.Factory.ReadLoadProfileWithDescriptionVZFormFactory");
            formDictionary.Add("READLOADPROFILEWITHDESCRIPTIONNORESETNOCAPTURE", "SmartSet.Forms.Factory.ReadLoadProfileWithDescriptionNoResetNoCaptureFormFactory");
            formDictionary.Add("READLOADPROFILEWITHDESCRIPTIONNORESETSHOWCAPTURE", "SmartSet.Forms.Factory.ReadLoadProfileWithDescriptionNoResetShowCaptureFormFactory");
            formDictionary.Add("READLOADPROFILEWITHDESCRIPTIONSHOWRESETNOCAPTURE", "SmartSet.Forms.Factory.ReadLoadProfileWithDescriptionShowResetNoCaptureFormFactory");
            formDictionary.Add("READLOADPROFILEWITHDESCRIPTIONWITHOUTRESET", "SmartSet.Forms.Factory.ReadLoadProfileWithDescriptionWithoutResetFormFactory");
            formDictionary.Add("CAMELREADLOADPROFILENORESETNOCAPTUREWITHDBFORM", "SmartSet.Forms.Factory.CamelReadLoadProfileNoResetNoCaptureWithDBFormFactory");
            formDictionary.Add("READLOADPROFILEWITHRANGEDESCRIPTOR", "SmartSet.Forms.Factory.ReadLoadProfileWithRangeDescriptorFormFactory");
            formDictionary.Add("READLOADPROFILEWITHOUTRESETFORM", "SmartSet.Forms.Factory.LoadProfileWithoutResetFormFactory");
            formDictionary.Add("READLOADPROFILEWITHOUTRESETWITHDBFORM", "SmartSet.Forms.Factory.LoadProfileWithoutResetWithDBFormFactory");
            formDictionary.Add("LOADPROFILEWITHCAPTUREFORM", "SmartSet.Forms.Factory.LoadProfileWithCaptureFormFactory");
            formDictionary.Add("LOADPROFILEWITHRESETFORM", "SmartSet.Forms.Factory.LoadProfileWithResetFormFactory");
            formDictionary.Add("OPALDEFINEDLOADPROFILE", "SmartSet.Forms.Factory.OpalDefinedLoadProfileFormFactory");
            formDictionary.Add("DEFINEDLOADPROFILE", "SmartSet.Forms.Factory.DefinedLoadProfileFormFactory");
            #endregion
            // Display-list forms, one per key.
            formDictionary.Add("CAMELDISPLAYLISTFORM", "SmartSet.Forms.Factory.CamelDisplayListFormFactory");
            formDictionary.Add("CAMELDISPLAYLISTFORM2", "SmartSet.Forms.Factory.CamelDisplayListForm2Factory");
            formDictionary.Add("CAMELDISPLAYLISTFORM3", "SmartSet.Forms.Factory.CamelDisplayListForm3Factory");
            formDictionary.Add("BERYL06DISPLAYLISTFORM", "SmartSet.Forms.Factory.Beryl06DisplayListFormFactory");
            formDictionary.Add("READLOADPROFILENOACCESSBYTIMEENTRY", "SmartSet.Forms.Factory.ReadLoadProfileFormNoAccessByTimeEntryFactory");
            // METERSTATUSWORDFORM has no key in classDictionary, so CreateFuncClass builds no
            // BaseClass for a function of that type; this table only registers its form factory.
            formDictionary.Add("METERSTATUSWORDFORM", "SmartSet.Forms.Factory.MeterStatusWordFormFactory");

            formDictionary.Add("TARIFFMODEFORM", "SmartSet.Forms.Factory.TariffModeFormFactory");
            //25-3p4Q  d
            formDictionary.Add("TARIFFFRIENDLY", "SmartSet.Forms.Factory.TariffFriendlyFormFactory");

            // Extended-register forms: the simple and scaler-unit variants first, then the list
            // and list-ex forms.
            formDictionary.Add("EXTENDEDREGISTERSIMPLELISTFORM", "SmartSet.Forms.Factory.ExtendedRegisterSimpleListFormFactory");
            formDictionary.Add("EXTENDEDREGISTERSETSCALERUNITLISTFORM", "SmartSet.Forms.Factory.ExtendedRegisterSetScalerUnitListFormFactory");

            formDictionary.Add("EXTENDEDREGISTERLISTFORM", "SmartSet.Forms.Factory.ExtendedRegisterListFormFactory");
            formDictionary.Add("EXTENDEDREGISTERLISTEXFORM", "SmartSet.Forms.Factory.ExtendedRegisterListExFormFactory");
            // Demand-register forms, one per key.
            formDictionary.Add("DEMANDREGISTERLISTFORM", "SmartSet.Forms.Factory.DemandRegisterListFormFactory");
            formDictionary.Add("DEMANDREGISTERLISTPERIODFORM", "SmartSet.Forms.Factory.DemandRegisterListPeriodFormFactory");
            formDictionary.Add("DEMANDREGISTERLISTSIMPLEFORM", "SmartSet.Forms.Factory.DemandRegisterListSimpleFormFactory");
            formDictionary.Add("DEMANDREGISTERLISTREADFORM", "SmartSet.Forms.Factory.DemandRegisterListReadFormFactory");
            formDictionary.Add("DEMANDREGISTERLISTREADDURATIONFORM", "SmartSet.Forms.Factory.DemandRegisterReadDurationFormFactory");
            formDictionary.Add("DEMANDREGISTERLISTREADDURATIONEXFORM", "SmartSet.Forms.Factory.DemandRegisterReadDurationExFormFactory");

            formDictionary.Add("DEMANDREGISTERLISTZIRCONFORM", "SmartSet.Forms.Factory.DemandRegisterListZirconFormFactory");
            formDictionary.Add("DEMANDREGISTERLISTDEERFORM", "SmartSet.Forms.Factory.DemandRegisterListDeerFormFactory");
            formDictionary.Add("DEMANDREGISTERLISTTULIPFORM", "SmartSet.Forms.Factory.DemandRegisterListTulipFormFactory");

            // Script-table forms, one per key.
            formDictionary.Add("SCRIPTTABLEFORM", "SmartSet.Forms.Factory.ScriptTableFormFactory");
            formDictionary.Add("CAMELSCRIPTTABLEFORM", "SmartSet.Forms.Factory.CamelScriptTableFormFactory");
            formDictionary.Add("CAMELCTSCRIPTTABLEFORM", "SmartSet.Forms.Factory.CamelCTScriptTableFormFactory");
            formDictionary.Add("SCRIPTTABLEEXFORM", "SmartSet.Forms.Factory.ScriptTableExFormFactory");
            #region "Image transfer"
            // Image-transfer forms for the same twelve keys as the class table.
            formDictionary.Add("IMAGETRANSFERFORM", "SmartSet.Forms.Factory.ImageTransferFormFactory");
            formDictionary.Add("IMAGETRANSFERDETAILFORM", "SmartSet.Forms.Factory.ImageTransferDetailFormFactory");
            formDictionary.Add("IMAGETRANSFERFORMNOTSETIMAGETRANSFERENABLED", "SmartSet.Forms.Factory.ImageTransferFormNotSetImageTransferEnabledFactory");
            formDictionary.Add("IMAGETRANSFERIDENTPATHACTFORM", "SmartSet.Forms.Factory.ImageTransferIdentPathActFormFactory");
            formDictionary.Add("IMAGETRANSFERREPEATFORM", "SmartSet.Forms.Factory.ImageTransferRepeatFormFactory");
            formDictionary.Add("IMAGETRANSFERUNCHECKIDFORM", "SmartSet.Forms.Factory.ImageTransferUnCheckIdFormFactory");
            formDictionary.Add("IMAGETRANSFERUNCHECKIDFORMNOTSETIMAGETRANSFERENABLED", "SmartSet.Forms.Factory.ImageTransferUnCheckIdFormNotSetImageTransferEnabledFactory");
            formDictionary.Add("IMAGETRANSFEREXFORM", "SmartSet.Forms.Factory.ImageTransferExFormFactory");
            formDictionary.Add("IMAGETRANSFERWITHMETHODFORM", "SmartSet.Forms.Factory.ImageTransferWithMethodFormFactory");
            formDictionary.Add("STEPIMAGETRANSFERFORM", "SmartSet.Forms.Factory.StepImageTransferFormFactory");
            formDictionary.Add("SIMPLEIMAGETRANSFERFORM", "SmartSet.Forms.Factory.SimpleImageTransferFormFactory");
            formDictionary.Add("SIMPLEIMAGETRANSFERUNCHECKIDFORM", "SmartSet.Forms.Factory.SimpleImageTransferUnCheckIdFormFactory");
            #endregion
            #region "Single action"
            // Single-action forms, one per key.
            formDictionary.Add("SINGLEACTIONSCHEDULEFORM", "SmartSet.Forms.Factory.SingleActionScheduleFormFactory");
            formDictionary.Add("SINGLEACTIONSCHEDULEFORMWITHHUNDREDTHSOFSECONDS", "SmartSet.Forms.Factory.SingleActionScheduleFormWithHundredthsOfSecondsFormFactory");
            formDictionary.Add("SINGLEACTIONSCHEDULEFORMEXECTIMECMB", "SmartSet.Forms.Factory.OpalSingleActionFormExecTimeCmbFactory");
            formDictionary.Add("SINGLEACTIONSCHEDULESHOWWEEKFORM", "SmartSet.Forms.Factory.SingleActionScheduleShowWeekFormFactory");
            formDictionary.Add("MBUSSINGLEACTIONSCHEDULEFORM", "SmartSet.Forms.Factory.MBusSingleActionScheduleFormFactory");
            #endregion
            #region "HDLC"
            // HDLC setup forms.
            formDictionary.Add("IECHDLCSETUPFORM", "SmartSet.Forms.Factory.IecHdlcSetupFormFactory");
            formDictionary.Add("IECHDLCSETUPFORMSHOWSETDEVICEADDRESS", "SmartSet.Forms.Factory.IecHdlcSetupDeviceAddressShowSetFormFactory");
            formDictionary.Add("IECHDLCSETUPFORMSHOWALLSET", "SmartSet.Forms.Factory.IecHdlcSetupShowAllSetFormFactory");
            #endregion
            #region "Disconnect control"
            // Disconnect-control forms, followed by the four connection-control keys whose
            // class-side factory is CommonClassFactory.
            formDictionary.Add("DISCONNECTCONTROLFORM", "SmartSet.Forms.Factory.DisconnectControlFormFactory");
            formDictionary.Add("DISCONNECTCONTROLNOREADBEFOREEXCUTEFORM", "SmartSet.Forms.Factory.DisconnectControlNoReadBeforeExcuteFormFactory");
            formDictionary.Add("DISCONNECTCONTROLFORMOFCONNECT", "SmartSet.Forms.Factory.DisconnectControlFormOfConnectFactory");
            formDictionary.Add("DISCONNECTCONTROLFORMOFDISCONNECT", "SmartSet.Forms.Factory.DisconnectControlFormOfDisconnectFactory");
            formDictionary.Add("EARTHLOADCONNECTIONCONTROL", "SmartSet.Forms.Factory.IvyGroupedConnectControlFormFactory");
            formDictionary.Add("CURRENTREVERSALL1CONNECTIONCONTROL", "SmartSet.Forms.Factory.IvyCurrentReversalL1ConnectControlFormFactory");
            formDictionary.Add("TAMPER10CONNECTIONCONTROL", "SmartSet.Forms.Factory.IvyTamper10ConnectControlFormFactory");
            formDictionary.Add("TAMPER06CONNECTIONCONTROL", "SmartSet.Forms.Factory.IvyTamper06ConnectControlFormFactory");
            #endregion
            #region "Association LN"
            // Association forms. CHANGEHLSKEYFORM15 uses ChangeHlsKeyFormFactory while
            // CHANGEHLSKEYFORM further down uses ChangeHLSKeyFormFactory; CreateInstance matches
            // type names with case, so these are two distinct names.
            formDictionary.Add("ASSOCIATIONLNFORM", "SmartSet.Forms.Factory.AssociationLNFormFactory");
            formDictionary.Add("ASSOCIATIONLNWITHMETHODFORM", "SmartSet.Forms.Factory.AssociationLNFormWithMethodFormFactory");
            formDictionary.Add("ASSOCIATIONLNWITHMETHODNORMALFORM", "SmartSet.Forms.Factory.AssocationLNWithMethodNormalFormFactory");
            formDictionary.Add("CHANGEHLSKEYFORM15", "SmartSet.Forms.Factory.ChangeHlsKeyFormFactory");
            #endregion
            #region "MAC ADDRESS"
            // Read-common-list and layout forms in the MAC address region.
            formDictionary.Add("MACADDRESSSETUPFORM", "SmartSet.Forms.Factory.MacAddressSetupFormFactory");
            formDictionary.Add("READCOMMONLISTFORM", "SmartSet.Forms.Factory.ReadCommonListFormFactory");
            formDictionary.Add("READCOMMONLISTWITHUNITFORM", "SmartSet.Forms.Factory.ReadCommonListWithUnitFormFactory");
            formDictionary.Add("READCAMELSELECTITEMFORM", "SmartSet.Forms.Factory.ReadCamelSelectItemFormFactory");
            formDictionary.Add("READCAMELSELECTITEMSPECIALFORM", "SmartSet.Forms.Factory.ReadCamelSelectItemFormSpecialFactory");
            formDictionary.Add("READCOMMONLISTWITHUNITEXFORM", "SmartSet.Forms.Factory.ReadCommonListWithUnitExFormFactory");
            formDictionary.Add("LAYOUTSHOWSOURCEANDUNITFORM", "SmartSet.Forms.Factory.LayoutShowSourceAndUnitFormFactory");
            formDictionary.Add("LAYOUTSHOWSOURCEANDUNITFORMKWHSPECIAL", "SmartSet.Forms.Factory.LayoutShowSourceAndUnitKwhSpecialFormFactory");
            formDictionary.Add("READCOMMONLISTWITHUNITEXFORMBYCIRCLE", "SmartSet.Forms.Factory.ReadCommonListWithUnitExFormByCircleFactory");
            formDictionary.Add("READCOMMONLISTSETSCALERUNITFORM", "SmartSet.Forms.Factory.ReadCommonListSetScalerUnitFormFactory");
            #endregion
            #region "PRIME"
            // PRIME and payment forms.
            formDictionary.Add("CL_432SETUPFORM", "SmartSet.Forms.Factory.CL_432SetupFormFactory");
            formDictionary.Add("PRIMEPLCPHYSICALLAYERCOUNTERSFORM", "SmartSet.Forms.Factory.PrimePlcPhysicalLayerCountersFormFactory"); ;
            formDictionary.Add("PRIMEPLCMACSETUPFORM", "SmartSet.Forms.Factory.PrimePlcMacSetupFormFactory");
            formDictionary.Add("PRIMEPLCMACFUNCTIONALPARAMETERSFORM", "SmartSet.Forms.Factory.PrimePlcMacFunctionalParametersFormFactory");
            formDictionary.Add("PRIMEPLCMACCOUNTERSFORM", "SmartSet.Forms.Factory.PrimePlcMacCountersFormFactory");
            formDictionary.Add("PRIMEPLCMACNETWORKADMINISTRATIONDATAFORM", "SmartSet.Forms.Factory.PrimePlcMacNetworkAdministrationDataFormFactory");
            formDictionary.Add("PRIMEPLCAPPLICATIONIDENTIFICATIONFORM", "SmartSet.Forms.Factory.PrimePlcApplicationIdentificationFormFactory");
            formDictionary.Add("PAYMENTCONFIGFORM", "SmartSet.Forms.Factory.PaymentConfigFormFactory");
            formDictionary.Add("PAYMENTCONFIGWITHDATETIMEFORMATFORM", "SmartSet.Forms.Factory.PaymentConfigWithTimeFormatFormFactory");
            formDictionary.Add("FUNDSFUNCTIONALTABLESFORM", "SmartSet.Forms.Factory.FundsFunctionalTablesFormFactory");
            formDictionary.Add("CONTRACTFUNCTIONALPARAMETERSFORM", "SmartSet.Forms.Factory.ContractFunctionalParametersFormFactory");
            formDictionary.Add("DEBTFUNCTIONALPARAMETERSFORM", "SmartSet.Forms.Factory.DebtFunctionalParametersFormFactory");
            #endregion
            #region 3G
            // Network and modem setup forms.
            formDictionary.Add("TCPUDPSETUPFORM", "SmartSet.Forms.Factory.TcpUdpSetupFormFactory");
            formDictionary.Add("LTEMONITORINGFORM", "SmartSet.Forms.Factory.LTEmonitoringFormFactory");
            formDictionary.Add("LTEMONITORING11FORM", "SmartSet.Forms.Factory.LTEmonitoring11FormFactory");
            formDictionary.Add("LTECONNECTIONREJECTIONFORM", "SmartSet.Forms.Factory.LTEConnectionRejectionFormFactory");
            formDictionary.Add("IPV4SETUPFORM", "SmartSet.Forms.Factory.IPv4SetupFormFactory");
            formDictionary.Add("IPV4SETUPGENERALARRAYFORM", "SmartSet.Forms.Factory.IPv4SetupForCommGeneralArrayFormFactory");
            formDictionary.Add("IPV6SETUPFORM", "SmartSet.Forms.Factory.IPv6SetupFormFactory");
            formDictionary.Add("PPPSETUPFORM", "SmartSet.Forms.Factory.PPPSetupFormFactory");
            formDictionary.Add("DEERPPPSETUPFORM", "SmartSet.Forms.Factory.DeerPPPSetupFormFactory");
            formDictionary.Add("PPPSETUPFORMPAP", "SmartSet.Forms.Factory.PPPSetupFormPAPFactory");
            formDictionary.Add("PPPSETUPFORMCHAP", "SmartSet.Forms.Factory.PPPSetupFormCHAPFactory");
            formDictionary.Add("IECLOCALPORTSETUPFORM", "SmartSet.Forms.Factory.IECLocalPortSetupFormFactory");
            formDictionary.Add("GPRSSINGLEACTIONFORM", "SmartSet.Forms.Factory.GPRSSingleActionFormFactory");
            // The two message-handler keys map to MessageHandleFormFactory and
            // MessageHandlerFormFactory respectively.
            formDictionary.Add("MESSAGEHANDLEFORM", "SmartSet.Forms.Factory.MessageHandleFormFactory");
            formDictionary.Add("MESSAGEHANDLERFORM", "SmartSet.Forms.Factory.MessageHandlerFormFactory");
            formDictionary.Add("GPRSMODEMSETUPFORM", "SmartSet.Forms.Factory.GPRSModemSetupFormFactory");
            formDictionary.Add("CEPEHUSGPRSMODEMSETUPFORM", "SmartSet.Forms.Factory.CepehusGPRSModemSetupFormFactory");
            #endregion

            formDictionary.Add("SMTPSETUPFORM", "SmartSet.Forms.Factory.SMTPSetupFormFactory");
            formDictionary.Add("HOLIDAYEXFORM", "SmartSet.Forms.Factory.HolidayExFormFactory");
            #region "激活身份方法"
            formDictionary.Add("HOLIDAYWITHACTIVATETIME", "SmartSet.Forms.Factory.HolidayWithActivateTimeFormFactory");
            formDictionary.Add("ACTIVEHOLIDAY", "SmartSet.Forms.Factory.HolidayActiveFormFactory");
            #endregion
            // Display control, auto answer, push and security setup forms.
            formDictionary.Add("DISPLAYCONTROLFORM", "SmartSet.Forms.Factory.DisplayControlFormFactory");
            formDictionary.Add("DISPLAYCONTROLEXFORM", "SmartSet.Forms.Factory.DisplayControlExFormFactory");
            formDictionary.Add("AUTOANSWERFORM", "SmartSet.Forms.Factory.AutoAnswerFormFactory");
            formDictionary.Add("AUTOANSWEREXTENDEDFORM", "SmartSet.Forms.Factory.AutoAnswerFormP7WFactory");
            formDictionary.Add("PUSHSETUPFORM", "SmartSet.Forms.Factory.PushSetupFormFactory");
            formDictionary.Add("PUSHSETUPV2FORM", "SmartSet.Forms.Factory.PushSetupV2FormFactory");
            formDictionary.Add("SECURITYSETUPFORM", "SmartSet.Forms.Factory.SecuritySetupFormFactory");

            #region "Security Setup"
            // Security setup forms, one per key, for the eleven keys in this region.
            formDictionary.Add("SECURITYSETUPSECURITYPOLICYFORM", "SmartSet.Forms.Factory.SecuritySetupSecurityPolicyFormFactory");
            formDictionary.Add("SECURITYSETUPMETHODFORM", "SmartSet.Forms.Factory.SecuritySetupMethodFormFactory");
            formDictionary.Add("SECURITYSETUPMETHODUNCHECKFORM", "SmartSet.Forms.Factory.SecuritySetupMethodUnCheckFormFactory");
            formDictionary.Add("SECURITYSETUPMETHOD12FORM", "SmartSet.Forms.Factory.SecuritySetupMethod12FormFactory");
            formDictionary.Add("CEPEHUSSECURITYSETUPMETHOD12UNCHECKFORM", "SmartSet.Forms.Factory.CepehusSecuritySetupMethod12UnCheckFormFactory");
            formDictionary.Add("SECURITYSETUPMETHOD12UNCHECKFORM", "SmartSet.Forms.Factory.SecuritySetupMethod12UnCheckFormFactory");
            formDictionary.Add("SECURITYSETUPKEYAGREEMENTFORM", "SmartSet.Forms.Factory.SecuritySetupKeyAgreementFormFactory");
            formDictionary.Add("SECURITYSETUPKEYAGREEMENTFORMNOBKEY", "SmartSet.Forms.Factory.SecuritySetupKeyAgreementFormNoBKeyFactory");
            formDictionary.Add("SECURITYSETUPKEYTRANSFERFORM", "SmartSet.Forms.Factory.SecuritySetupKeyTransferFormFactory");
            formDictionary.Add("SECURITYSETUPCERTIFICATESFORM", "SmartSet.Forms.Factory.SecuritySetupCertificatesFormFactory");
            formDictionary.Add("SECURITYSETUPMETHOD45678FORM", "SmartSet.Forms.Factory.SecuritySetup_Method45678FormFactory");
            #endregion
            formDictionary.Add("REGISTERMONITORFORM", "SmartSet.Forms.Factory.RegisterMonitorFormFactory");
            formDictionary.Add("EXTENDEDDATAFORM", "SmartSet.Forms.Factory.ExtendedDataFormFactory");
            #region "ZIGBEE"
            // ZigBee forms, plain and DLMS families.
            formDictionary.Add("ZIGBEETUNNELSETUPFORM", "SmartSet.Forms.Factory.ZigBeeTunnelSetupFormFactory");
            formDictionary.Add("ZIGBEESASJOINFORM", "SmartSet.Forms.Factory.ZigBeeSASJoinFormFactory");
            formDictionary.Add("ZIGBEESASFRAGMENTATIONFORM", "SmartSet.Forms.Factory.ZigBeeSASFragmentationFormFactory");
            formDictionary.Add("ZIGBEESETCCONTROLFORM", "SmartSet.Forms.Factory.ZigBeeSETCControlFormFactory");
            formDictionary.Add("ZIGBEESASSTARTUPFORM", "SmartSet.Forms.Factory.ZigBeeSASStartupFormFactory");

            formDictionary.Add("ZIGBEETUNNELSETUPFORMDLMS", "SmartSet.Forms.Factory.ZigBeeTunnelSetupFormDlmsFactory");
            formDictionary.Add("ZIGBEESASJOINFORMDLMS", "SmartSet.Forms.Factory.ZigBeeSASJoinFormDlmsFactory");
            formDictionary.Add("ZIGBEESASFRAGMENTATIONFORMDLMS", "SmartSet.Forms.Factory.ZigBeeSASFragmentationFormDlmsFactory");
            formDictionary.Add("ZIGBEENETWORKCONTROLFORMDLMS", "SmartSet.Forms.Factory.ZigBeeNetworkControlFormDlmsFactory");
            formDictionary.Add("ZIGBEESASSTARTUPFORMDLMS", "SmartSet.Forms.Factory.ZigBeeSASStartupFormDlmsFactory");
            #endregion

            // Assorted data, limiter, price matrix, modem, auto-connect and event-log forms.
            formDictionary.Add("REGISTERACTIVATIONFORM", "SmartSet.Forms.Factory.RegisterActivationFormFactory");
            formDictionary.Add("GPSCOORDINATESFORM", "SmartSet.Forms.Factory.GPSCoordindatesFormFactory");
            formDictionary.Add("DEMANDMANAGEMENTPERIODDEFINITIONFORM", "SmartSet.Forms.Factory.DemandManagementPeriodDefinitionFormFactory");
            formDictionary.Add("LIMITERFORM", "SmartSet.Forms.Factory.LimiterFormFactory");
            formDictionary.Add("ZIRCONTHRESHOLDFORM", "SmartSet.Forms.Factory.ZirconLimiterFormFactory");
            formDictionary.Add("PRICEMATRIXFORENERGYFORM", "SmartSet.Forms.Factory.PriceMatrixforEnergyFormFactory");
            formDictionary.Add("PRICEMATRIXFORENERGYEXFORM", "SmartSet.Forms.Factory.PriceMatrixforEnergyExFormFactory");
            formDictionary.Add("TARIFFRATELABELFORENERGYFORM", "SmartSet.Forms.Factory.TariffRateLabelforEnergyFormFactory");
            formDictionary.Add("TARIFFINFORMATIONFORENERGYFORM", "SmartSet.Forms.Factory.TariffInfoForEnergyFormFactory");
            formDictionary.Add("MODEMCONFIGURATIONFORM", "SmartSet.Forms.Factory.ModemConfigurationFormFactory");
            formDictionary.Add("AUTOCONNECTFORM", "SmartSet.Forms.Factory.AutoConnectFormFactory");
            formDictionary.Add("AUTOCONNECTRUBY03FORM", "SmartSet.Forms.Factory.AutoConnectRuby03FormFactory");
            formDictionary.Add("CAMELAUTOCONNECTDCUFORM", "SmartSet.Forms.Factory.CamelAutoConnectDCUFormFactory");
            formDictionary.Add("CONSUMERMESSAGETEXTFORM", "SmartSet.Forms.Factory.ConsumerMessageTextFormFactory");
            formDictionary.Add("COTSOBJECTFORM", "SmartSet.Forms.Factory.CoTSObjectFormFactory");
            formDictionary.Add("COTSOBJECTEXFORM", "SmartSet.Forms.Factory.CoTSObjectFormExFactory");
            formDictionary.Add("EVENTLOGFILTERFORM", "SmartSet.Forms.Factory.EventLogFilterFormFactory");
            formDictionary.Add("EVENTLOGFILTERDETAILFORM", "SmartSet.Forms.Factory.EventLogFilterDetailFormFactory");
            formDictionary.Add("EVENTLOGFILTERDETAILDEERRS232FORM", "SmartSet.Forms.Factory.EventLogFilterDetailDeerRS232FormFactory");
            formDictionary.Add("EVENTLOGFILTERDETAILDIAMONDFORM", "SmartSet.Forms.Factory.EventLogFilterDetailFID2FormFactory");
            formDictionary.Add("DIRECTPDUFORM", "SmartSet.Forms.Factory.DirectPduFormFactory");
            formDictionary.Add("DIRECTPDUMULTIFORM", "SmartSet.Forms.Factory.DirectPduMultiFormFactory");
            formDictionary.Add("ROSEBATCHSETBYXMLFORM", "SmartSet.Forms.Factory.RoseBatchSetByXmlFormFactory");
            formDictionary.Add("NORMAGPRSCONFIGURATIONOBJECTFORM", "SmartSet.Forms.Factory.NormaGprsConfigurationObjectFormFactory");
            formDictionary.Add("NORMAGPRSNETWORKINFORFORM", "SmartSet.Forms.Factory.NormaGprsNetworkInforFormFactory");
            formDictionary.Add("GPRSPARAMEXFORM", "SmartSet.Forms.Factory.GprsParamExFormFactory");
            formDictionary.Add("SCHEDULEFORM", "SmartSet.Forms.Factory.ScheduleFormFactory");
            formDictionary.Add("ACCOUNTFORM", "SmartSet.Forms.Factory.AccountFormFactory");
            formDictionary.Add("ARRAYMANAGERFORM", "SmartSet.Forms.Factory.ArrayManagerFormFactory");
            #region "Data Protection"
            // Data-protection forms, one per attribute or method key.
            formDictionary.Add("CAMELDATAPROTECTIONFORMATTR2AND6", "SmartSet.Forms.Factory.CamelDataProtectionFormAttr2and6Factory");
            formDictionary.Add("DATAPROTECTIONFORMATTR2AND6", "SmartSet.Forms.Factory.DataProtectionFormAttr2and6Factory");
            formDictionary.Add("DATAPROTECTIONFORMATTR3", "SmartSet.Forms.Factory.DataProtectionFormAttr3Factory");
            formDictionary.Add("DATAPROTECTIONFORMATTR4", "SmartSet.Forms.Factory.DataProtectionFormAttr4Factory");
            formDictionary.Add("DATAPROTECTIONFORMATTR5", "SmartSet.Forms.Factory.DataProtectionFormAttr5Factory");
            formDictionary.Add("DATAPROTECTIONFORMMETHOD1", "SmartSet.Forms.Factory.DataProtectionFormMethod1Factory");
            formDictionary.Add("DATAPROTECTIONFORMMETHOD2", "SmartSet.Forms.Factory.DataProtectionFormMethod2Factory");
            formDictionary.Add("DATAPROTECTIONFORMMETHOD3", "SmartSet.Forms.Factory.DataProtectionFormMethod3Factory");
            #endregion
            formDictionary.Add("ACCOUNTBERYL06FORM", "SmartSet.Forms.Factory.AccountBeryl06FormFactory");
            formDictionary.Add("ACCOUNTNOCONFIGMETHODFORM", "SmartSet.Forms.Factory.AccountNoConfigMethodFormFactory");
            // The three account-credit keys appear only in this table.
            formDictionary.Add("ACCOUNTCREDITFORM", "SmartSet.Forms.Factory.AccountCreditFormFactory");
            formDictionary.Add("ACCOUNTCREDITFORMCUSK", "SmartSet.Forms.Factory.AccountCreditFormCuskFactory");
            formDictionary.Add("ACCOUNTCREDITFORMHIDETOKENCREDITLOWCREDITTHRESHOLD", "SmartSet.Forms.Factory.AccountCreditForm_HideTokenCredit_LowCreditThresholdFactory");
            formDictionary.Add("CREDITFORM", "SmartSet.Forms.Factory.CreditFormFactory");
            formDictionary.Add("TOTALCREDITBERYL06FORM", "SmartSet.Forms.Factory.CreditBeryl06TotalFormFactory");
            formDictionary.Add("EMERGENCYCREDITBERYL06FORM", "SmartSet.Forms.Factory.CreditBeryl06EmergencyFormFactory");
            formDictionary.Add("CHARGEFORM", "SmartSet.Forms.Factory.ChargeFormFactory");
            formDictionary.Add("TOKENGATEWAYFORM", "SmartSet.Forms.Factory.TokenGatewayFormFactory");
            #region "MBus Client Control"
            // MBus client forms, one per key.
            formDictionary.Add("MBUSCLIENTFORM", "SmartSet.Forms.Factory.MBusClientFormFactory");
            formDictionary.Add("MBUSCLIENTSMR5FORM", "SmartSet.Forms.Factory.MBusClientSMR5FormFactory");
            formDictionary.Add("MBUSCLIENTNORMA16FORM", "SmartSet.Forms.Factory.MBusClientNorma16FormFactory");
            formDictionary.Add("MBUSCLIENTCETUS02FORM", "SmartSet.Forms.Factory.MBusClientCetus02FormFactory");
            formDictionary.Add("MBUSCLIENTCETUS05FORM", "SmartSet.Forms.Factory.MBusClientCetus05FormFactory");
            formDictionary.Add("MBUSCLIENTDATASENDFORM", "SmartSet.Forms.Factory.MBusClientDataSendFormFactory");
            formDictionary.Add("MBUSCLIENTHEXFORM", "SmartSet.Forms.Factory.MBusClientHexFormFactory");
            formDictionary.Add("MBUSCLIENTSMR5DETAILIVFORM", "SmartSet.Forms.Factory.MBusClientSMR5DetailIVFormFactory");
            #endregion
            formDictionary.Add("MBUSDIAGNOSTIC", "SmartSet.Forms.Factory.MBusDiagnosticFormFactory");
            formDictionary.Add("MBUSMASTERPORTSETUP", "SmartSet.Forms.Factory.MBusMasterPortSetupFormFactory");
            formDictionary.Add("MBUSPORTFORM", "SmartSet.Forms.Factory.MBusPortFormFactory");
            formDictionary.Add("MBUSCLIENTCAPTURESUCCESSRATEFORM", "SmartSet.Forms.Factory.MbusClientCaptureSuccessRateFormFactory");
            formDictionary.Add("READSTATUSWORDSFORM", "SmartSet.Forms.Factory.ReadStatusWordsFormFactory");

            formDictionary.Add("READLOADPROFILEWITHRANGEDESCRIPTORFOREVENT", "SmartSet.Forms.Factory.ReadLoadProfileWithRangeDescriptorForEventFactory");
            #region "HLSKEY"
            formDictionary.Add("CHANGEHLSKEYFORM", "SmartSet.Forms.Factory.ChangeHLSKeyFormFactory");
            #endregion

            #region "Sap assignment"
            formDictionary.Add("SAPASSIGNMENTFORM", "SmartSet.Forms.Factory.SAPAssignmentFormFactory");
            #endregion
            // Status-word and other assorted forms.
            formDictionary.Add("AMBERSTATUSCLASSFORM", "SmartSet.Forms.Factory.AmberStatusClassFormFactory");
            formDictionary.Add("STASUSWORDFORM", "SmartSet.Forms.Factory.GPRSModemStateWordFormFactory");
            formDictionary.Add("STASUSWORDFORMEX", "SmartSet.Forms.Factory.StatusWordFormExFactory");
            formDictionary.Add("ABELETARIFFFORM", "SmartSet.Forms.Factory.AbeleTariffFormFactory");
            formDictionary.Add("G3SNRFORM", "SmartSet.Forms.Factory.G3SnrFormFactory");
            formDictionary.Add("NORMASTATUSWORDFORM", "SmartSet.Forms.Factory.NormaStatusClassFormFactory");
            formDictionary.Add("CAMELSTATUSWORDFORM", "SmartSet.Forms.Factory.CamelStatusWordFormFactory");
            formDictionary.Add("MULTIREADFORM", "SmartSet.Forms.Factory.MultiReadFormFactory");
            formDictionary.Add("MULTIREADEXPORTPDUFORM", "SmartSet.Forms.Factory.MultiRead_ExportPDUFormFactory");
            formDictionary.Add("NORMADONGLECONFFORM", "SmartSet.Forms.Factory.NormaDongleConfFormFactory");
            formDictionary.Add("ROSELIMITERPERIODFORM", "SmartSet.Forms.Factory.RoseLimiterPeriodFormFactory");
            formDictionary.Add("VOLTAGECURRENTPFANGLE", "SmartSet.Forms.Factory.VolCurPFAngleFormFactory");
            formDictionary.Add("TIGERRESIDENTIALSERVICECHARGEFORM", "SmartSet.Forms.Factory.TigerResidentialServiceChargeFormFactory");
            formDictionary.Add("AMBERPARAMETERCONFIGOTHER", "SmartSet.Forms.Factory.AmberParamterConfigOtherFactory");
            formDictionary.Add("DEERARRAYCLASS1FORM", "SmartSet.Forms.Factory.DeerArrayClass1FormFactory");
            formDictionary.Add("CLASS1_ARRAYOFSIMPLEDATAFORM", "SmartSet.Forms.Factory.Class1_ArrayOfSimpleDataFormFactory");
            formDictionary.Add("DISCONNECTRETURNFORM", "SmartSet.Forms.Factory.DisconnectReturnFormFactory");
            formDictionary.Add("DIAGNOSTIC", "SmartSet.Forms.Factory.CDMADiagnosticFormFactory");
            formDictionary.Add("GSMDIAGNOSTICV1", "SmartSet.Forms.Factory.GSMDiagnosticV1FormFactory");
            formDictionary.Add("DOPHINDISPLAYFORM", "SmartSet.Forms.Factory.DophinDisplayFormFactory");
            formDictionary.Add("DOPHINCOCODISPLAYFORM", "SmartSet.Forms.Factory.DophinTallenorDisplayFormFactory"); 
           
            formDictionary.Add("GETWITHLIST", "SmartSet.Forms.Factory.GetWithListFormFactory");
            //25-3p4Q
            formDictionary.Add("BERYL06FRIENDLYPERIOD", "SmartSet.Forms.Factory.Beryl06FriendlyPeriodFormFactory");
            //25-3p4Q
            formDictionary.Add("BERYL06FRIENDLYWEEK", "SmartSet.Forms.Factory.Beryl06FriendlyWeekFormFactory");
            //25-3p4Q
            formDictionary.Add("BERYL06FRIENDLYSPECIALDAY", "SmartSet.Forms.Factory.Beryl06FriendlySpecialDayFormFactory");
            formDictionary.Add("PHYRANDOMISATIONFORM", "SmartSet.Forms.Factory.PHYRandomisationFormFactory");
            formDictionary.Add("PHYRANDOMISATIONSMR5FORM", "SmartSet.Forms.Factory.PHYRandomisationSMR5FormFactory");
            formDictionary.Add("DEERDEVICEID4FORM", "SmartSet.Forms.Factory.DeerDeviceID4FormFactory");

            formDictionary.Add("ROSE3GFREQUENCYRANGEFORM", "SmartSet.Forms.Factory.Rose3GFrequencyRangeFormFactory");
            formDictionary.Add("OPALPUBLICKEYFORM", "SmartSet.Forms.Factory.OpalPublicKeyStructFormFactory");
            formDictionary.Add("STRUCT2DEC", "SmartSet.Forms.Factory.Struct2DecFormFactory");
            formDictionary.Add("STRUCT4DEC", "SmartSet.Forms.Factory.Struct4DecFormFactory");
            formDictionary.Add("STRUCT2STRING", "SmartSet.Forms.Factory.Struct2StringFormFactory");
            formDictionary.Add("CETUSSTATUSFORM", "SmartSet.Forms.Factory.CetusStatusFactory");


            // PLCG3PSKSET form; the key after it has only a form entry.
            formDictionary.Add("PLCG3PSKSET", "SmartSet.Forms.Factory.CetusPlcG3PskSetFormFactory");
            //Cetus05PLC
            formDictionary.Add("PLCG3PSKKEKSET", "SmartSet.Forms.Factory.CetusPlcG3PskKekSetFormFactory");
            formDictionary.Add("ACTIONFRAMECOUNTER", "SmartSet.Forms.Factory.ActionFrameCounterFormFactory");

            // Forms for the group whose class-side factories are mostly dedicated, including the
            // two keys that use CommonClassFactory there.
            formDictionary.Add("CETUS02PHYRANDOMIZATIONFORM", "SmartSet.Forms.Factory.Cetus02PHYRandomizationFormFactory");
            formDictionary.Add("CETUS02NETWORKINFORMATIONFORM", "SmartSet.Forms.Factory.Cetus02NetworkInformationFormFactory");
            formDictionary.Add("CETUS02FOTAIMAGEFTPSSERVERADDRESS", "SmartSet.Forms.Factory.Cetus02FOTAimageFTPSServerAddressFormFactory");
            formDictionary.Add("CETUS02FOTAIMAGEFTPSSERVERACCESSCREDENTIAL", "SmartSet.Forms.Factory.Cetus02FOTAimageFTPSServerAccessCredentialFormFactory");
            formDictionary.Add("CETUS02FIRMWAREUPGRADEIMAGEFILENAME", "SmartSet.Forms.Factory.Cetus02FirmwareUpgradeImageFileNameFormFactory");
            formDictionary.Add("CETUS02MESSAGEHANDLER", "SmartSet.Forms.Factory.Cetus02MessageHandlerFormFactory");
            formDictionary.Add("CETUS02PERIODICPINGCONFIGURATION", "SmartSet.Forms.Factory.Cetus02PeriodicPingConfigurationFormFactory");
            formDictionary.Add("CETUS02IPV4IPV6SELECTION", "SmartSet.Forms.Factory.Cetus02IPv4IPv6SelectionFormFactory");
            formDictionary.Add("CETUS02FOTAIMAGESTATUSWORD", "SmartSet.Forms.Factory.Cetus02FOTAimageStatusWordFormFactory");
            formDictionary.Add("CETUS02CONFIGURATIONEVENTID", "SmartSet.Forms.Factory.Cetus02ConfigurationEventIdFormFactory");
            formDictionary.Add("CETUS02OPTICALPORTLOCKOUT", "SmartSet.Forms.Factory.Cetus02OpticalPortLockoutFormFactory");
            formDictionary.Add("CETUS02ADPLBPASSOCIATIONSETUP", "SmartSet.Forms.Factory.Cetus02AdpLBPAssociationSetupFormFactory");
            formDictionary.Add("CETUS02ADPLQIRANGE", "SmartSet.Forms.Factory.Cetus02AdpLQIRangeFormFactory");
            formDictionary.Add("CAMELDIGITSDECIMAL", "SmartSet.Forms.Factory.CamelDigitsDecimalFormFactory");
            //Cetus02
            formDictionary.Add("CETUS02PLCG3KEEPALIVE", "SmartSet.Forms.Factory.Cetus02PLCG3KeepAliveFormFactory");
            formDictionary.Add("CAMELNANRUIPLCG3KEEPALIVE", "SmartSet.Forms.Factory.CamelPrisaVexPLCG3KeepAliveFormFactory");
            formDictionary.Add("CETUS02MACDEVICETABLE", "SmartSet.Forms.Factory.Cetus02MacDeviceTableFormFactory");
            formDictionary.Add("CETUS02MACPOSTABLE", "SmartSet.Forms.Factory.Cetus02MacPOSTableFormFactory");
            formDictionary.Add("CETUS02PANCONNECTIONSTATUS", "SmartSet.Forms.Factory.Cetus02PANConnectionStatusFormFactory");

            // Power-quality forms; each of the four keys gets its own form factory even though
            // three of them share a class factory.
            formDictionary.Add("OCTOPUSPOWERQUALITYFORM", "SmartSet.Forms.Factory.OctopusPowerQualityFormFactory");

            formDictionary.Add("BOOTISPOWERQUALITYFORM", "SmartSet.Forms.Factory.BootisPowerQualityFormFactory");
            formDictionary.Add("ARIESPOWERQUALITYFORM", "SmartSet.Forms.Factory.AriesPowerQualityFormFactory");
            formDictionary.Add("BERYL06POWERQUALITYFORM", "SmartSet.Forms.Factory.Beryl06PowerQualityDiagramFormFactory");

            formDictionary.Add("IVYGPRSINFOFORM", "SmartSet.Forms.Factory.IvyGprsInfoFormFactory");

            formDictionary.Add("SETTOKENFORM", "SmartSet.Forms.Factory.SetTokenFormFactory");
            # region"导入功能文件使用"
            formDictionary.Add("SETTOKENBATCHFORM", "SmartSet.Forms.Factory.SetTokenBatchFormFactory");
            #endregion

            //Cetus05PLC
            formDictionary.Add("PLCG3MACBANDANDTONECONTROL", "SmartSet.Forms.Factory.Cetus05_30040_PLCG3_MacBandAndToneControlFormFactory");

            // Batch read/set and batch XML execution forms.
            formDictionary.Add("BATCHREADSETFORM", "SmartSet.Forms.Factory.BatchSettingParamExportFormFactory");
            formDictionary.Add("BATCHEXECUTEXMLFORM", "SmartSet.Forms.Factory.BatchExecuteXmlFormFactory");
            #region "Lion"
            //lion03
            formDictionary.Add("LIONSMSTARIFFFORM", "SmartSet.Forms.Factory.LionSmsTariffFormFactory");
            //阶梯
            formDictionary.Add("LIONSMSSTEPTARIFFFORM", "SmartSet.Forms.Factory.LionSmsStepTariffFormFactory");            
            // This step-tariff key appears in both tables.
            formDictionary.Add("LIONSMSSTEPTARIFFFORMNORMAL", "SmartSet.Forms.Factory.LionSmsStepTariffFormNormalFactory");
            ////timefencerate
            formDictionary.Add("OCTOPUS03TIMERANGETARIFF", "SmartSet.Forms.Factory.Octopus03TimeRangeTariffFormFactory");
            #endregion
            formDictionary.Add("CETUS05LREVENTOBJECTFORM", "SmartSet.Forms.Factory.Cetus05LREventObjectFormFactory");
            formDictionary.Add("LWM2MFORM", "SmartSet.Forms.Factory.LWM2MFormFactory");
            formDictionary.Add("LOCALAUTHPROTFORM", "SmartSet.Forms.Factory.LocalAuthProtFormFactory");
            formDictionary.Add("UNBALANCELOADDETECTIONFORM", "SmartSet.Forms.Factory.UnbalanceLoadDetectionFormFactory");
            formDictionary.Add("GPRSKEEPALIVETIMEFORM", "SmartSet.Forms.Factory.GprsKeepAliveTimeFormFactory");
            #region Struct
            formDictionary.Add("STRUCTFORM", "SmartSet.Forms.Factory.StructFormFactory");
            formDictionary.Add("STRUCTINCLUDEARRAYFORM", "SmartSet.Forms.Factory.StructIncludeArrayFormFactory");
            #endregion

            #region AnyStruct
            formDictionary.Add("ANYSTRUCTFORM", "SmartSet.Forms.Factory.AnyStructFormFactory");
            #endregion

            #region ArrayStruct
            formDictionary.Add("ARRAYSTRUCTFORM", "SmartSet.Forms.Factory.ArrayStructFormFactory");
            #endregion

            #region SinleArray

            formDictionary.Add("SINGLEARRAYFORM", "SmartSet.Forms.Factory.SingleArrayFormFactory");
            #endregion

            #region CAMELDCULOADPROFILEOFMETERFORM
            formDictionary.Add("CAMELDCULOADPROFILEOFMETERFORM", "SmartSet.Forms.Factory.CamelDcuLoadProfileOfMeterFormFactory");
            #endregion

            #region CyclicRefreshing
            formDictionary.Add("CYCLICREFRESHINGFORM", "SmartSet.Forms.Factory.CyclicRefreshingFormFactory");
            #endregion

            #region 基本电价界面
            formDictionary.Add("MIXEDTARIFFFORM", "SmartSet.Forms.Factory.MixedTariffFormFactory");
            #endregion

            #region camel4G NB参数设置
            formDictionary.Add("CAMEL_4G_NB_PARAMETERFORM", "SmartSet.Forms.Factory.Camel_4G_NB_ParameterFormFactory");
            #endregion

            #region  CommunicationPortProtection_611
            formDictionary.Add("COMMUNICATIONPORTPROTECTIONFORM", "SmartSet.Forms.Factory.CommunicationPortProtectionFormFactory");
            #endregion
            #region "WISUN"

            // Wi-SUN, RPL and MPL forms, each key with its own form factory.
            formDictionary.Add("WISUNSETUPFORM", "SmartSet.Forms.Factory.WiSUNSetupFormFactory");
            formDictionary.Add("WISUNDIAGNOSTICFORM", "SmartSet.Forms.Factory.WiSUNDiagnosticFormFactory");

            #endregion

            #region "RPL"
            formDictionary.Add("RPLDIAGNOSTICFORM", "SmartSet.Forms.Factory.RPLDiagnosticFormFactory");
            #endregion

            #region "MPL"
            formDictionary.Add("MPLDIAGNOSTICFORM", "SmartSet.Forms.Factory.MPLDiagnosticFormFactory");
            #endregion
        }

        #region 导入C#函数
        /// <summary>
        /// Chooses where the function list comes from. A filename containing
        /// XMLFunctionListsDCU.xml uses the DCU XML in the licence data when present; any other
        /// filename uses the meter XML in the licence data when present. In both cases the licence
        /// XML replaces the file entirely and the method returns early. When the relevant licence
        /// text is missing, it falls back to reading the file through ImportFunctionNoLicence.
        /// </summary>
        public void ImportFunction(string filename)
        {
            // This is a substring test on the whole path, so a path such as
            // lists/XMLFunctionListsDCU.xml.bak takes this branch too. When it does but the DCU
            // XML is absent, the else-if below is skipped and control goes straight to the file
            // fallback.
            if (filename.Contains("XMLFunctionListsDCU.xml"))
            {
                if (Global.CamelLicInfo != null && Global.CamelLicInfo.OperateAuth.DCUOperate.DCUbyXML != null)
                {
                    // The licence branches add to classList without clearing it and leave Note and
                    // Version untouched. In the constructor classList is new, so this only matters
                    // when the method is called again on the same instance.
                    XmlDocument doc = new XmlDocument();
                    // With no resolver set, the document does not fetch external resources such as
                    // DTDs or entities that the XML refers to.
                    doc.XmlResolver = null;
                    doc.LoadXml(Global.CamelLicInfo.OperateAuth.DCUOperate.DCUbyXML);
                    // The licence text must have FunctionList as its root element; otherwise
                    // SelectSingleNode returns null and reading ChildNodes throws
                    // NullReferenceException.
                    XmlNodeList nodelist = doc.SelectSingleNode("FunctionList").ChildNodes;
                    // Only the root's direct Node children become top-level groups; see
                    // ParseXmlNodeList.
                    this.ParseXmlNodeList(nodelist, this.classList);
                    return;
                }
            }
            else if (Global.CamelLicInfo != null && Global.CamelLicInfo.OperateAuth.MeterOperate != null)
            {
                // Meter branch. It runs for every filename that does not contain the DCU name
                // whenever licence data with meter XML exists, and the file named by filename is
                // then never read.
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(Global.CamelLicInfo.OperateAuth.MeterOperate);
                XmlNodeList nodelists = doc.SelectSingleNode("FunctionList").ChildNodes;
                this.ParseXmlNodeList(nodelists, this.classList);
                return;
            }
            // Reached when no licence XML applies: there is no licence object, or the relevant
            // licence text is null.
            ImportFunctionNoLicence(filename);

        }


        /// <summary>
        /// Reads the function list from disk. The list is cleared first, so repeated calls replace
        /// the tree instead of appending to it. A missing file leaves the list empty and Note and
        /// Version unchanged, and no exception is raised.
        /// </summary>
        public void ImportFunctionNoLicence(string filename)
        {
            this.classList.Clear();
            if (File.Exists(filename))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // Paths containing .userconfig anywhere are read as encrypted text, one encrypted
                // line per line of XML; every other path is loaded as plain XML.
                if (filename.Contains(".userconfig"))
                {
                    // ReadAllLines strips line endings, so each array element is exactly one
                    // encrypted line.
                    string[] inData = File.ReadAllLines(filename);
                    string str = "";
                    // Number of leading lines skipped before decryption. Global.IsBeryl06Version
                    // is checked first and wins over ProjectVersion; otherwise the count depends
                    // on ProjectVersion, and any project matching neither check reads from line
                    // zero.
                    int beginData = 0;
                    if (Global.IsBeryl06Version)
                    {
                        beginData = 5;
                    }
                    else if (Global.ProjectVersion == "Camel")
                    {
                        beginData = 7;
                    }
                    for (int i = beginData; i < inData.Count(); i++)
                    {
                        var _String = inData[i];
                        str += EncryDecryLib.EncryDecry.AES128Decrypt(_String) + "\n";
                    }
                    // The joined plain text must form one well-formed XML document, or LoadXml
                    // throws XmlException and nothing is added to the list.
                    doc.LoadXml(str);
                }
                else
                {
                    // Plain XML file; Load throws XmlException on malformed content.
                    doc.Load(filename);
                }

                // The same FunctionList root rule as in ImportFunction applies: any other root
                // makes xn null and the next line throws.
                XmlNode xn = doc.SelectSingleNode("FunctionList");
                XmlNodeList nodelist = xn.ChildNodes;
                this.ParseXmlNodeList(nodelist, this.classList);
                // Note and Version are optional root attributes. When present they overwrite the
                // fields; when absent the fields keep their earlier values.
                XmlAttribute attribute = xn.Attributes["Note"];
                if (attribute != null)
                {
                    this.Note = attribute.Value;
                }

                // The local shares the field's name, so this.Version is needed below to reach the
                // field.
                XmlAttribute Version = xn.Attributes["Version"];
                if (Version != null)
                {
                    this.Version = Version.Value;
                }
            }
        }

        /// <summary>
        /// Builds group entries from Node elements only. A child whose name is not Node, in any
        /// letter case, is skipped at this level, so a function element placed directly under
        /// FunctionList is ignored. For each group it reads the optional display attributes and
        /// then parses the group's children either as more groups or as functions.
        /// </summary>
        private void ParseXmlNodeList(XmlNodeList xnl, List<NodeClass> nodeClassList)
        {
            foreach (XmlNode node in xnl)
            {
                // Comments are skipped before GetNodeType, which would otherwise classify them as
                // functions.
                if (node.NodeType == XmlNodeType.Comment)
                {
                    continue;
                }
                // GetNodeType ignores letter case in the element name, so node, Node and NODE all
                // count as groups.
                NodeType nodetype = this.GetNodeType(node);
                if (nodetype == NodeType.nt_Node)
                {
                    NodeClass nc = new NodeClass();
                    nc.nodeType = nodetype;
                    // The attribute indexer returns null for an absent attribute, which is why
                    // each attribute is checked before use; a missing one leaves the NodeClass
                    // default in place.
                    if (node.Attributes["name"] != null)
                    {
                        nc.tItle = node.Attributes["name"].Value;
                    }

                    if (node.Attributes["Color"] != null)
                    {
                        // The colour is stored as the raw attribute text without parsing.
                        nc.nodeColor = node.Attributes["Color"].Value; ;
                    }

                    // Access flag. Values are compared exactly: "R" gives ST_Read, "W" gives
                    // ST_Set and "No" gives ST_No. Anything else, including "r" or an empty
                    // string, gives ST_All, and so does a missing attribute.
                    var nodeRight = node.Attributes["right"];

                    if (nodeRight != null)
                    {
                        switch (nodeRight.Value)
                        {
                            case "R":
                                nc.showType = EN_ShowType.ST_Read;
                                break;
                            case "W":
                                nc.showType = EN_ShowType.ST_Set;
                                break;
                            case "No":
                                nc.showType = EN_ShowType.ST_No;
                                break;
                            default:
                                nc.showType = EN_ShowType.ST_All;
                                break;
                        }
                    }
                    else
                        nc.showType = EN_ShowType.ST_All;
                    // Bold is true for True in any letter case or for 1; any other value, such as
                    // yes or 0, sets it false. Without the attribute nodeBold keeps its default.
                    if (node.Attributes["Bold"] != null)
                    {
                       var bold = node.Attributes["Bold"].Value;

                        if (bold.Equals("True", StringComparison.OrdinalIgnoreCase) || bold == "1")
                        {
                            nc.nodeBold = true;
                        }
                        else
                        {
                            nc.nodeBold = false;
                        }


                    }
                    // Size must be a whole number: "12" gives 12, while "12px", "1.5" or a value
                    // beyond the Int32 range throws inside the try and sets 0 instead.
                    if (node.Attributes["Size"] != null)
                    {
                      var  istemp = node.Attributes["Size"].Value;
                        try
                        {
                            nc.nodeSize = Convert.ToInt32(istemp);
                        }
                        catch
                        {
                            nc.nodeSize = 0;
                        }
                    }
                    // The group is added before its children are parsed, so each parent comes
                    // before its descendants and sibling order follows the document.
                    nodeClassList.Add(nc);
                    // The children are dispatched on the kind of the first child only. If the
                    // first child is a Node, any function siblings are dropped. If it is anything
                    // else, Node siblings are dropped. Leading comments are passed over when
                    // choosing the kind.
                    XmlNode firstChild = node.FirstChild;
                    // Because comments are passed over here, a group whose children start with a
                    // comment followed by a function element is still parsed as a function list.
                    while (firstChild != null && firstChild.NodeType == XmlNodeType.Comment)
                    {
                        firstChild = firstChild.NextSibling;
                    }
                    // A group with no children, or with only comments, is kept with an empty
                    // nodeList.
                    if (firstChild != null)
                    {
                        switch (this.GetNodeType(firstChild))
                        {
                            case NodeType.nt_Node:
                                // The full child list is passed on, so comments and non-Node
                                // siblings in it are dropped by the checks at the top of this
                                // method.
                                this.ParseXmlNodeList(node.ChildNodes, nc.nodeList);
                                break;

                            case NodeType.nt_Function:
                                // Function children go into the group's own nodeList;
                                // ParseXmlFunctionList drops any Node siblings among them.
                                this.ParseXmlFunctionList(node.ChildNodes, nc.nodeList);
                                break;
                        }
                    }
                }
            }



        }
        /// <summary>
        /// Collects function entries from one group's children. Every non-comment child whose name
        /// is not Node becomes a function entry, and nested Node elements are skipped. The type
        /// attribute becomes classId, the key that CreateFuncClass normalizes later.
        /// </summary>
        private void ParseXmlFunctionList(XmlNodeList xnl, List<NodeClass> nodeClassList)
        {
            foreach (XmlNode node in xnl)
            {
                if (node.NodeType == XmlNodeType.Comment)
                {
                    continue;
                }
                NodeType nodetype = this.GetNodeType(node);
                if (nodetype == NodeType.nt_Function)
                {
                    NodeClass nc = new NodeClass();
                    nc.nodeType = nodetype;
                    if (node.Attributes["name"] != null)
                    {
                        nc.tItle = node.Attributes["name"].Value;
                    }

                    if (node.Attributes["type"] != null)
                    {
                        // For a child <Function name="Time" type="Clock"/> the entry gets title
                        // Time and classId Clock, which CreateFuncClass turns into CLOCK and then
                        // ClockClassFactory.
                        nc.classId = node.Attributes["type"].Value;
                    }

                    // The right attribute maps exactly as it does for groups, with ST_All as the
                    // fallback.
                    var nodeRight = node.Attributes["right"];
                    if (nodeRight != null)
                    {
                        switch (nodeRight.Value)
                        {
                            case "R":
                                nc.showType = EN_ShowType.ST_Read;
                                break;
                            case "W":
                                nc.showType = EN_ShowType.ST_Set;
                                break;
                            case "No":
                                nc.showType = EN_ShowType.ST_No;
                                break;
                            default:
                                nc.showType = EN_ShowType.ST_All;
                                break;
                        }
                    }
                    else
                        nc.showType = EN_ShowType.ST_All;
                    // OuterXml keeps the whole element as text, attributes and children included;
                    // this string is what the ClassFactory receives in CreateFuncClass.
                    nc.xmlValue = node.OuterXml;
                    nodeClassList.Add(nc);
                }
            }
        }


        /// <summary>
        /// A one-pass variant that keeps groups and functions together at every level and links
        /// each entry to its parent. Unlike ParseXmlNodeList it reads a layout for groups and takes
        /// the function type from a function attribute rather than type. Every non-comment child is
        /// kept, since GetNodeType returns nt_Undefine only for a null node.
        /// </summary>
        private void ParseXmlNodesList(XmlNodeList nodeList, List<NodeClass> nodeClassList, NodeClass parentNode)
        {
            foreach (XmlNode node in nodeList)
            {
                if (node.NodeType == XmlNodeType.Comment)
                {
                    continue;
                }
                NodeType nodetype = this.GetNodeType(node);
                if (nodetype != NodeType.nt_Undefine)
                {
                    NodeClass nc = new NodeClass();
                    nc.nodeType = nodetype;
                    if (node.Attributes["name"] != null)
                    {
                        nc.tItle = node.Attributes["name"].Value;
                    }

                    // Entries at the level passed in with a null parent get a null parentNode,
                    // which tells root entries apart from nested ones.
                    nc.parentNode = parentNode;
                    nodeClassList.Add(nc);
                    switch (nodetype)
                    {
                        case NodeType.nt_Node:
                            // Layout is read before recursing, so the group is complete by the
                            // time its children are added.
                            nc.layOut = this.GetLayOut(node);
                            this.ParseXmlNodesList(node.ChildNodes, nc.nodeList, nc);
                            break;

                        case NodeType.nt_Function:
                            // A function element here must carry a function attribute; without it
                            // the indexer returns null and reading Value throws
                            // NullReferenceException.
                            nc.classId = node.Attributes["function"].Value;
                            nc.xmlValue = node.OuterXml;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns lo_MDI only when the layout attribute is exactly MDI. CompareTo matches with
        /// case here, so mdi, a missing attribute or a null node all give lo_TabPage.
        /// </summary>
        private LayOut GetLayOut(XmlNode node)
        {
            if (node != null)
            {
                XmlAttribute att = node.Attributes["layout"];
                if ((att != null) && (att.Value.CompareTo("MDI") == 0))
                {
                    return LayOut.lo_MDI;
                }
            }
            return LayOut.lo_TabPage;
        }

        /// <summary>
        /// Splits nodes two ways by name: anything named Node in any letter case is a group, and
        /// every other non-null node is a function, text nodes included. nt_Undefine comes back
        /// only for null.
        /// </summary>
        private NodeType GetNodeType(XmlNode node)
        {
            if (node != null)
            {
                // An element named Item gives nt_Function; one named NODE or node gives nt_Node.
                if (node.Name.ToUpper().CompareTo("NODE") == 0)
                {
                    return NodeType.nt_Node;
                }
                return NodeType.nt_Function;
            }
            return NodeType.nt_Undefine;
        }

        /// <summary>
        /// Builds the form for a BaseClass that already exists. The title is normalized like the
        /// type keys, so "Clock" and "clo ck" both select ClockFormFactory. Returns null when the
        /// title has no key or the named type is not in the application assembly; a type that
        /// exists but is not a FormFactory makes the cast throw InvalidCastException.
        /// </summary>
        public BasicForm CreateFuncForm(BaseClass baseclass, string title, BLL.DLMSOperator dlmsoper)
        {
            string temp;
            if (formDictionary.TryGetValue(title.Replace(" ", "").ToUpper(), out temp))
            {
                // The assembly is named the same way as in CreateFuncClass: FriendlyName with
                // .vshost and .exe removed.
                FormFactory factory1 = (FormFactory)Assembly.Load(AppDomain.CurrentDomain.FriendlyName.Replace(".vshost", "").Replace(".exe", "")).CreateInstance(temp);
                if (factory1 != null)
                {
                    // The factory receives the data object and the DLMSOperator together; this
                    // class keeps no reference to the form it returns.
                    return factory1.ObjectCreate(baseclass, dlmsoper);
                }
                // The key was found but its type name did not resolve in the application assembly.
                return null;
            }
            // The normalized title has no entry in formDictionary.
            return null;
        }
        #endregion
    }
}
