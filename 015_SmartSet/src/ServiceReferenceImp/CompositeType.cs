namespace SmartSet.ServiceReferenceImp
{
    /// <summary>
    /// The data contract that IService1.GetDataUsingDataContract sends and receives; no caller reads
    /// its members.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "CompositeType", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public class CompositeType
    {
    }
}
