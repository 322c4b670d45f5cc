/*
 * Exposes a SecuritySetup COSEM object. Get and Set move one of attributes 1 to 6 (policy, suite,
 * both system titles, certificate list) through the shared DLMS._classDLMS.ClassSecuritySetup
 * instance. The key and certificate calls invoke device methods 1, 2 and 4 to 8. Every call first
 * copies this wrapper's OBISCode and either AttributeID or a MethodID onto the shared instance,
 * because that instance serves whichever request comes next. The method calls return the protocol
 * layer's result directly, with no try/catch and no write to ClassDLMS._errMessage.
 */
using Melsazo.DLMS;
using System;
using System.Collections.Generic;

namespace BLL
{
   public class ClassSecuritySetup:ClassBase
    {
       byte securityPolicy;
       byte securitySuite;
       string clientSystemTitle;
       string serverSystemTitle;
       /// <summary>
       /// Attribute 6. It is null until Get reads it or the property is set, and Set passes it on
       /// as it is.
       /// </summary>
       List<certificate_info> certificates;

       public byte SecurityPolicy
       {
           get { return securityPolicy; }
           set { securityPolicy = value; }
       }

       public byte SecuritySuite
       {
           get { return securitySuite; }
           set { securitySuite = value; }
       }

       public string ClientSystemTitle
       {
           get { return clientSystemTitle; }
           set { clientSystemTitle = value; }
       }

       public string ServerSystemTitle
       {
           get { return serverSystemTitle; }
           set { serverSystemTitle = value; }
       }

       public List<certificate_info> Certificates
       {
           get { return certificates; }
           set { certificates = value; }
       }
      
      /// <summary>
      /// No classId is assigned here, so the field keeps whatever value ClassBase gives it.
      /// </summary>
      public ClassSecuritySetup(ClassDLMS dlms):base(dlms)
      {

      }

      /// <summary>
      /// Here the addressing fields are copied inside the try, so an exception while assigning them
      /// is also caught. HDLCException is rethrown. Other exceptions return false without logging
      /// and without updating _errMessage. A successful request for an id outside 1 to 6 returns
      /// true with nothing copied.
      /// </summary>
      public override bool Get()
      {
          try
          {
              DLMS._classDLMS.ClassSecuritySetup.OBISCode = this.OBISCode;
              DLMS._classDLMS.ClassSecuritySetup.AttributeID = this.AttributeID;
              if (DLMS._classDLMS.ClassSecuritySetup.GetRequest())
              {
                  if (this.AttributeID == 1)
                  {
                      this.LogicName = DLMS._classDLMS.ClassSecuritySetup.LogicalName;
                  }
                  if (AttributeID == 2)
                  {
                      this.securityPolicy = DLMS._classDLMS.ClassSecuritySetup.SecurityPolicy;
                  }
                  if (AttributeID == 3)
                  {
                      this.securitySuite = DLMS._classDLMS.ClassSecuritySetup.SecuritySuite;
                  }
                  if (AttributeID == 4)
                  {
                      this.clientSystemTitle = DLMS._classDLMS.ClassSecuritySetup.ClientSystemTitle;
                  }
                  if (AttributeID == 5)
                  {
                      this.serverSystemTitle = DLMS._classDLMS.ClassSecuritySetup.ServerSystemTitle;
                  }
                  if (AttributeID == 6)
                  {
                      this.Certificates = DLMS._classDLMS.ClassSecuritySetup.Certificates;
                  }
                  return true;
              }
              else
              {
                  ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                  return false;
              }
          }
          catch (HDLCException hde)
          {
              throw hde;
          }
          catch (Exception ex)
          {
              return false;
          }

      }

      /// <summary>
      /// Accepts attributes 2 to 6 only. Any other id returns false with "Service not supported"
      /// before a request is sent. No exceptions are caught, and a refused SetRequest copies
      /// ResultMessage into _errMessage.
      /// </summary>
      public override bool Set()
      {
          DLMS._classDLMS.ClassSecuritySetup.OBISCode = this.OBISCode;
          DLMS._classDLMS.ClassSecuritySetup.AttributeID = this.AttributeID;

          if (AttributeID == 2)
          {
              DLMS._classDLMS.ClassSecuritySetup.SecurityPolicy = this.SecurityPolicy;
          }
          else if (AttributeID == 3)
          {
              DLMS._classDLMS.ClassSecuritySetup.SecuritySuite = this.SecuritySuite;
          }
          else if (AttributeID == 4)
          {
              DLMS._classDLMS.ClassSecuritySetup.ClientSystemTitle = this.ClientSystemTitle;
          }
          else if (AttributeID == 5)
          {
              DLMS._classDLMS.ClassSecuritySetup.ServerSystemTitle = this.ServerSystemTitle;
          }
          else if (AttributeID == 6)
          {
              DLMS._classDLMS.ClassSecuritySetup.Certificates = this.Certificates;
          }
          else
          {
              ClassDLMS._errMessage = "Service not supported";
              return false;
          }
          if (DLMS._classDLMS.ClassSecuritySetup.SetRequest())
          {
              return true;
          }
          else
          {
              ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
              return false;
          }

      }

