// Stand-in for Microsoft's .NET Framework System.Web.Services: the attributes a generated SOAP client carries.
using System;

namespace System.Web.Services
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    public sealed class WebServiceBindingAttribute : Attribute
    {
        public string Name { get; set; }
        public string Namespace { get; set; }
    }
}

namespace System.Web.Services.Protocols
{
    using System.Web.Services.Description;

    public enum SoapParameterStyle { Default, Bare, Wrapped }

    /// <summary>A document-style operation: its SOAPAction, the namespaces and names of its wrapper elements.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SoapDocumentMethodAttribute : Attribute
    {
        public SoapDocumentMethodAttribute() { }
        public SoapDocumentMethodAttribute(string action) { Action = action; }
        public string Action { get; set; }
        public string RequestElementName { get; set; }
        public string RequestNamespace { get; set; }
        public string ResponseElementName { get; set; }
        public string ResponseNamespace { get; set; }
        public SoapBindingUse Use { get; set; }
        public SoapParameterStyle ParameterStyle { get; set; }
    }
}
