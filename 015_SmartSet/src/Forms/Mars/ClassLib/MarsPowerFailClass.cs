/*
 * Holds the Mars meter's power-quality counters as eleven fixed DataItems. These cover voltage
 * sags per phase, plus long power failures and power failures, each for any phase and for L1 to
 * L3. The constructor adds them to one list in a fixed order, and Items exposes that list. The
 * class reads nothing itself, so callers walk Items to fetch the values.
 */
using System.Collections.Generic;
using SmartSet.Forms.Read;
using SmartSet.Forms;

namespace SmartSet.Forms.Mars.ClassLib
{
    public class MarsPowerFailClass : BaseClass
    {
        #region Private Objects
        private List<DataItem> _numberOfFailList = new List<DataItem>();
        #endregion

        #region Public Objects
        /// <summary>
        /// Returns the internal list itself, so a caller's additions or removals change this
        /// object's contents; the property has no setter.
        /// </summary>
        public List<DataItem> Items
        {
            get { return _numberOfFailList; }
        }
        DataItem NumberOfVoltageL1 = new DataItem("Number of voltage sag L1", "1.0.32.32.0.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined);
        DataItem NumberOfVoltageL2 = new DataItem("Number of voltage sag L2", "1.0.52.32.0.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined);
        DataItem NumberOfVoltageL3 = new DataItem("Number of voltage sag L3", "1.0.72.32.0.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined);
        /// <summary>
        /// Failure counters use 0.0.96.7.x.255. Values of x from 0 to 3 count all failures (any
        /// phase, then L1 to L3), and x from 5 to 8 counts the long ones in the same order.
        /// </summary>
        DataItem NumberOfLongPowerFailuresInALLThreePhase = new DataItem("Number of long power failures ,in any phases", "0.0.96.7.5.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined);
        DataItem NumberOfLongPowerFailuresL1 = new DataItem("Number of long power failures L1", "0.0.96.7.6.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined);
        DataItem NumberOfLongPowerFailuresL2 = new DataItem("Number of long power failures L2", "0.0.96.7.7.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined);
        DataItem NumberOfLongPowerFailuresL3 = new DataItem("Number of long power failures L3", "0.0.96.7.8.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined);
        DataItem NumberOfPowerFailuresInAllThreePhases = new DataItem("Number of power failures, in any phases", "0.0.96.7.0.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined);
        DataItem NumberOfPowerFailuresL1 = new DataItem("Number of power failures L1", "0.0.96.7.1.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined);
        DataItem NumberOfPowerFailuresL2 = new DataItem("Number of power failures L2", "0.0.96.7.2.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined);
        DataItem NumberOfPowerFailuresL3 = new DataItem("Number of power failures L3", "0.0.96.7.3.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined);
        #endregion

        #region Public methods
        public MarsPowerFailClass()
        {
            // Field initializers have already run, so every item exists here. The Add order sets
            // the order of Items; for example, Items[3] is the any-phase long-failure count.
            _numberOfFailList.Add(NumberOfVoltageL1);
            _numberOfFailList.Add(NumberOfVoltageL2);
            _numberOfFailList.Add(NumberOfVoltageL3);
            _numberOfFailList.Add(NumberOfLongPowerFailuresInALLThreePhase);
            _numberOfFailList.Add(NumberOfLongPowerFailuresL1);
            _numberOfFailList.Add(NumberOfLongPowerFailuresL2);
            _numberOfFailList.Add(NumberOfLongPowerFailuresL3);
            _numberOfFailList.Add(NumberOfPowerFailuresInAllThreePhases);
            _numberOfFailList.Add(NumberOfPowerFailuresL1);
            _numberOfFailList.Add(NumberOfPowerFailuresL2);
            _numberOfFailList.Add(NumberOfPowerFailuresL3);
        }

        #endregion
    }
}
