/*
 * Builds and reads a GCM-protected attribute string. Encryption takes SC, IC, system title, key
 * and plain data from the text boxes and writes SC+IC+ciphertext+tag into the read-only output
 * box. Decryption splits a supplied string back into SC, IC and ciphertext, decrypts it with the
 * entered title and key, and shows the plain data only when the tag matches. Both paths read the
 * text boxes, so the title and key must be filled in before ProtectedAttributes is set or read.
 */
using System;
using System.Windows.Forms;
using Melsazo.DLMS;

namespace SmartSet.SelfControl
{
    public partial class CtrDataProtection_Attributes : UserControl
    {
        /// <summary>
        /// Starts as ST_All, which leaves the designer's editable inputs as they are; other modes
        /// take effect only when the ShowType setter runs.
        /// </summary>
        private EN_ShowType showType = EN_ShowType.ST_All;
        /// <summary>
        /// Every getter call overwrites this with a freshly encrypted string, so a value given to
        /// the setter is not kept.
        /// </summary>
        private String protectedAttributes = "";
        private String eKey = "";
        private String systemTitle = "";
        /// <summary>
        /// One instance serves both the encrypt path and the decrypt path.
        /// </summary>
        private EncryptAlgorithm encryptObj = new EncryptAlgorithm();

        public CtrDataProtection_Attributes()
        {
            InitializeComponent();
        }

        public EN_ShowType ShowType
        {
            get
            {
                return showType;
            }
            set
            {
                showType = value;
                // Any value other than ST_All locks the inputs and hides the button panel.
                switch (showType)
                {
                    case EN_ShowType.ST_All:
                        SetComponentShowType(true);
                        break;
                    default:
                        SetComponentShowType(false);
                        break;
                }
            }
        }

        private void SetComponentShowType(Boolean isEnabled)
        {
            // txCipherTag and txProtected_attributes are read-only in every mode, because the
            // designer sets them so and this method leaves them alone.
            txSC.ReadOnly = !isEnabled;
            txIC.ReadOnly = !isEnabled;
            txSystemTitle.ReadOnly = !isEnabled;
            txEKey.ReadOnly = !isEnabled;
            txUnCipherData.ReadOnly = !isEnabled;
            tbPnl_OperateBtn.Visible = isEnabled;
        }

        public String ProtectedAttributes
        {
            get
            {
                // Each read runs a full encryption and rewrites the output and tag boxes. With a
                // blank title or key it returns an empty string.
                protectedAttributes = GetProtectedAttributes_byGcmEncrypt();
                return protectedAttributes;
            }

            set
            {
                // Writing decrypts at once, filling the SC, IC, plain data and tag boxes.
                protectedAttributes = value;
                SetProtectedAttributes_byGcmDecrypt();
            }
        }

        public String EKey
        {
            get
            {
                // The getter strips spaces and upper-cases the box text, but the setter writes its
                // value unchanged.
                eKey = txEKey.Text.Replace(" ", "").ToUpper();
                return eKey;
            }

            set
            {
                eKey = value;
                txEKey.Text = eKey;
            }
        }

        public String SystemTitle
        {
            get
            {
                systemTitle = txSystemTitle.Text.Replace(" ", "").ToUpper();
                return systemTitle;
            }

            set
            {
                systemTitle = value;
                txSystemTitle.Text = systemTitle;
            }
        }

