using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace DemoService {
    [ServiceContract]
    public interface IDemoService {

        /// <summary>
        /// Each fault type thrown by Divide must be listed here for clients to receive it as that
        /// type.
        /// </summary>
        [OperationContract]
        [FaultContractAttribute(typeof(ValidationFault))]
        [FaultContractAttribute(typeof(DivideByZeroFault))]
        int Divide(int n1, int n2);
    }

    //The next section defines the error detail or the FaultException<T> object
    [DataContract]
    public class ValidationFault {
        private bool _result;
        private string _message;
        private string _description;

        [DataMember]
        public bool Result {
            get { return _result; }
            set { _result = value; }
        }

        [DataMember]
        public string Message {
            get { return _message; }
            set { _message = value; }
        }

        [DataMember]
        public string Description {
            get { return _description; }
            set { _description = value; }
        }
    }

    [DataContract]
    public class DivideByZeroFault {
        private bool _result;
        private string _message;
        private string _description;

        [DataMember]
        public bool Result {
            get { return _result; }
            set { _result = value; }
        }

        [DataMember]
        public string Message {
            get { return _message; }
            set { _message = value; }
        }

        [DataMember]
        public string Description {
            get { return _description; }
            set { _description = value; }
        }
    }

    public class DemoService : IDemoService {

        //The next section generates the SOAP fault
        public int Divide(int n1, int n2) {
            // Only DivideByZeroException is caught here. The ValidationFault thrown below passes
            // through untouched, and int.MinValue / -1 raises OverflowException, which also
            // escapes uncaught.
            try {
                //Returning normal service exceptions
                if (n1 == 0 && n2 == 0) {
                    // This section is executed when both input parameters
                    // that are to be divided are zero.
                    ValidationFault myFault = new ValidationFault();
                    // Result is always false on a fault.
                    myFault.Result = false;
                    myFault.Message = "Numbers cannot be zero";
                    myFault.Description = "Invalid numbers";

                    throw new FaultException<ValidationFault>(myFault);
                }
                else {
                    //Else return the normal division result
                    return n1 / n2;
                }
            }
            // You can also capture the Service exceptions.
            catch (DivideByZeroException fault) {
                //This will specify that the exception belongs to DivideByZeroException and has to be handled accordingly
                DivideByZeroFault myFault = new DivideByZeroFault();
                myFault.Result = false;
                myFault.Message = fault.Message;
                myFault.Description = "Cannot divide by zero.";

                // Rethrowing as FaultException<DivideByZeroFault> sends a typed fault the client
                // can catch, because this detail type is declared on Divide; any other exception
                // type reaches the client only as an untyped fault.
                throw new FaultException<DivideByZeroFault>(myFault);
            }
        }

    }
}
