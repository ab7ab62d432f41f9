namespace RaldeVel.LittleAMEE.Proxy
{
    /// <summary>
    /// The XML root and data contract namespaces must equal Contract.Identifier, or messages
    /// carrying the gait will not match the service's schema.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.robotics-lab.example/2012/06/littleameewalk.html", ElementName="LittleAMEEGait")]
    [Microsoft.Dss.Core.Attributes.DataContractAttribute(Namespace="http://schemas.robotics-lab.example/2012/06/littleameewalk.html")]
    [System.ComponentModel.DescriptionAttribute("Gangarten")]
    public enum LittleAMEEGait {
        
        Save,
        
        Fast,
    }
}
