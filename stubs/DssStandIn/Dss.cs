// Stand-in for the DSS runtime of Microsoft Robotics Developer Studio: the attributes, the
// serialization interface, the operation and message types and the constructor port that the
// proxies use. Operations carry their body and response port; nothing answers by itself.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Ccr.Core;
using W3C.Soap;

namespace W3C.Soap
{
    /// <summary>
    /// The failure answer of an operation.
    /// </summary>
    public class Fault
    {
    }
}

namespace Microsoft.Dss.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Struct)]
    public sealed class DataContractAttribute : Attribute
    {
        public string Namespace { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class DataMemberAttribute : Attribute
    {
        public int Order { get; set; }
    }
}

namespace Microsoft.Dss.Core
{
    /// <summary>
    /// A type that copies itself and is sent as bytes.
    /// </summary>
    public interface IDssSerializable
    {
        void CopyTo(IDssSerializable target);

        void Serialize(BinaryWriter writer);

        object Deserialize(BinaryReader reader);
    }

    /// <summary>
    /// An operations port and the contract it is registered under; the name and the fourth string
    /// are not read by anything here.
    /// </summary>
    public class DssOperationsPortMetadata
    {
        public DssOperationsPortMetadata(IPort port, string contract, string name, string extra)
        {
            Port = port;
            Contract = contract;
        }

        public IPort Port { get; private set; }

        public string Contract { get; private set; }
    }

    /// <summary>
    /// The ports of a service, as registered by Initialize.
    /// </summary>
    public class DssCombinedOperationsPort
    {
        public DssOperationsPortMetadata[] OperationsPorts { get; private set; }

        protected void Initialize(DssOperationsPortMetadata[] operationsPorts)
        {
            OperationsPorts = operationsPorts;
        }
    }
}

namespace Microsoft.Dss.ServiceModel.Dssp
{
    /// <summary>
    /// An operation: its body and the port on which it is answered.
    /// </summary>
    public abstract class DsspOperation<TBody, TResponse>
        where TResponse : new()
    {
        protected DsspOperation()
            : this(default(TBody))
        {
        }

        protected DsspOperation(TBody body)
            : this(body, default(TResponse))
        {
        }

        protected DsspOperation(TBody body, TResponse responsePort)
        {
            Body = body;
            ResponsePort = responsePort == null ? new TResponse() : responsePort;
        }

        public TBody Body { get; private set; }

        public TResponse ResponsePort { get; private set; }
    }

    public class Update<TBody, TResponse> : DsspOperation<TBody, TResponse>
        where TResponse : new()
    {
        public Update()
        {
        }

        public Update(TBody body)
            : base(body)
        {
        }

        public Update(TBody body, TResponse responsePort)
            : base(body, responsePort)
        {
        }
    }

    public class Submit<TBody, TResponse> : DsspOperation<TBody, TResponse>
        where TResponse : new()
    {
        public Submit()
        {
        }

        public Submit(TBody body)
            : base(body)
        {
        }

        public Submit(TBody body, TResponse responsePort)
            : base(body, responsePort)
        {
        }
    }

    public class Get<TBody, TResponse> : DsspOperation<TBody, TResponse>
        where TResponse : new()
    {
        public Get()
        {
        }

        public Get(TBody body)
            : base(body)
        {
        }

        public Get(TBody body, TResponse responsePort)
            : base(body, responsePort)
        {
        }
    }

    /// <summary>
    /// A subscription; notifications go to NotificationPort.
    /// </summary>
    public class Subscribe<TBody, TResponse> : DsspOperation<TBody, TResponse>
        where TResponse : new()
    {
        public Subscribe()
        {
        }

        public Subscribe(TBody body)
            : base(body)
        {
        }

        public Subscribe(TBody body, TResponse responsePort)
            : base(body, responsePort)
        {
        }

        public IPort NotificationPort { get; set; }
    }

    public class DsspResponsePort<T> : PortSet<T, Fault>
    {
    }

    public class DsspDefaultLookup : DsspOperation<LookupRequestType, PortSet<LookupResponse, Fault>>
    {
        public DsspDefaultLookup(LookupRequestType body)
            : base(body)
        {
        }
    }

    public class DsspDefaultDrop : DsspOperation<DropRequestType, PortSet<DefaultDropResponseType, Fault>>
    {
        public DsspDefaultDrop(DropRequestType body)
            : base(body)
        {
        }
    }

    public class LookupRequestType
    {
    }

    public class LookupResponse
    {
    }

    public class DropRequestType
    {
    }

    public class DefaultDropResponseType
    {
    }

    public class GetRequestType
    {
    }

    public class SubscribeRequestType
    {
        public string[] TypeFilter { get; set; }
    }

    public class SubscribeResponseType
    {
    }

    public class DefaultUpdateResponseType
    {
    }

    public class DefaultSubmitResponseType
    {
    }

    public class CreateResponse
    {
    }

    public class PartnerType
    {
    }

    /// <summary>
    /// What the constructor creates: the contract, the service's name and its partners.
    /// </summary>
    public class ServiceInfoType
    {
        public ServiceInfoType(string contract, string service)
        {
            Contract = contract;
            Service = service;
        }

        public string Contract { get; private set; }

        public string Service { get; private set; }

        public List<PartnerType> PartnerList { get; set; }
    }
}

namespace Microsoft.Dss.ServiceModel.DsspServiceBase
{
    public class DsspServiceBase
    {
        /// <summary>
        /// The string by which a subscription filters on a type.
        /// </summary>
        public static string GetTypeFilterDescription(Type type)
        {
            return type.FullName;
        }
    }
}

namespace Microsoft.Dss.Services.Constructor
{
    using Microsoft.Dss.ServiceModel.Dssp;

    /// <summary>
    /// Asks the constructor service to create a service.
    /// </summary>
    public class Create : DsspOperation<ServiceInfoType, DsspResponsePort<CreateResponse>>
    {
        public Create(ServiceInfoType body, DsspResponsePort<CreateResponse> responsePort)
            : base(body, responsePort)
        {
        }
    }

    /// <summary>
    /// The port of the constructor service.
    /// </summary>
    public class ConstructorPort : Port<Create>
    {
    }
}
