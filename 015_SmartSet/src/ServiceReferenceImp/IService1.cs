namespace SmartSet.ServiceReferenceImp
{
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReferenceImp.IService1")]
    public interface IService1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetData", ReplyAction="http://tempuri.org/IService1/GetDataResponse")]
        string GetData(int value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetDataUsingDataContract", ReplyAction="http://tempuri.org/IService1/GetDataUsingDataContractResponse")]
        SmartSet.ServiceReferenceImp.CompositeType GetDataUsingDataContract(SmartSet.ServiceReferenceImp.CompositeType composite);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService1/Get_Keys_From_KPayVending", ReplyAction = "http://tempuri.org/IService1/Get_Keys_From_KPayVendingResponse")]
        string Get_Keys_From_KPayVending(string request);
    }
}
