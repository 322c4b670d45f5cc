/*
 * Reads a configuration table history from the meter over DLMS by requesting attribute 2 of a
 * fixed OBIS code, casting the returned value to a MarsConfigTable and handing it to the inherited
 * display logic, with status text reporting success or the DLMS error message.
 */
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms.Mars.ClassLib;
using System;
using System.Windows.Forms;

namespace SmartSet.Forms.Mars.Config
{
  public partial class MarsConfigurationTableHistoryForm : MarsConfigurationTableForm
  {
    public MarsConfigurationTableHistoryForm()
      : base()
    {
      InitializeComponent();
    }

    public MarsConfigurationTableHistoryForm( MarsMeterClass meterclass, DLMSOperator dlmsOperator )
      : base( meterclass, dlmsOperator )
    {
      InitializeComponent();
    }

    #region Read/Write

    public override void ReadConfigurationTable()
    {
      // The OBIS code and attribute are set on the shared ClassData before GetRequest, which
      // issues the request.
      dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex( "0.0.96.99.1.255" );
      dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
      if ( dlmsOper.GetClassDLMS._classDLMS.ClassData.GetRequest() )
      {
        // An explicit cast, so a Value that is not a MarsConfigTable throws InvalidCastException
        // here.
        marsConfigTable = ( MarsConfigTable ) dlmsOper.GetClassDLMS._classDLMS.ClassData.Value;
        ShowConfigurationTable();
        ShowStatusText( "Read configuration table history Ok." );
      }
      else
      {
        ShowStatusText( "Read  configuration table history failed :" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error );
      }
    }

    #endregion

    private void MarsConfigurationTableHistoryForm_Load(object sender, EventArgs e)
    {

    }
  }
}
