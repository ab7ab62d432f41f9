namespace RaldeVel.LittleAMEE.Proxy
{
    /// <summary>
    /// The XML root and data contract namespaces are Contract.Identifier, so messages carrying the
    /// gait match the service's schema.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace=LittleAMEEWalkConst.Namespace, ElementName="LittleAMEEGait")]
    [Microsoft.Dss.Core.Attributes.DataContractAttribute(Namespace=LittleAMEEWalkConst.Namespace)]
    [System.ComponentModel.DescriptionAttribute("Gangarten")]
    public enum LittleAMEEGait {
        
        Save,
        
        Fast,
    }
}
