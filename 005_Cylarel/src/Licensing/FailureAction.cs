namespace Cylarel.Licensing
{
    /// <summary>
    /// What the license does when online validation fails more often than ValidationParameters
    /// allows. Moved here from the floating license service's generated code (FLWS.cs), whose
    /// data contract names this type in Cylarel.Licensing.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FailureAction", Namespace="http://schemas.datacontract.org/2004/07/Cylarel.Licensing")]
    public enum FailureAction : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SwitchToEvaluation = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThrowExeption = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuspendedMode = 2,
    }
}
