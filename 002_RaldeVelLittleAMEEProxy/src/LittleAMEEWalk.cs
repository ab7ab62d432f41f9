/*
 * Gives clients of the LittleAMEEWalk service a contract identity, helpers that ask a constructor
 * service to start an instance, and the operations port bundle. The CreateService overloads build
 * a Create request around Contract.Identifier and post it, then hand back the response port on
 * which the CreateResponse arrives later. LittleAMEEWalkConst reuses the same identifier as its
 * namespace, and CombinedOperationsPort registers its operations port under it too.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using W3C.Soap;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.Constructor;

namespace RaldeVel.LittleAMEE.Proxy
{
    [DisplayName("LittleAMEEWalk")]
    [Description("LittleAMEEWalk service (no description provided)")]
    [XmlType(IncludeInSchema=false)]
    public class Contract
    {
        /// <summary>
        /// This string is the service's identity; every namespace and port registration refers to
        /// it.
        /// </summary>
        public const string Identifier = "http://schemas.robotics-lab.example/2012/06/littleameewalk.html";
        
        /// <summary>
        /// Passes the caller's service string along with the contract identifier, then posts
        /// without waiting, so the caller must receive on the returned port.
        /// </summary>
        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort constructorServicePort, string service, params PartnerType[] partners)
        {
            DsspResponsePort<CreateResponse> response = new DsspResponsePort<CreateResponse>();
            ServiceInfoType serviceInfo = new ServiceInfoType(Contract.Identifier, service);
            // The params array is null only if a caller passes null explicitly; building the List
            // from null would throw ArgumentNullException.
            if (partners != null)
            {
                serviceInfo.PartnerList = new List<PartnerType>(partners);
            }
            Create create = new Create(serviceInfo, response);
            constructorServicePort.Post(create);
            return response;
        }

        public static DsspResponsePort<CreateResponse> CreateService(ConstructorPort constructorServicePort, params PartnerType[] partners)
        {
            DsspResponsePort<CreateResponse> response = new DsspResponsePort<CreateResponse>();
            // Same request as the overload above, but with null in place of the service string.
            ServiceInfoType serviceInfo = new ServiceInfoType(Contract.Identifier, null);
            if (partners != null)
            {
                serviceInfo.PartnerList = new List<PartnerType>(partners);
            }
            Create create = new Create(serviceInfo, response);
            constructorServicePort.Post(create);
            return response;
        }
    }
    
    /// <summary>
    /// The namespace of the state and the bodies; it equals Contract.Identifier.
    /// </summary>
    public static class LittleAMEEWalkConst
    {
        public const string Namespace = Contract.Identifier;
    }

    public class CombinedOperationsPort : DssCombinedOperationsPort
    {
        public LittleAMEEWalkOperations LittleAMEEWalkOperations;
        
        public CombinedOperationsPort()
            : base()
        {
            this.LittleAMEEWalkOperations = new LittleAMEEWalkOperations();
            DssOperationsPortMetadata[] ops = new DssOperationsPortMetadata[1];
            // Base initialization gets a single entry, which pairs this port with the contract
            // identifier and its name.
            ops[0] = new DssOperationsPortMetadata(this.LittleAMEEWalkOperations, Contract.Identifier, "LittleAMEEWalkOperations", "");
            base.Initialize(ops);
        }
    }
}
