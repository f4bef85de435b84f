// Types that only the point-of-interest and patrol contracts name; no app job reads them.
namespace HomeAutomation.Configuration
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="POI", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public partial class POI : object
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GOIsResponse", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public partial class GOIsResponse : object
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="POIResponse", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public partial class POIResponse : object
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatrolAlarmEvent", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.Configuration")]
    public partial class PatrolAlarmEvent : object
    {
    }
}
