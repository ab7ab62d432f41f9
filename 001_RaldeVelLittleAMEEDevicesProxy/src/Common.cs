using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace RaldeVel.LittleAMEE.Devices.Proxy
{
    #region DSSP Contract Class

    /// <summary>
    /// LittleAMEEBein Contract
    /// </summary>
    [DisplayName("LittleAMEE Bein")]
    [XmlType(IncludeInSchema=false)]
    [Description("Bewegungen des Beines der Legovariante von LittleAMEE")]
    public class Contract
    {
        /// <summary>
        /// The DSSP Service Contract Identifier 
        /// </summary>
        public const string Identifier = "http://schemas.roboteam.example/2012/05/littleameebein.html";

        /// <summary>
        /// Creates the service using the specified constructor service port, to be used in Service.Start().
        /// </summary>
        /// <param name="constructorServicePort">The constructor service port.</param>
        /// <param name="service">The service uri.</param>
        /// <param name="partners">The partner list.</param>
        /// <returns>Create response port</returns>
        public static DsspResponsePort<CreateResponse> CreateService(Microsoft.Dss.Services.Constructor.ConstructorPort constructorServicePort, string service, params PartnerType[] partners)
        {
            // The caller receives this port before the constructor service has acted, so success
            // or failure arrives later as a message on it, never as an exception from this call.
            var response = new DsspResponsePort<CreateResponse>();
            var body = new ServiceInfoType(Identifier, service);
            // A null partner array leaves PartnerList unset rather than empty; an empty array
            // still yields an empty list.
            if (partners != null)
                body.PartnerList = new List<PartnerType>(partners);
            // Posting only queues the create request; the service identified by Identifier is
            // started asynchronously.
            constructorServicePort.Post(new Microsoft.Dss.Services.Constructor.Create(body, response));
            return response;
        }

        /// <summary>
        /// Creates a new instance of this service with the specified constructor service port
        /// </summary>
        /// <param name="constructorServicePort">Constructor service port</param>
        /// <param name="partners">The partner list.</param>
        /// <returns>Create response port</returns>
        public static DsspResponsePort<CreateResponse> CreateService(Microsoft.Dss.Services.Constructor.ConstructorPort constructorServicePort, params PartnerType[] partners)
        {
            var createResponsePort = new DsspResponsePort<CreateResponse>();
            // No service URI is given here, so the constructor service chooses the address of the
            // new instance.
            var body = new ServiceInfoType(Identifier, null);
            // The list copies the array's elements, so later changes to the caller's array do not
            // reach the request.
            if (partners != null)
                body.PartnerList = new System.Collections.Generic.List<PartnerType>(partners);
            // As in the other overload, the result is only observable through the returned port.
            constructorServicePort.Post(new Microsoft.Dss.Services.Constructor.Create(body, createResponsePort));
            return createResponsePort;
        }
    }


    /// <summary>
    /// LittleAMEEBein Operations Port
    /// </summary>
    [Description("LittleAMEEBein main operations port")]
    [XmlType(IncludeInSchema=false)]
    public class LittleAMEEBeinOperations : Microsoft.Ccr.Core.PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Subscribe, Raise, Lower, Pull, Finish, Maintain>
    {
        

        /// <summary>
        /// Implements the DSSP DefaultLookup operation.
        /// </summary>
        /// <returns></returns>
        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup()
        {
            // Callers who need no lookup options get a default request body.
            LookupRequestType body = new LookupRequestType();
            DsspDefaultLookup op = new DsspDefaultLookup(body);
            this.Post(op);
            return op.ResponsePort;
        }
                
        /// <summary>
        /// Implements the Microsoft.Dss.Scripting.DsspServiceBase.DefaultLookup operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <returns>Response Choice</returns>
        public virtual Choice DsspDefaultLookup(out DsspDefaultLookup operation)
        {
            // The operation is handed back through the out parameter so the caller can inspect or
            // correlate it after posting.
            LookupRequestType body = new LookupRequestType();
            operation = new DsspDefaultLookup(body);
            this.Post(operation);
            // The response port doubles as a Choice, letting the caller arbitrate on success and
            // Fault in one receiver.
            return operation.ResponsePort;
        }
        
        /// <summary>
        /// Implements the DSSP DefaultLookup operation.
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup(LookupRequestType body)
        {
            // A null body is replaced so the posted operation always carries a request; callers
            // may pass null freely.
            if (body == null)
            {
                body = new LookupRequestType();
            }
            DsspDefaultLookup op = new DsspDefaultLookup(body);
            this.Post(op);
            return op.ResponsePort;
        }

        
        /// <summary>
        /// Implements the Microsoft.Dss.Scripting.DsspServiceBase.DefaultLookup operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <param name="body">Body to post in operation</param>
        /// <returns>Response Choice</returns>
        public virtual Choice DsspDefaultLookup(LookupRequestType body , out DsspDefaultLookup operation)
        {
            // Same null rule as the port-returning overload, so both forms behave alike.
            if (body == null)
            {
                body = new LookupRequestType();
            }
            operation = new DsspDefaultLookup(body);
            this.Post(operation);
            return operation.ResponsePort;
        }



        /// <summary>
        /// Implements the DSSP DefaultDrop operation.
        /// </summary>
        /// <returns></returns>
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop()
        {
            // Drop asks the service to shut down; the reply port reports when it has done so or
            // faulted.
            DropRequestType body = new DropRequestType();
            DsspDefaultDrop op = new DsspDefaultDrop(body);
            this.Post(op);
            return op.ResponsePort;
        }
        
        /// <summary>
        /// Implements the Microsoft.Dss.ServiceModel.Dssp.DefaultDrop operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <returns>Response Choice</returns>
        public virtual Choice DsspDefaultDrop(out DsspDefaultDrop operation)
        {
            DropRequestType body = new DropRequestType();
            operation = new DsspDefaultDrop(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        
        /// <summary>
        /// Implements the DSSP DefaultDrop operation.
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop(DropRequestType body)
        {
            // Null is accepted and treated as a default drop request.
            if (body == null)
            {
                body = new DropRequestType();
            }
            DsspDefaultDrop op = new DsspDefaultDrop(body);
            this.Post(op);
            return op.ResponsePort;
        }

        
        /// <summary>
        /// Implements the Microsoft.Dss.ServiceModel.Dssp.DefaultDrop operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <param name="body">Body to post in operation</param>
        /// <returns>Response Choice</returns>
        public virtual Choice DsspDefaultDrop(DropRequestType body , out DsspDefaultDrop operation)
        {
            // Same null rule as the other DefaultDrop overloads.
            if (body == null)
            {
                body = new DropRequestType();
            }
            operation = new DsspDefaultDrop(body);
            this.Post(operation);
            return operation.ResponsePort;
        }




        /// <summary>
        /// Implements the LittleAMEEBein Get operation.
        /// </summary>
        /// <returns></returns>
        public virtual PortSet<LittleAMEEBeinState, Fault> Get() 
        { 
            // Get returns the whole LittleAMEEBeinState on success and a Fault otherwise.
            GetRequestType body = new GetRequestType();
            Get op = new Get(body);
            this.Post(op);
            return op.ResponsePort; 
        }
        
        /// <summary>
        /// Implements the LittleAMEEBein Get operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <returns>Response Choice</returns>
        public virtual Choice Get(out Get operation)
        {
            GetRequestType body = new GetRequestType();
            operation = new Get(body);
            this.Post(operation);
            return operation.ResponsePort; 
        }
        
        
        /// <summary>
        /// Implements the LittleAMEEBein Get operation.
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public virtual PortSet<LittleAMEEBeinState, Fault> Get(GetRequestType body) 
        { 
            // A null body is replaced so Get can be called with null.
            if (body == null)
            {
                body = new GetRequestType();
            }
            Get op = new Get(body);
            this.Post(op);
            return op.ResponsePort; 
        }

        
        /// <summary>
        /// Implements the LittleAMEEBein Get operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <param name="body">Body to post in operation</param>
        /// <returns>Response Choice</returns>
        public virtual Choice Get(GetRequestType body , out Get operation)
        {
            // Same null replacement as the port-returning Get.
            if (body == null)
            {
                body = new GetRequestType();
            }
            operation = new Get(body);
            this.Post(operation);
            return operation.ResponsePort; 
        }
        
        

        /// <summary>
        /// Implements the LittleAMEEBein Subscribe operation.
        /// </summary>
        /// <param name="notificationPort"></param>
        /// <param name="types"></param>
        /// <returns></returns>
        public virtual PortSet<SubscribeResponseType, Fault> Subscribe(IPort notificationPort, params System.Type[] types) 
        { 
            // This overload always builds a fresh request body, so any filter comes only from the
            // types argument.
            SubscribeRequestType body = new SubscribeRequestType();
            Subscribe op = new Subscribe(body);
            // Notifications go to this port, not to the response port; the response only confirms
            // or rejects the subscription.
            op.NotificationPort = notificationPort;
            // Without types the TypeFilter stays unset; passing no params gives an empty array,
            // which yields an empty filter array.
            if(types!=null)
            {
                // Each filter entry is derived from the type at the same index, so the array
                // lengths always match.
                body.TypeFilter = new String[types.Length];
                for (int i=0; i<types.Length; i++)
                {
                    body.TypeFilter[i] = Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }
            this.Post(op);
            return op.ResponsePort; 
        }
        
        /// <summary>
        /// Implements the LittleAMEEBein Subscribe operation
        /// </summary>
        /// <param name="notificationPort"></param>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <param name="types"></param>
        /// <returns>Response Choice</returns>
        public virtual Choice Subscribe(IPort notificationPort, out Subscribe operation, params System.Type[] types)
        {
            // Same construction as the port-returning Subscribe, with the operation exposed for
            // later use.
            SubscribeRequestType body = new SubscribeRequestType();
            operation = new Subscribe(body);
            operation.NotificationPort = notificationPort;
            // Null types leave TypeFilter untouched; an empty array produces an empty filter.
            if(types!=null)
            {
                body.TypeFilter = new String[types.Length];
                for (int i=0; i<types.Length; i++)
                {
                    body.TypeFilter[i] = Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }
            this.Post(operation);
            return operation.ResponsePort; 
         }
        
        
        /// <summary>
        /// Implements the LittleAMEEBein Subscribe operation.
        /// </summary>
        /// <param name="body"></param>
        /// <param name="notificationPort"></param>
        /// <param name="types"></param>
        /// <returns></returns>
        public virtual PortSet<SubscribeResponseType, Fault> Subscribe(SubscribeRequestType body, IPort notificationPort, params System.Type[] types) 
        { 
            // A caller-supplied body keeps its other settings, but a non-null types argument
            // overwrites its TypeFilter.
            if (body == null)
            {
                body = new SubscribeRequestType();
            }
            Subscribe op = new Subscribe(body);
            op.NotificationPort = notificationPort;
            // When types is null, any TypeFilter already set in the given body is kept as it is.
            if(types!=null)
            {
                body.TypeFilter = new String[types.Length];
                for (int i=0; i<types.Length; i++)
                {
                    body.TypeFilter[i] = Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }
            this.Post(op);
            return op.ResponsePort; 
        }

        
        /// <summary>
        /// Implements the LittleAMEEBein Subscribe operation
        /// </summary>
        /// <param name="body">Body to post in operation</param>
        /// <param name="notificationPort"></param>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <param name="types"></param>
        /// <returns>Response Choice</returns>
        public virtual Choice Subscribe(SubscribeRequestType body, IPort notificationPort, out Subscribe operation, params System.Type[] types)
        {
            // Same rules as the body-taking Subscribe: null body replaced, TypeFilter replaced
            // only when types is non-null.
            if (body == null)
            {
                body = new SubscribeRequestType();
            }
            operation  = new Subscribe(body);
            operation.NotificationPort = notificationPort;
            if(types!=null)
            {
                body.TypeFilter = new String[types.Length];
                for (int i=0; i<types.Length; i++)
                {
                    body.TypeFilter[i] = Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }
            this.Post(operation);
            return operation.ResponsePort; 
         }
        
        


        /// <summary>
        /// Implements the LittleAMEEBein Raise operation.
        /// </summary>
        /// <returns></returns>
        public virtual PortSet<DefaultUpdateResponseType, Fault> Raise() 
        { 
            // Raise, Lower, Pull and Finish reply with DefaultUpdateResponseType on success and a
            // Fault otherwise.
            RaiseRequest body = new RaiseRequest();
            Raise op = new Raise(body);
            this.Post(op);
            return op.ResponsePort; 
        }
        
        /// <summary>
        /// Implements the LittleAMEEBein Raise operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <returns>Response Choice</returns>
        public virtual Choice Raise(out Raise operation)
        {
            RaiseRequest body = new RaiseRequest();
            operation = new Raise(body);
            this.Post(operation);
            return operation.ResponsePort; 
        }
        
        
        /// <summary>
        /// Implements the LittleAMEEBein Raise operation.
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public virtual PortSet<DefaultUpdateResponseType, Fault> Raise(RaiseRequest body) 
        { 
            // Null is replaced by a default RaiseRequest before posting.
            if (body == null)
            {
                body = new RaiseRequest();
            }
            Raise op = new Raise(body);
            this.Post(op);
            return op.ResponsePort; 
        }

        
        /// <summary>
        /// Implements the LittleAMEEBein Raise operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <param name="body">Body to post in operation</param>
        /// <returns>Response Choice</returns>
        public virtual Choice Raise(RaiseRequest body , out Raise operation)
        {
            // Same null rule as the port-returning Raise.
            if (body == null)
            {
                body = new RaiseRequest();
            }
            operation = new Raise(body);
            this.Post(operation);
            return operation.ResponsePort; 
        }
        
        

        /// <summary>
        /// Implements the LittleAMEEBein Lower operation.
        /// </summary>
        /// <returns></returns>
        public virtual PortSet<DefaultUpdateResponseType, Fault> Lower() 
        { 
            LowerRequest body = new LowerRequest();
            Lower op = new Lower(body);
            this.Post(op);
            return op.ResponsePort; 
        }
        
        /// <summary>
        /// Implements the LittleAMEEBein Lower operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <returns>Response Choice</returns>
        public virtual Choice Lower(out Lower operation)
        {
            LowerRequest body = new LowerRequest();
            operation = new Lower(body);
            this.Post(operation);
            return operation.ResponsePort; 
        }
        
        
        /// <summary>
        /// Implements the LittleAMEEBein Lower operation.
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public virtual PortSet<DefaultUpdateResponseType, Fault> Lower(LowerRequest body) 
        { 
            // Null is replaced by a default LowerRequest before posting.
            if (body == null)
            {
                body = new LowerRequest();
            }
            Lower op = new Lower(body);
            this.Post(op);
            return op.ResponsePort; 
        }

        
        /// <summary>
        /// Implements the LittleAMEEBein Lower operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <param name="body">Body to post in operation</param>
        /// <returns>Response Choice</returns>
        public virtual Choice Lower(LowerRequest body , out Lower operation)
        {
            // Same null rule as the port-returning Lower.
            if (body == null)
            {
                body = new LowerRequest();
            }
            operation = new Lower(body);
            this.Post(operation);
            return operation.ResponsePort; 
        }
        
        

        /// <summary>
        /// Implements the LittleAMEEBein Pull operation.
        /// </summary>
        /// <returns></returns>
        public virtual PortSet<DefaultUpdateResponseType, Fault> Pull() 
        { 
            PullRequest body = new PullRequest();
            Pull op = new Pull(body);
            this.Post(op);
            return op.ResponsePort; 
        }
        
        /// <summary>
        /// Implements the LittleAMEEBein Pull operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <returns>Response Choice</returns>
        public virtual Choice Pull(out Pull operation)
        {
            PullRequest body = new PullRequest();
            operation = new Pull(body);
            this.Post(operation);
            return operation.ResponsePort; 
        }
        
        
        /// <summary>
        /// Implements the LittleAMEEBein Pull operation.
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public virtual PortSet<DefaultUpdateResponseType, Fault> Pull(PullRequest body) 
        { 
            // Null is replaced by a default PullRequest before posting.
            if (body == null)
            {
                body = new PullRequest();
            }
            Pull op = new Pull(body);
            this.Post(op);
            return op.ResponsePort; 
        }

        
        /// <summary>
        /// Implements the LittleAMEEBein Pull operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <param name="body">Body to post in operation</param>
        /// <returns>Response Choice</returns>
        public virtual Choice Pull(PullRequest body , out Pull operation)
        {
            // Same null rule as the port-returning Pull.
            if (body == null)
            {
                body = new PullRequest();
            }
            operation = new Pull(body);
            this.Post(operation);
            return operation.ResponsePort; 
        }
        
        

        /// <summary>
        /// Implements the LittleAMEEBein Finish operation.
        /// </summary>
        /// <returns></returns>
        public virtual PortSet<DefaultUpdateResponseType, Fault> Finish() 
        { 
            FinishRequest body = new FinishRequest();
            Finish op = new Finish(body);
            this.Post(op);
            return op.ResponsePort; 
        }
        
        /// <summary>
        /// Implements the LittleAMEEBein Finish operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <returns>Response Choice</returns>
        public virtual Choice Finish(out Finish operation)
        {
            FinishRequest body = new FinishRequest();
            operation = new Finish(body);
            this.Post(operation);
            return operation.ResponsePort; 
        }
        
        
        /// <summary>
        /// Implements the LittleAMEEBein Finish operation.
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public virtual PortSet<DefaultUpdateResponseType, Fault> Finish(FinishRequest body) 
        { 
            // Null is replaced by a default FinishRequest before posting.
            if (body == null)
            {
                body = new FinishRequest();
            }
            Finish op = new Finish(body);
            this.Post(op);
            return op.ResponsePort; 
        }

        
        /// <summary>
        /// Implements the LittleAMEEBein Finish operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <param name="body">Body to post in operation</param>
        /// <returns>Response Choice</returns>
        public virtual Choice Finish(FinishRequest body , out Finish operation)
        {
            // Same null rule as the port-returning Finish.
            if (body == null)
            {
                body = new FinishRequest();
            }
            operation = new Finish(body);
            this.Post(operation);
            return operation.ResponsePort; 
        }
        
        

        /// <summary>
        /// Implements the LittleAMEEBein Maintain operation.
        /// </summary>
        /// <returns></returns>
        public virtual DsspResponsePort<DefaultUpdateResponseType> Maintain() 
        { 
            // Unlike the other leg commands, Maintain returns a DsspResponsePort rather than a
            // PortSet; both carry success or Fault.
            MaintainBody body = new MaintainBody();
            Maintain op = new Maintain(body);
            this.Post(op);
            return op.ResponsePort; 
        }
        
        /// <summary>
        /// Implements the LittleAMEEBein Maintain operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <returns>Response Choice</returns>
        public virtual Choice Maintain(out Maintain operation)
        {
            MaintainBody body = new MaintainBody();
            operation = new Maintain(body);
            this.Post(operation);
            return operation.ResponsePort; 
        }
        
        
        /// <summary>
        /// Implements the LittleAMEEBein Maintain operation.
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public virtual DsspResponsePort<DefaultUpdateResponseType> Maintain(MaintainBody body) 
        { 
            // Null is replaced by a default MaintainBody before posting.
            if (body == null)
            {
                body = new MaintainBody();
            }
            Maintain op = new Maintain(body);
            this.Post(op);
            return op.ResponsePort; 
        }

        
        /// <summary>
        /// Implements the LittleAMEEBein Maintain operation
        /// </summary>
        /// <param name="operation">Returned operation structure to post to</param>
        /// <param name="body">Body to post in operation</param>
        /// <returns>Response Choice</returns>
        public virtual Choice Maintain(MaintainBody body , out Maintain operation)
        {
            // Same null rule as the port-returning Maintain.
            if (body == null)
            {
                body = new MaintainBody();
            }
            operation = new Maintain(body);
            this.Post(operation);
            return operation.ResponsePort; 
        }
        
        
    }
    #endregion
}