      /// <summary>
      /// Uses method 2. masterKey and the key list are handed to GlobalKeyTransfer_UseWrap, and its
      /// boolean is returned unchanged.
      /// </summary>
      public bool KeyTransfer(List<KeyData> keyTransferData,string masterKey)
      {
          DLMS._classDLMS.ClassSecuritySetup.OBISCode = this.OBISCode;
          DLMS._classDLMS.ClassSecuritySetup.MethodID = 2;

          bool result;
          result = DLMS._classDLMS.ClassSecuritySetup.GlobalKeyTransfer_UseWrap(masterKey,keyTransferData);
          return result;
      }

      /// <summary>
      /// Uses method 1. paraSecurityPolicy is passed straight through, is not checked against the
      /// cached securityPolicy field, and does not update that field.
      /// </summary>
      public bool SecurityActivate(byte paraSecurityPolicy)
      {
          DLMS._classDLMS.ClassSecuritySetup.OBISCode = this.OBISCode;
          DLMS._classDLMS.ClassSecuritySetup.MethodID = 1;

          bool result = DLMS._classDLMS.ClassSecuritySetup.SecurityActivate(paraSecurityPolicy);

          return result;
      }

      /// <summary>
      /// Uses method 4. The key pair type byte is forwarded unchanged.
      /// </summary>
      public bool GenerateKeyPair(byte paraKeyPairType)
      {
          DLMS._classDLMS.ClassSecuritySetup.OBISCode = this.OBISCode;
          DLMS._classDLMS.ClassSecuritySetup.MethodID = 4;

          bool result = DLMS._classDLMS.ClassSecuritySetup.GenerateKeyPair(paraKeyPairType);

          return result;
      }

      /// <summary>
      /// Uses method 5. responseData is passed by reference to the protocol routine, so after the
      /// call it holds whatever that routine left in it.
      /// </summary>
      public bool GenerateCertificateRequest(byte paraKeyPairType, ref string responseData)
      {
          DLMS._classDLMS.ClassSecuritySetup.OBISCode = this.OBISCode;
          DLMS._classDLMS.ClassSecuritySetup.MethodID = 5;

          bool result = DLMS._classDLMS.ClassSecuritySetup.GenerateCertificateRequest(paraKeyPairType,ref responseData);

          return result;
      }

      /// <summary>
      /// Uses method 6 with only the certificate string as argument.
      /// </summary>
      public bool ImportCertificate(string certificate)
      {
          DLMS._classDLMS.ClassSecuritySetup.OBISCode = this.OBISCode;
          DLMS._classDLMS.ClassSecuritySetup.MethodID = 6;

          bool result = DLMS._classDLMS.ClassSecuritySetup.ImportCertificate(certificate);

          return result;
      }

      /// <summary>
      /// Also uses method 6, but adds a certificate_identification_by_entity argument. The two
      /// import calls share the method number and differ only in the protocol routine they call and
      /// its arguments.
      /// </summary>
      public bool ImportCertificateCetus02(certificate_identification_by_entity entity,string certificate)
      {
          DLMS._classDLMS.ClassSecuritySetup.OBISCode = this.OBISCode;
          DLMS._classDLMS.ClassSecuritySetup.MethodID = 6;

          bool result = DLMS._classDLMS.ClassSecuritySetup.ImportCertificateCetus02(entity,certificate);

          return result;
      }

      

      /// <summary>
      /// Uses method 7. The identification is forwarded, and responseData is passed by reference to
      /// receive the routine's output.
      /// </summary>
      public bool ExportCertificate(certificate_identification data, ref string responseData)
      {
          DLMS._classDLMS.ClassSecuritySetup.OBISCode = this.OBISCode;
          DLMS._classDLMS.ClassSecuritySetup.MethodID = 7;

          bool result = DLMS._classDLMS.ClassSecuritySetup.ExportCertificate(data, ref responseData);
          
          return result;
      }

      /// <summary>
      /// Uses method 8. It forwards the identification and returns the protocol layer's result.
      /// </summary>
      public bool RemoveCertificate(certificate_identification data)
      {
          DLMS._classDLMS.ClassSecuritySetup.OBISCode = this.OBISCode;
          DLMS._classDLMS.ClassSecuritySetup.MethodID = 8;
          
          bool result = DLMS._classDLMS.ClassSecuritySetup.RemoveCertificate(data);
          
          return result;
      }
   }
}
