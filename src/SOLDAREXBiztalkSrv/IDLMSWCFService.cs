namespace RalbeRen.SOLDAREXBiztalkSrv {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SOLDAREXBiztalkSrv.IDLMSWCFService")]
    public interface IDLMSWCFService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDLMSWCFService/AcceptSOLDAREXRequest", ReplyAction="http://tempuri.org/IDLMSWCFService/AcceptSOLDAREXRequestResponse")]
        int AcceptSOLDAREXRequest(SOLDAREXRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDLMSWCFService/AcceptSOLDAREXRequest", ReplyAction="http://tempuri.org/IDLMSWCFService/AcceptSOLDAREXRequestResponse")]
        System.Threading.Tasks.Task<int> AcceptSOLDAREXRequestAsync(SOLDAREXRequest Request);
    }
}
