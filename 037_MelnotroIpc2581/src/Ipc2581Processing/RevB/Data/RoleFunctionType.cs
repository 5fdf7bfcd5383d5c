/*
 * Enumerates the roles a party can hold in RevB XML, each bound to its exact token; values run
 * from Sender at 0 to Other at 9, so default(RoleFunctionType) is Sender.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    public enum RoleFunctionType {
        [System.Xml.Serialization.XmlEnumAttribute("SENDER")]
        Sender,
        
        [System.Xml.Serialization.XmlEnumAttribute("OWNER")]
        Owner,
        
        [System.Xml.Serialization.XmlEnumAttribute("RECEIVER")]
        Receiver,
        
        [System.Xml.Serialization.XmlEnumAttribute("DESIGNER")]
        Designer,
        
        [System.Xml.Serialization.XmlEnumAttribute("ENGINEER")]
        Engineer,
        
        [System.Xml.Serialization.XmlEnumAttribute("BUYER")]
        Buyer,
        
        /// <summary>
        /// CustomerService, Deliverto and Billto keep the run-together tokens CUSTOMERSERVICE,
        /// DELIVERTO and BILLTO, with no underscores.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("CUSTOMERSERVICE")]
        CustomerService,
        
        [System.Xml.Serialization.XmlEnumAttribute("DELIVERTO")]
        Deliverto,
        
        [System.Xml.Serialization.XmlEnumAttribute("BILLTO")]
        Billto,
        
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        Other,
    }
}
