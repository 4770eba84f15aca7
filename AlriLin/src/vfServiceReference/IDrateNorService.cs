namespace AlriLin.vfServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="vfServiceReference.IDrateNorService")]
    public interface IDrateNorService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDrateNorService/checkVerificationInfo", ReplyAction="http://tempuri.org/IDrateNorService/checkVerificationInfoResponse")]
        AlriLin.vfServiceReference.VerificationInfo checkVerificationInfo(string v1, string v2, string v3);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDrateNorService/returnVerificationInfo", ReplyAction="http://tempuri.org/IDrateNorService/returnVerificationInfoResponse")]
        string returnVerificationInfo(string v1, string v2, string v3);
    }
}
