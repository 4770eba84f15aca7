/*
 * Declares a workflow contract whose one operation returns a fixed greeting. It also defines a
 * ModelAction data contract that carries a model number, an action and a position as strings.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace WSServiceLibrary {
    [ServiceContract]
    public interface IWSWorkflowService {
        [OperationContract]
        string helloWorld();
    }

    [DataContract]
    public class ModelAction {

        [DataMember]
        public string modelNo;
        [DataMember]
        public string action;
        [DataMember]
        public string modelPosition;

        /// <summary>
        /// DataContractSerializer does not run constructors when it deserializes, so on the
        /// receiving side the fields are filled from the message and not from here.
        /// </summary>
        public ModelAction(string modelNo,string action,string modelPosition)
        {
            this.modelNo = modelNo;
            this.action = action;
            this.modelPosition = modelPosition;
        }
    }

    public class WSWorkflowService : IWSWorkflowService {

        public string helloWorld() {
            return "hello world!";
        }
    }
}