        /// <summary>
        /// GCM加密得到安全数据
        /// </summary>
        /// <returns></returns>
        public String GetProtectedAttributes_byGcmEncrypt()
        {
            // A blank title or key returns empty without touching any box, so earlier output stays
            // on screen.
            if (String.IsNullOrEmpty(txSystemTitle.Text.Replace(" ", "")))
            {
                return "";
            }

            if (String.IsNullOrEmpty(txEKey.Text.Replace(" ", "")))
            {
                return "";
            }

            Byte[] plan_data_octets = UsefulFunction.OctetStringToByteArray(txUnCipherData.Text.Replace(" ", "").ToUpper());
            Byte[] KEY_octets = UsefulFunction.OctetStringToByteArray(txEKey.Text.Replace(" ", "").ToUpper());
            // The authentication data is the system title followed by the IC, and SC is the
            // unencrypted part. Here both pass through a string conversion before becoming bytes,
            // while the decrypt path converts the hex directly.
            Byte[] authenticationData_ceiling = UsefulFunction.StringToByteArray(
                UsefulFunction.OctetStringToString(txSystemTitle.Text.Replace(" ", "").ToUpper() + txIC.Text.Replace(" ", "").ToUpper()));
            Byte[] notEncrypt_data_ceiling = UsefulFunction.StringToByteArray(
                UsefulFunction.OctetStringToString(txSC.Text.Replace(" ", "").ToUpper()));
            String cipherTag = "";

            String cipherdata_wt_authenticationtag = encryptObj.GCMEncryptData(plan_data_octets, KEY_octets,
                authenticationData_ceiling, notEncrypt_data_ceiling, ref cipherTag);

            // With the default SC "30" and IC "00000000" the output starts with "3000000000", ten
            // characters, which matches the prefix the decrypt path cuts off.
            txProtected_attributes.Text = txSC.Text.Replace(" ", "").ToUpper() + txIC.Text.Replace(" ", "").ToUpper()
                + cipherdata_wt_authenticationtag + cipherTag;
            txCipherTag.Text = cipherTag;
            return txProtected_attributes.Text;
        }

        /// <summary>
        /// GCM解密得到明文数据
        /// </summary>
        public void SetProtectedAttributes_byGcmDecrypt()
        {
            if (String.IsNullOrEmpty(protectedAttributes))
            {
                return;
            }

            // Spaces are removed first so the fixed offsets below count hex characters only.
            protectedAttributes = protectedAttributes.Replace(" ", "");
            txProtected_attributes.Text = protectedAttributes;
            // SC and IC are written before the title and key checks, so they change even when
            // decryption is then skipped.
            txSC.Text = protectedAttributes.Substring(0, 2);
            txIC.Text = protectedAttributes.Substring(2, 8);
            // The protected string is split as SC (2 hex chars), IC (8 hex chars), ciphertext,
            // then a 24-char (12-byte) tag. The tag is kept for checking after decryption, and strings under 34 chars
            // make Substring throw. For example, 40 chars leave a 6-char ciphertext.
            String cipherdata_wt_authenticationtag = protectedAttributes.Substring(10, protectedAttributes.Length - 10 - 24);
            String receivedTag = protectedAttributes.Substring(protectedAttributes.Length - 24);

            if (String.IsNullOrEmpty(txSystemTitle.Text.Replace(" ", "")))
            {
                return;
            }

            if (String.IsNullOrEmpty(txEKey.Text.Replace(" ", "")))
            {
                return;
            }

            Byte[] KEY_octets = UsefulFunction.OctetStringToByteArray(txEKey.Text.Replace(" ", "").ToUpper());
            Byte[] notEncrypt_data_ceiling = UsefulFunction.OctetStringToByteArray(txSC.Text.Replace(" ", "").ToUpper());
            Byte[] authenticationData_ceiling = UsefulFunction.OctetStringToByteArray(txSystemTitle.Text.Replace(" ", "").ToUpper()
                + txIC.Text.Replace(" ", "").ToUpper());
            Byte[] plan_data_octets = UsefulFunction.OctetStringToByteArray(cipherdata_wt_authenticationtag);
            String cipherTag = "";

            String plainData = encryptObj.GCMDecryptData(plan_data_octets, KEY_octets,
                authenticationData_ceiling, notEncrypt_data_ceiling, ref cipherTag);

            // The comparison ignores case. On a mismatch the plain data and tag boxes are cleared
            // instead of showing unverified data.
            if (!String.Equals(cipherTag, receivedTag, StringComparison.OrdinalIgnoreCase))
            {
                txUnCipherData.Text = "";
                txCipherTag.Text = "";
                return;
            }

            txUnCipherData.Text = plainData;
            txCipherTag.Text = cipherTag;
        }

        private void btnEncrypt_Click(object sender, EventArgs e)
        {
            // The return value is discarded because the result already appears in the output and
            // tag boxes.
            GetProtectedAttributes_byGcmEncrypt();
        }
    }
}
