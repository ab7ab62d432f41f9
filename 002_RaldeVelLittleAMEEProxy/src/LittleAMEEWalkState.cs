using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using W3C.Soap;

namespace RaldeVel.LittleAMEE.Proxy
{
    #region LittleAMEEWalkState

    /// <summary>
    /// LittleAMEEWalk state
    /// </summary>
    [DataContract(Namespace = LittleAMEEWalkConst.Namespace)]
    [XmlRoot(Namespace = LittleAMEEWalkConst.Namespace, ElementName = "LittleAMEEWalkState")]
    [Description("LittleAMEEWalk state")]
    public class LittleAMEEWalkState : IDssSerializable, ICloneable
    {
		/// <summary>
		/// Holds the current gait. Until it is set or deserialized it is default(LittleAMEEGait),
		/// the member with value 0 if one exists.
		/// </summary>
		LittleAMEEGait _Gait;

		/// <summary>
		/// Gets or sets the gait.
		/// </summary>
		[DataMember(Order=-1)]
		[Description("Gets or sets the gait.")]
		public LittleAMEEGait Gait
		{
			get { return _Gait; }
			set { _Gait = value; }
		}
		

        /// <summary>
        /// LittleAMEEWalkState constructor
        /// </summary>
        public LittleAMEEWalkState()
        {
        }
        /// <summary>
        /// Copies state information from the supplied object to this instance
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(IDssSerializable target)
        {
			// The cast throws InvalidCastException when target is of another type, and a null
			// target fails on the field write below.
			var typedTarget = (LittleAMEEWalkState)target;
			// Gait is an enum, so its value is copied outright and source and target share
			// nothing.
			typedTarget._Gait = this._Gait;
        }
        /// <summary>
        /// Returns clone of state information with data members copied
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
			LittleAMEEWalkState cloneOfLittleAMEEWalkState;
			cloneOfLittleAMEEWalkState = new LittleAMEEWalkState();
            // Clone always creates a plain LittleAMEEWalkState, so an override of CopyTo in a
            // derived class receives a base-type target here.
            CopyTo(cloneOfLittleAMEEWalkState);
			return cloneOfLittleAMEEWalkState;
        }
        /// <summary/>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // The gait is written as its 4-byte underlying integer, so the binary form depends on
            // the numeric values of the LittleAMEEGait members. Renumbering or reordering members
            // changes what a reader of the same bytes gets back. Deserialize must read the same
            // fields in the same order.
            writer.Write((int)(this._Gait));
        }
        /// <summary/>
        /// <param name="reader"/>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
			// Casting an Int32 to an enum does not check it against the defined members, so any
			// value read here becomes a LittleAMEEGait, including one that no member names. Fields
			// must be read in the order Serialize writes them.
			this._Gait = (LittleAMEEGait)reader.ReadInt32();
			return this;
        }
    }


    #endregion

    #region GoRequestType
    /// <summary>
    /// Beschreibung
    /// </summary>
    [DataContract(Namespace = LittleAMEEWalkConst.Namespace)]
    [XmlRoot(Namespace = LittleAMEEWalkConst.Namespace, ElementName = "GoRequestType")]
    [Description("Beschreibung")]
    public class GoRequestType : IDssSerializable, ICloneable
    {
	
        /// <summary>
        /// GoRequestType constructor
        /// </summary>
        public GoRequestType()
        {
        }
        /// <summary>
        /// Copies state information from the supplied object to this instance
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(IDssSerializable target)
        {
			// Only the type of target is checked here. The body has no members, so there is
			// nothing to copy.
			var typedTarget = (GoRequestType)target;
        }
        /// <summary>
        /// Returns clone of state information with data members copied
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
			GoRequestType cloneOfGoRequestType;
			cloneOfGoRequestType = new GoRequestType();
            CopyTo(cloneOfGoRequestType);
			return cloneOfGoRequestType;
        }
        /// <summary/>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
        }
        /// <summary/>
        /// <param name="reader"/>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
			// Serialize writes nothing and this reads nothing, so the body adds no bytes to the
			// binary stream. Adding a field means changing both methods in matching order.
			return this;
        }
    }
    #endregion

    #region SwitchGaitRequestType
    /// <summary>
    /// Requests a gait switch.
    /// </summary>
    [DataContract(Namespace = LittleAMEEWalkConst.Namespace)]
    [XmlRoot(Namespace = LittleAMEEWalkConst.Namespace, ElementName = "SwitchGaitRequestType")]
    [Description("Requests a gait switch.")]
    public class SwitchGaitRequestType : IDssSerializable, ICloneable
    {
	
        /// <summary>
        /// SwitchGaitRequestType constructor
        /// </summary>
        public SwitchGaitRequestType()
        {
        }
        /// <summary>
        /// Copies state information from the supplied object to this instance
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(IDssSerializable target)
        {
			// The request has no members, so it cannot name a gait. Which gait follows is not
			// carried by this body.
			var typedTarget = (SwitchGaitRequestType)target;
        }
        /// <summary>
        /// Returns clone of state information with data members copied
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
			SwitchGaitRequestType cloneOfSwitchGaitRequestType;
			cloneOfSwitchGaitRequestType = new SwitchGaitRequestType();
            CopyTo(cloneOfSwitchGaitRequestType);
			return cloneOfSwitchGaitRequestType;
        }
        /// <summary/>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
        }
        /// <summary/>
        /// <param name="reader"/>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
			// The body occupies zero bytes in the binary stream. If a field is added, Serialize
			// and Deserialize must change together, in the same order.
			return this;
        }
    }
    #endregion


    #region MaintainLegsBody

    /// <summary>
    /// MaintainLegs Request Body. Set IsMaintain=true to maintain legs, or false to leave maintenance.
    /// </summary>
    [DataContract(Namespace = LittleAMEEWalkConst.Namespace)]
    [XmlRoot(Namespace = LittleAMEEWalkConst.Namespace, ElementName = "MaintainLegsBody")]
    [Description("MaintainLegs Request Body. Set IsMaintain=true to maintain legs, or false to leave maintenance.")]
    public class MaintainLegsBody : IDssSerializable, ICloneable
    {
		/// <summary>
		/// Defaults to false, which by the contract above means leave maintenance. A freshly built
		/// body therefore never asks to enter maintenance until this is set.
		/// </summary>
		bool _IsMaintain;

		/// <summary>
		/// Gets or sets a value indicating whether this instance is maintain request (IsMaintain=true) or leave maintain (IsMaintain=false).
		/// </summary>
		[DataMember(Order=-1)]
		[Description("Gets or sets a value indicating whether this instance is maintain request (IsMaintain=true) or leave maintain (IsMaintain=false).")]
		public bool IsMaintain
		{
			get { return _IsMaintain; }
			set { _IsMaintain = value; }
		}
		

        /// <summary>
        /// MaintainLegsBody constructor
        /// </summary>
        public MaintainLegsBody()
        {
        }
        /// <summary>
        /// Copies state information from the supplied object to this instance
        /// </summary>
        /// <param name="target"></param>
        public virtual void CopyTo(IDssSerializable target)
        {
			var typedTarget = (MaintainLegsBody)target;
			// A bool is copied outright, so nothing is shared between source and target.
			typedTarget._IsMaintain = this._IsMaintain;
        }
        /// <summary>
        /// Returns clone of state information with data members copied
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
			MaintainLegsBody cloneOfMaintainLegsBody;
			cloneOfMaintainLegsBody = new MaintainLegsBody();
            CopyTo(cloneOfMaintainLegsBody);
			return cloneOfMaintainLegsBody;
        }
        /// <summary/>
        /// <param name="writer"></param>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            // BinaryWriter writes a bool as a single byte. ReadBoolean in Deserialize consumes
            // exactly that one byte, so the two must stay paired.
            writer.Write(this._IsMaintain);
        }
        /// <summary/>
        /// <param name="reader"/>
        public virtual object Deserialize(System.IO.BinaryReader reader)
        {
			// Any nonzero byte reads back as true.
			this._IsMaintain = reader.ReadBoolean();
			return this;
        }
    }
    #endregion

    #region Messages
    /// <summary>
    /// LittleAMEEWalk get operation
    /// </summary>
    [Description("LittleAMEEWalk get operation")]
    [XmlType(IncludeInSchema = false)]
    public class Get : Get<GetRequestType, PortSet<LittleAMEEWalkState, Fault>>
    {
        /// <summary>
        /// LittleAMEEWalkState get operation
        /// </summary>
        public Get()
        {
        }
        /// <summary>
        /// LittleAMEEWalkState get operation
        /// </summary>
        public Get(GetRequestType body)
            : base(body)
        {
        }
        /// <summary>
        /// LittleAMEEWalkState get operation
        /// </summary>
        public Get(GetRequestType body, PortSet<LittleAMEEWalkState, Fault> responsePort)
            : base(body, responsePort)
        {
        }
    }

    /// <summary>
    /// LittleAMEEWalk subscribe operation
    /// </summary>
    [Description("LittleAMEEWalk subscribe operation")]
    [XmlType(IncludeInSchema = false)]
    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        /// <summary>
        /// LittleAMEEWalkState subscribe operation
        /// </summary>
        public Subscribe()
        {
        }
        /// <summary>
        /// LittleAMEEWalkState subscribe operation
        /// </summary>
        public Subscribe(SubscribeRequestType body)
            : base(body)
        {
        }
        /// <summary>
        /// LittleAMEEWalkState subscribe operation
        /// </summary>
        public Subscribe(SubscribeRequestType body, PortSet<SubscribeResponseType, Fault> responsePort)
            : base(body, responsePort)
        {
        }
    }


    /// <summary>
    /// Führt einen Schrittzyklus entsprechend der aktuellen Gangart aus
    /// </summary>
    [Description("Führt einen Schrittzyklus entsprechend der aktuellen Gangart aus")]
    [XmlType(IncludeInSchema = false)]
    public class Go : Submit<GoRequestType, PortSet<DefaultSubmitResponseType, Fault>>
    {
        /// <summary>
        /// Go constructor
        /// </summary>
        public Go()
        {
        }
        /// <summary>
        /// Go constructor
        /// </summary>
        public Go(GoRequestType body)
            : base(body)
        {
        }
        /// <summary>
        /// Go constructor
        /// </summary>
        public Go(GoRequestType body, PortSet<DefaultSubmitResponseType, Fault> responsePort)
            : base(body, responsePort)
        {
        }
    }
    /// <summary>
    /// SwitchGait
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public class SwitchGait : Update<SwitchGaitRequestType, PortSet<DefaultUpdateResponseType, Fault>>
    {
        /// <summary>
        /// SwitchGait constructor
        /// </summary>
        public SwitchGait()
        {
        }
        /// <summary>
        /// SwitchGait constructor
        /// </summary>
        public SwitchGait(SwitchGaitRequestType body)
            : base(body)
        {
        }
        /// <summary>
        /// SwitchGait constructor
        /// </summary>
        public SwitchGait(SwitchGaitRequestType body, PortSet<DefaultUpdateResponseType, Fault> responsePort)
            : base(body, responsePort)
        {
        }
    }


    /// <summary>
    /// BeinMotoren in oder aus den Wartungsmodus schalten (bspw. zur manuellen Nachjustierung)
    /// </summary>
    [Description("BeinMotoren in oder aus den Wartungsmodus schalten (bspw. zur manuellen Nachjustierung)")]
    [XmlType(IncludeInSchema = false)]
    public class MaintainLegs : Submit<MaintainLegsBody, DsspResponsePort<DefaultSubmitResponseType>>
    {
        /// <summary>
        /// MaintainLegs constructor
        /// </summary>
        public MaintainLegs()
        {
        }
        /// <summary>
        /// MaintainLegs constructor
        /// </summary>
        public MaintainLegs(MaintainLegsBody body)
            : base(body)
        {
        }
        /// <summary>
        /// MaintainLegs constructor
        /// </summary>
        public MaintainLegs(MaintainLegsBody body, DsspResponsePort<DefaultSubmitResponseType> responsePort)
            : base(body, responsePort)
        {
        }
    }

    /// <summary>
    /// LittleAMEESaveWalk main operations port
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    [Description("LittleAMEESaveWalk main operations port")]
    public class LittleAMEEWalkOperations : PortSet<DsspDefaultLookup, DsspDefaultDrop, Get, Subscribe, Go, SwitchGait, MaintainLegs>
    {
		
        #region DsspDefaultLookup methods
        /// <summary>
        /// Post a DsspDefaultLookup message to this port
        /// </summary>
        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup()
        {
            // This port accepts only the seven operation types in its PortSet. Each helper builds
            // a body, posts the operation and returns its response port, which yields either the
            // success message or a Fault.
            LookupRequestType body = new LookupRequestType();
            DsspDefaultLookup op = new DsspDefaultLookup(body);
            // Returning the port after posting is fine, because a CCR port queues the response
            // until the caller attaches a receiver.
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Post a DsspDefaultLookup message to this port
        /// </summary>
        public virtual Choice DsspDefaultLookup(out DsspDefaultLookup operation)
        {
            // The out parameter hands back the posted operation itself. The returned Choice wraps
            // that operation's response port.
            LookupRequestType body = new LookupRequestType();
            operation = new DsspDefaultLookup(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post a DsspDefaultLookup message to this port
        /// </summary>
        public virtual PortSet<LookupResponse, Fault> DsspDefaultLookup(LookupRequestType body)
        {
            // A null body is replaced by a default request, so the null and parameterless
            // overloads post the same message. Every overload in this class handles null this way.
            if (body == null)
            {
                body = new LookupRequestType();
            }
            DsspDefaultLookup op = new DsspDefaultLookup(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Post a DsspDefaultLookup message to this port
        /// </summary>
        public virtual Choice DsspDefaultLookup(LookupRequestType body, out DsspDefaultLookup operation)
        {
            if (body == null)
            {
                body = new LookupRequestType();
            }
            operation = new DsspDefaultLookup(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
		#endregion

        #region DsspDefaultDrop methods
        /// <summary>
        /// Post a DsspDefaultDrop message to this port
        /// </summary>
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop()
        {
            DropRequestType body = new DropRequestType();
            DsspDefaultDrop op = new DsspDefaultDrop(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Post a DsspDefaultDrop message to this port
        /// </summary>
        public virtual Choice DsspDefaultDrop(out DsspDefaultDrop operation)
        {
            DropRequestType body = new DropRequestType();
            operation = new DsspDefaultDrop(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post a DsspDefaultDrop message to this port
        /// </summary>
        public virtual PortSet<DefaultDropResponseType, Fault> DsspDefaultDrop(DropRequestType body)
        {
            if (body == null)
            {
                body = new DropRequestType();
            }
            DsspDefaultDrop op = new DsspDefaultDrop(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Post a DsspDefaultDrop message to this port
        /// </summary>
        public virtual Choice DsspDefaultDrop(DropRequestType body, out DsspDefaultDrop operation)
        {
            if (body == null)
            {
                body = new DropRequestType();
            }
            operation = new DsspDefaultDrop(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
		#endregion
		
        #region Get methods
        /// <summary>
        /// Post a Get message to this port
        /// </summary>
        public virtual PortSet<LittleAMEEWalkState, Fault> Get()
        {
            GetRequestType body = new GetRequestType();
            Get op = new Get(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Post a Get message to this port
        /// </summary>
        public virtual Choice Get(out Get operation)
        {
            GetRequestType body = new GetRequestType();
            operation = new Get(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post a Get message to this port
        /// </summary>
        public virtual PortSet<LittleAMEEWalkState, Fault> Get(GetRequestType body)
        {
            if (body == null)
            {
                body = new GetRequestType();
            }
            Get op = new Get(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Post a Get message to this port
        /// </summary>
        public virtual Choice Get(GetRequestType body, out Get operation)
        {
            if (body == null)
            {
                body = new GetRequestType();
            }
            operation = new Get(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
		#endregion
		
        #region Subscribe methods
        /// <summary>
        /// Post a Subscribe message to this port
        /// </summary>
        public virtual PortSet<SubscribeResponseType, Fault> Subscribe(IPort notificationPort, params System.Type[] types)
        {
            SubscribeRequestType body = new SubscribeRequestType();
            Subscribe op = new Subscribe(body);
            // The notification port must be attached before Post, because the operation may be
            // handled as soon as it is posted.
            op.NotificationPort = notificationPort;
            // types is null only when null is passed explicitly. Calling with no types gives a
            // zero-length array and so a zero-length TypeFilter. Two types give two filter strings
            // in the same order.
            if (types != null)
            {
                body.TypeFilter = new string[types.Length];
                for (int i = 0; i < types.Length; i++)
                {
                    // Each type becomes the filter string DSS uses for it, so TypeFilter has one
                    // entry per type, at the same index.
                    body.TypeFilter[i] = DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }

            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Post a Subscribe message to this port
        /// </summary>
        public virtual Choice Subscribe(IPort notificationPort, out Subscribe operation, params System.Type[] types)
        {
            SubscribeRequestType body = new SubscribeRequestType();
            operation = new Subscribe(body);
            operation.NotificationPort = notificationPort;
            if (types != null)
            {
                body.TypeFilter = new string[types.Length];
                for (int i = 0; i < types.Length; i++)
                {
                    body.TypeFilter[i] = DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }

            this.Post(operation);
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post a Subscribe message to this port
        /// </summary>
        public virtual PortSet<SubscribeResponseType, Fault> Subscribe(SubscribeRequestType body, IPort notificationPort, params System.Type[] types)
        {
            if (body == null)
            {
                body = new SubscribeRequestType();
            }
            Subscribe op = new Subscribe(body);
            // The caller's body object is sent as it stands and is modified in place below, not
            // copied.
            op.NotificationPort = notificationPort;
            if (types != null)
            {
                // This overwrites any TypeFilter the caller already put on the body. A params
                // argument given no types arrives as an empty array, not null, so a plain call
                // replaces the caller's filter with an empty one. Only an explicit null leaves it
                // as it was.
                body.TypeFilter = new string[types.Length];
                for (int i = 0; i < types.Length; i++)
                {
                    body.TypeFilter[i] = DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }

            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Post a Subscribe message to this port
        /// </summary>
        public virtual Choice Subscribe(SubscribeRequestType body, IPort notificationPort, out Subscribe operation, params System.Type[] types)
        {
            if (body == null)
            {
                body = new SubscribeRequestType();
            }
            operation = new Subscribe(body);
            operation.NotificationPort = notificationPort;
            if (types != null)
            {
                body.TypeFilter = new string[types.Length];
                for (int i = 0; i < types.Length; i++)
                {
                    body.TypeFilter[i] = DsspServiceBase.GetTypeFilterDescription(types[i]);
                }
            }

            this.Post(operation);
            return operation.ResponsePort;
        }
		#endregion

        #region Go methods
        /// <summary>
        /// Post a Go message to this port
        /// </summary>
        public virtual PortSet<DefaultSubmitResponseType, Fault> Go()
        {
            // GoRequestType has no members, so every Go overload posts the same empty request,
            // each asking for one step cycle.
            GoRequestType body = new GoRequestType();
            Go op = new Go(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Post a Go message to this port
        /// </summary>
        public virtual Choice Go(out Go operation)
        {
            GoRequestType body = new GoRequestType();
            operation = new Go(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post a Go message to this port
        /// </summary>
        public virtual PortSet<DefaultSubmitResponseType, Fault> Go(GoRequestType body)
        {
            if (body == null)
            {
                body = new GoRequestType();
            }
            Go op = new Go(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Post a Go message to this port
        /// </summary>
        public virtual Choice Go(GoRequestType body, out Go operation)
        {
            if (body == null)
            {
                body = new GoRequestType();
            }
            operation = new Go(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
		#endregion
		

        #region SwitchGait methods
        /// <summary>
        /// Post a SwitchGait message to this port
        /// </summary>
        public virtual PortSet<DefaultUpdateResponseType, Fault> SwitchGait()
        {
            // SwitchGaitRequestType has no members, so the message content is the same whichever
            // overload is used.
            SwitchGaitRequestType body = new SwitchGaitRequestType();
            SwitchGait op = new SwitchGait(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Post a SwitchGait message to this port
        /// </summary>
        public virtual Choice SwitchGait(out SwitchGait operation)
        {
            SwitchGaitRequestType body = new SwitchGaitRequestType();
            operation = new SwitchGait(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post a SwitchGait message to this port
        /// </summary>
        public virtual PortSet<DefaultUpdateResponseType, Fault> SwitchGait(SwitchGaitRequestType body)
        {
            if (body == null)
            {
                body = new SwitchGaitRequestType();
            }
            SwitchGait op = new SwitchGait(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Post a SwitchGait message to this port
        /// </summary>
        public virtual Choice SwitchGait(SwitchGaitRequestType body, out SwitchGait operation)
        {
            if (body == null)
            {
                body = new SwitchGaitRequestType();
            }
            operation = new SwitchGait(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
		#endregion
		
        #region MaintainLegs methods
        /// <summary>
        /// Post a MaintainLegs message to this port
        /// </summary>
        public virtual DsspResponsePort<DefaultSubmitResponseType> MaintainLegs()
        {
            // A new MaintainLegsBody has IsMaintain false, so this parameterless call asks to
            // leave maintenance mode, not to enter it. To put the legs into maintenance, post a
            // body with IsMaintain set to true.
            MaintainLegsBody body = new MaintainLegsBody();
            MaintainLegs op = new MaintainLegs(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Post a MaintainLegs message to this port
        /// </summary>
        public virtual Choice MaintainLegs(out MaintainLegs operation)
        {
            // The default body here also has IsMaintain false and so requests leaving maintenance.
            MaintainLegsBody body = new MaintainLegsBody();
            operation = new MaintainLegs(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
        /// <summary>
        /// Post a MaintainLegs message to this port
        /// </summary>
        public virtual DsspResponsePort<DefaultSubmitResponseType> MaintainLegs(MaintainLegsBody body)
        {
            if (body == null)
            {
                // A null body is replaced by the default, whose IsMaintain is false, so passing
                // null requests leaving maintenance.
                body = new MaintainLegsBody();
            }
            MaintainLegs op = new MaintainLegs(body);
            this.Post(op);
            return op.ResponsePort;
        }
        /// <summary>
        /// Post a MaintainLegs message to this port
        /// </summary>
        public virtual Choice MaintainLegs(MaintainLegsBody body, out MaintainLegs operation)
        {
            if (body == null)
            {
                // As above, a null body becomes a request to leave maintenance.
                body = new MaintainLegsBody();
            }
            operation = new MaintainLegs(body);
            this.Post(operation);
            return operation.ResponsePort;
        }
		#endregion
    }




    #endregion
}
