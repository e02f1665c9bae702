using System;
using System.Collections.Generic;

namespace Cylarel.Licensing.AWS
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name = "ArrayOfString", Namespace = "http://licensing.example/webservices/", ItemName = "string")]
    internal class ArrayOfString : List<string>
    {
    }
}
