using System.ComponentModel;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using System.Xml.Serialization;

namespace RaldeVel.LittleAMEE.Devices.Proxy
{


    /// <summary>
    /// Single combined operations port for all operations supported by the service.
    /// </summary>
    public class CombinedOperationsPort : DssCombinedOperationsPort
    {
        /// <summary>
        /// This single instance is both the port callers post to and the one registered below, so
        /// it must not be replaced after construction.
        /// </summary>
        public LittleAMEEBeinOperations LittleAMEEBeinOperations = new LittleAMEEBeinOperations();
        

        /// <summary>
        /// Construct an instance of the CombinedOperationsPort
        /// </summary>
        public CombinedOperationsPort()
        {
            // The port is registered under Contract.Identifier so incoming messages for this
            // contract reach it.
            var operationsPortMetadata = new DssOperationsPortMetadata[]
                { 
                            new DssOperationsPortMetadata(LittleAMEEBeinOperations, Contract.Identifier, "LittleAMEEBeinOperations", ""),           
                };
            this.Initialize(operationsPortMetadata);
        }
    }
    #region LittleAMEEBein Enumeration Types

    /// <summary>
    /// BeinAktion
    /// </summary>
    [System.Xml.Serialization.XmlRoot(Namespace="http://schemas.roboteam.example/2012/05/littleameebein.html", ElementName="BeinAktion")]
    [DataContract(Namespace="http://schemas.roboteam.example/2012/05/littleameebein.html")]
    [Description("Bewegungen zwischen den Beinpositionen.")]
    public enum BeinAktion
    {
        /// <summary>
        /// Idle
        /// </summary>
        Idle  , 

        /// <summary>
        /// Raising
        /// </summary>
        Raising  , 

        /// <summary>
        /// Lowering
        /// </summary>
        Lowering  , 

        /// <summary>
        /// Pulling
        /// </summary>
        Pulling  
    }
    #endregion
}
