/*
 * Declares two enums that DSS data contracts and XML serialization expose under one shared
 * namespace, one for leg positions and one for body positions.
 */
using System.ComponentModel;
using Microsoft.Dss.Core.Attributes;
using System.Xml.Serialization;
using W3C.Soap;

namespace RaldeVel.LittleAMEE.Devices.Proxy
{
    [Description("Positionen eines Beins")]
    [DataContract(Namespace="http://schemas.example/2012/05/littleameebein.html")]
    [XmlRoot(ElementName="BeinStellungen", Namespace="http://schemas.example/2012/05/littleameebein.html")]
    public enum BeinStellungen{
        /// <summary>
        /// As the first member, Standard has value 0, so it is the default of an uninitialized
        /// field.
        /// </summary>
        Standard,
        Up,
        Down,
        Pulled,
        Unknown,
    }

    [Description("Positionen eines Beins")]
    [DataContract(Namespace="http://schemas.example/2012/05/littleameebein.html")]
    [XmlRoot(ElementName="Koerperpositionen", Namespace="http://schemas.example/2012/05/littleameebein.html")]
    public enum Koerperpositionen{
        /// <summary>
        /// Vorne is 0 and so the default value.
        /// </summary>
        Vorne,
        Hinten,
    }
}
