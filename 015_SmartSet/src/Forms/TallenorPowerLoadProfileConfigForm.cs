/*
 * Configures a DLMS power load profile by reusing the energy load profile form and changing only
 * its title and the capture objects it lists. The constructor passes the operator and profile to
 * the base, builds the designer layout, then sets the title. The InitCaptureObjects override
 * lazily creates the shared captureObjectList and appends seventeen entries: a time stamp, nine
 * power, voltage and current channels, and two status entries.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Forms.Tallenor;
using BLL;

namespace SmartSet.Forms
{
    public partial class TallenorPowerLoadProfileConfigForm : TallenorEnergyLoadProfileConfigForm
    {
        /// <summary>
        /// The base constructor runs with the same operator and profile before InitializeComponent,
        /// so base setup is done before this form's layout is built.
        /// </summary>
        public TallenorPowerLoadProfileConfigForm(DLMSOperator dlmsOper, LoadProfileExtend loadprofile)
            : base(dlmsOper, loadprofile)
        {
            InitializeComponent();
            // Set after InitializeComponent, so the designer code does not overwrite this title.
            this.Title = "Power Load Profile Config";
            
        }
        /// <summary>
        /// Appends to the inherited list rather than replacing it, so a second call on the same
        /// list adds all seventeen entries again.
        /// </summary>
        protected override void InitCaptureObjects()
        {
            if (captureObjectList == null)
            {
                // Created only when the list is null, so entries already in the list stay ahead of
                // the ones added here.
                captureObjectList = new List<CaptureObjectEntity>();
            }
            // The time stamp is added first, and every later entry follows in Add order. The
            // second argument is a logical name in the dotted six-group OBIS form used by
            // DLMS/COSEM.
            captureObjectList.Add(new CaptureObjectEntity("Time stamp", "0.0.1.0.0.255", 8, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            captureObjectList.Add(new CaptureObjectEntity("Signed Min Active Power - w", "1.0.1.3.0.255", 3, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            captureObjectList.Add(new CaptureObjectEntity("Signed Min Reactive Power - var", "1.0.3.3.0.255", 3, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            captureObjectList.Add(new CaptureObjectEntity("Signed Average Active Power - w", "1.0.1.4.0.255", 3, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            captureObjectList.Add(new CaptureObjectEntity("Signed Average Reactive Power - var", "1.0.3.4.0.255", 3, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            captureObjectList.Add(new CaptureObjectEntity("Signed Max Active Power - w ", "1.0.1.6.0.255", 3, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            captureObjectList.Add(new CaptureObjectEntity("Signed Max Reactive Power - var", "1.0.3.6.0.255", 3, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            captureObjectList.Add(new CaptureObjectEntity("Signed Instantaneous Active Power - w ", "1.0.1.7.0.255", 3, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            captureObjectList.Add(new CaptureObjectEntity("Signed Instantaneous Reactive Power - var ", "1.0.3.7.0.255", 3, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            // The three voltage entries pass 1 as the third argument, while the power and current
            // entries pass 3. All seventeen entries pass the same unit and descriptor.
            captureObjectList.Add(new CaptureObjectEntity("Signed Instantaneous L1 Voltage", "1.0.32.7.0.255", 1, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            captureObjectList.Add(new CaptureObjectEntity("Signed Instantaneous L2 Voltage", "1.0.52.7.0.255", 1, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            captureObjectList.Add(new CaptureObjectEntity("Signed Instantaneous L3 Voltage", "1.0.72.7.0.255", 1, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            captureObjectList.Add(new CaptureObjectEntity("Signed Instantaneous L1 Current", "1.0.31.7.0.255", 3, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            captureObjectList.Add(new CaptureObjectEntity("Signed Instantaneous L2 Current", "1.0.51.7.0.255", 3, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            captureObjectList.Add(new CaptureObjectEntity("Signed Instantaneous L3 Current", "1.0.71.7.0.255", 3, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            // Status and Sequence Number use codes whose first group is 0, the OBIS group for
            // abstract objects, unlike the electricity channels, whose codes start with 1.
            captureObjectList.Add(new CaptureObjectEntity("Status", "0.0.96.10.2.255", 1, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));
            captureObjectList.Add(new CaptureObjectEntity("Sequence Number", "0.0.96.10.6.255", 1, (int)DataExchange.DlmsCosem.unit.BinaryCodedDesimair, (int)DataExchange.DlmsCosem.descriptor.Value));

        }
    }
}
