/*
 * Defines the messages for a leg ("Bein") service built on the DSS/CCR runtime: a state type,
 * request bodies for raise, lower, pull, finish and maintain, and the operation classes that wrap
 * each body with a response port. Every body and the state follow one pattern: CopyTo copies
 * fields into a target cast to the same type, Clone builds a fresh instance and fills it through
 * CopyTo, and Serialize and Deserialize write and read the fields in one fixed order that must
 * stay matched. Enum fields go onto the binary stream as Int32 values, and booleans go on as
 * single bytes. Callers post an operation whose body is one of these types and receive either a
 * success message or a Fault on the operation's response port.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using W3C.Soap;

namespace RaldeVel.LittleAMEE.Devices.Proxy
{

    /// <summary>
    /// Leg state returned whole by Get; it has four value-type fields, so copies made through
    /// CopyTo or Clone share no references with the source.
    /// </summary>
    [DataContract(Namespace="http://schemas.legrobotics.example/2012/05/littleameebein.html")]
    [Description("LittleAMEEBein state: Zustand des Beins.")]
    [XmlRoot(Namespace="http://schemas.legrobotics.example/2012/05/littleameebein.html", ElementName="LittleAMEEBeinState")]
    public class LittleAMEEBeinState : IDssSerializable, ICloneable
    {
        #region Fields
        /// <summary>
        /// CopyTo, Serialize and Deserialize read and write these backing fields directly,
        /// bypassing the properties, so any logic later added to a setter is not run on copy or
        /// deserialization.
        /// </summary>
        private BeinStellungen _Stellung;
        private BeinAktion _Aktion;
        private Koerperpositionen _BeinAnordung;
        private Boolean _Maintenance;
        #endregion

        #region Constructors

        public LittleAMEEBeinState()
        {
        }
        #endregion

        #region Properties
        [DataMember(Order=-1)]
        [Description("Position des Beins")]
        public BeinStellungen Stellung
        {
            get { return _Stellung; }
            set { _Stellung = value; }
        }
        [DataMember(Order=-1)]
        [Description("Die aktuelle Aktivität dieses Beins.")]
        public BeinAktion Aktion
        {
            get { return _Aktion; }
            set { _Aktion = value; }
        }
        [DataMember(Order=-1)]
        [Description("Gibt an, ob es sich um ein Vorder- oder Hinterbein handelt.")]
        public Koerperpositionen BeinAnordung
        {
            get { return _BeinAnordung; }
            set { _BeinAnordung = value; }
        }
        [DataMember(Order=-1)]
        [Description("Gibt an, ob das Bein im Wartungsmodus ist.")]
        public Boolean Maintenance
        {
            get { return _Maintenance; }
            set { _Maintenance = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Casts the target to this exact class: a target of another type throws
        /// InvalidCastException, and a null target throws NullReferenceException on the first
        /// assignment. The private fields of the target can be assigned because both objects are of
        /// the same class.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            LittleAMEEBeinState cTarget = (LittleAMEEBeinState)target;
            cTarget._Stellung = _Stellung;
            cTarget._Aktion = _Aktion;
            cTarget._BeinAnordung = _BeinAnordung;
            cTarget._Maintenance = _Maintenance;
        }

        /// <summary>
        /// Creates an instance whose fields hold their defaults and then lets CopyTo overwrite all
        /// four, so the clone equals the source field by field.
        /// </summary>
        public virtual object Clone()
        {
            LittleAMEEBeinState newLittleAMEEBeinState = new LittleAMEEBeinState();
            CopyTo(newLittleAMEEBeinState);
            return newLittleAMEEBeinState;
        }
        
        /// <summary>
        /// Layout is Stellung, Aktion and BeinAnordung as 4-byte integers, then Maintenance as one
        /// byte, 13 bytes in all. Deserialize reads in exactly this order, so reordering or
        /// inserting a field here without the same change there shifts every later value.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write((Int32)_Stellung);
            writer.Write((Int32)_Aktion);
            writer.Write((Int32)_BeinAnordung);
            writer.Write(_Maintenance);
        }
        
        /// <summary>
        /// Overwrites this instance and returns it rather than creating a new object. An integer
        /// read from the stream is cast to the enum even when it names no defined member, and a
        /// stream ending early throws EndOfStreamException, possibly after some fields are already
        /// overwritten.
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            _Stellung = (BeinStellungen)reader.ReadInt32();
            _Aktion = (BeinAktion)reader.ReadInt32();
            _BeinAnordung = (Koerperpositionen)reader.ReadInt32();
            _Maintenance = reader.ReadBoolean();
            return this;
        }
        #endregion
    }
    /// <summary>
    /// Body of the Raise operation; it carries only the direction flag, which is false on a new
    /// instance because the field is never initialized.
    /// </summary>
    [DataContract(Namespace="http://schemas.legrobotics.example/2012/05/littleameebein.html")]
    [Description("...")]
    [XmlRoot(Namespace="http://schemas.legrobotics.example/2012/05/littleameebein.html", ElementName="RaiseRequest")]
    public class RaiseRequest : IDssSerializable, ICloneable
    {
        #region Fields
        private Boolean _Foreward;
        #endregion

        #region Constructors

        public RaiseRequest()
        {
        }
        #endregion

        #region Properties
        [DataMember(Order=-1)]
        [Description("Gibt an, ob die Bewegung vor- oder rückwärts ausgeführt werden soll. Standard ist False, als rückwärts")]
        public Boolean Foreward
        {
            get { return _Foreward; }
            set { _Foreward = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Copies the single flag; a target that is not a RaiseRequest throws InvalidCastException.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            RaiseRequest cTarget = (RaiseRequest)target;
            cTarget._Foreward = _Foreward;
        }

        public virtual object Clone()
        {
            RaiseRequest newRaiseRequest = new RaiseRequest();
            CopyTo(newRaiseRequest);
            return newRaiseRequest;
        }
        
        /// <summary>
        /// Writes one byte; Deserialize reads the same single byte back.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(_Foreward);
        }
        
        /// <summary>
        /// Fills this instance in place and returns it.
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            _Foreward = reader.ReadBoolean();
            return this;
        }
        #endregion
    }
    /// <summary>
    /// Same one-flag layout as RaiseRequest, kept as its own type so the XML root element name and
    /// the Lower operation stay distinct.
    /// </summary>
    [DataContract(Namespace="http://schemas.legrobotics.example/2012/05/littleameebein.html")]
    [XmlRoot(Namespace="http://schemas.legrobotics.example/2012/05/littleameebein.html", ElementName="LowerRequest")]
    public class LowerRequest : IDssSerializable, ICloneable
    {
        #region Fields
        private Boolean _Foreward;
        #endregion

        #region Constructors

        public LowerRequest()
        {
        }
        #endregion

        #region Properties
        [DataMember(Order=-1)]
        [Description("Gibt an, ob die Bewegung vor- oder rückwärts ausgeführt werden soll. Standard ist False, als rückwärts")]
        public Boolean Foreward
        {
            get { return _Foreward; }
            set { _Foreward = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Copies the flag; the cast rejects any other body type.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            LowerRequest cTarget = (LowerRequest)target;
            cTarget._Foreward = _Foreward;
        }

        public virtual object Clone()
        {
            LowerRequest newLowerRequest = new LowerRequest();
            CopyTo(newLowerRequest);
            return newLowerRequest;
        }
        
        /// <summary>
        /// One byte on the stream, matched by ReadBoolean in Deserialize.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(_Foreward);
        }
        
        public virtual object Deserialize(BinaryReader reader)
        {
            _Foreward = reader.ReadBoolean();
            return this;
        }
        #endregion
    }
    /// <summary>
    /// Body of the Pull operation, with the same one-flag layout and defaults as the raise and
    /// lower bodies.
    /// </summary>
    [DataContract(Namespace="http://schemas.legrobotics.example/2012/05/littleameebein.html")]
    [XmlRoot(Namespace="http://schemas.legrobotics.example/2012/05/littleameebein.html", ElementName="PullRequest")]
    public class PullRequest : IDssSerializable, ICloneable
    {
        #region Fields
        private Boolean _Foreward;
        #endregion

        #region Constructors

        public PullRequest()
        {
        }
        #endregion

        #region Properties
        [DataMember(Order=-1)]
        [Description("Gibt an, ob die Bewegung vor- oder rückwärts ausgeführt werden soll. Standard ist False, als rückwärts")]
        public Boolean Foreward
        {
            get { return _Foreward; }
            set { _Foreward = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Copies the flag; a target of another type throws InvalidCastException.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            PullRequest cTarget = (PullRequest)target;
            cTarget._Foreward = _Foreward;
        }

        public virtual object Clone()
        {
            PullRequest newPullRequest = new PullRequest();
            CopyTo(newPullRequest);
            return newPullRequest;
        }
        
        /// <summary>
        /// One byte, read back by Deserialize in the same order.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(_Foreward);
        }
        
        public virtual object Deserialize(BinaryReader reader)
        {
            _Foreward = reader.ReadBoolean();
            return this;
        }
        #endregion
    }
    /// <summary>
    /// Body with no fields for the Finish operation; its XML element name alone identifies the
    /// request.
    /// </summary>
    [DataContract(Namespace="http://schemas.legrobotics.example/2012/05/littleameebein.html")]
    [XmlRoot(Namespace="http://schemas.legrobotics.example/2012/05/littleameebein.html", ElementName="FinishRequest")]
    public class FinishRequest : IDssSerializable, ICloneable
    {
        #region Constructors

        public FinishRequest()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// The cast copies nothing, but it still throws for a target that is not a FinishRequest,
        /// as the other CopyTo methods do.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            FinishRequest cTarget = (FinishRequest)target;
        }

        public virtual object Clone()
        {
            FinishRequest newFinishRequest = new FinishRequest();
            CopyTo(newFinishRequest);
            return newFinishRequest;
        }
        
        /// <summary>
        /// Writes zero bytes, so Deserialize must read none.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
        }
        
        /// <summary>
        /// Consumes nothing from the reader and returns the unchanged instance.
        /// </summary>
        public virtual object Deserialize(BinaryReader reader)
        {
            return this;
        }
        #endregion
    }
    /// <summary>
    /// Body of Maintain; IsMaintenance selects entering (true) or leaving (false) maintenance.
    /// </summary>
    [DataContract(Namespace="http://schemas.legrobotics.example/2012/05/littleameebein.html")]
    [Description("Maintain Request Body. Set IsMaintenance to True, if you request maintain; False, if you want leave maintenance.")]
    [XmlRoot(Namespace="http://schemas.legrobotics.example/2012/05/littleameebein.html", ElementName="MaintainBody")]
    public class MaintainBody : IDssSerializable, ICloneable
    {
        #region Fields
        private Boolean _IsMaintenance;
        #endregion

        #region Constructors

        public MaintainBody()
        {
        }
        #endregion

        #region Properties
        [DataMember(Order=-1)]
        [Description("True, wenn das Bein in den Wartungszustand versetzt werden soll. False, wenn er verlassen werden soll.")]
        public Boolean IsMaintenance
        {
            get { return _IsMaintenance; }
            set { _IsMaintenance = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Copies the flag; any other target type throws InvalidCastException.
        /// </summary>
        public virtual void CopyTo(IDssSerializable target)
        {
            MaintainBody cTarget = (MaintainBody)target;
            cTarget._IsMaintenance = _IsMaintenance;
        }

        public virtual object Clone()
        {
            MaintainBody newMaintainBody = new MaintainBody();
            CopyTo(newMaintainBody);
            return newMaintainBody;
        }
        
        /// <summary>
        /// One byte, read back by Deserialize.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(_IsMaintenance);
        }
        
        public virtual object Deserialize(BinaryReader reader)
        {
            _IsMaintenance = reader.ReadBoolean();
            return this;
        }
        #endregion
    }
    /// <summary>
    /// Update operation carrying a RaiseRequest; its response port yields either
    /// DefaultUpdateResponseType or Fault. XmlType with IncludeInSchema=false keeps the operation
    /// class itself out of the generated XML schema, leaving only its body described there.
    /// </summary>
    [Description("Bein heben; nur aus 'Standard' möglich")]
    [XmlType(IncludeInSchema=false)]
    public class Raise : Update<RaiseRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        #region Constructors

        /// <summary>
        /// The parameterless constructor leaves body and response port to the base class; the two
        /// overloads below pass the body, or the body and a caller-supplied port, straight to the
        /// base.
        /// </summary>
        public Raise()
        {
        }

        public Raise(
            RaiseRequest body)
            : base(body)
        {
        }

        public Raise(
            RaiseRequest body,
            PortSet<DefaultUpdateResponseType, Fault> responsePort)
            : base(body, responsePort)
        {
        }
        #endregion
    }
    /// <summary>
    /// Update operation for a LowerRequest with the same response port shape and constructor
    /// overloads as Raise.
    /// </summary>
    [Description("Bein senken; nur von 'Up' aus")]
    [XmlType(IncludeInSchema=false)]
    public class Lower : Update<LowerRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        #region Constructors

        public Lower()
        {
        }

        public Lower(
            LowerRequest body)
            : base(body)
        {
        }

        public Lower(
            LowerRequest body,
            PortSet<DefaultUpdateResponseType, Fault> responsePort)
            : base(body, responsePort)
        {
        }
        #endregion
    }
    /// <summary>
    /// Update operation for a PullRequest, built the same way as Raise and Lower.
    /// </summary>
    [Description("Bein ziehen; nur von 'Down' aus")]
    [XmlType(IncludeInSchema=false)]
    public class Pull : Update<PullRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        #region Constructors

        public Pull()
        {
        }

        public Pull(
            PullRequest body)
            : base(body)
        {
        }

        public Pull(
            PullRequest body,
            PortSet<DefaultUpdateResponseType, Fault> responsePort)
            : base(body, responsePort)
        {
        }
        #endregion
    }
    /// <summary>
    /// Update operation for the empty FinishRequest; the response is the default update response or
    /// a Fault.
    /// </summary>
    [Description("Noop; nur von 'Pulled' aus")]
    [XmlType(IncludeInSchema=false)]
    public class Finish : Update<FinishRequest, PortSet<DefaultUpdateResponseType, Fault>>
    {
        #region Constructors

        public Finish()
        {
        }

        public Finish(
            FinishRequest body)
            : base(body)
        {
        }

        public Finish(
            FinishRequest body,
            PortSet<DefaultUpdateResponseType, Fault> responsePort)
            : base(body, responsePort)
        {
        }
        #endregion
    }
    /// <summary>
    /// Uses DsspResponsePort&lt;DefaultUpdateResponseType&gt; where the other updates spell out
    /// PortSet&lt;DefaultUpdateResponseType, Fault&gt;; DsspResponsePort is the DSS port set for a
    /// response type plus Fault, so callers receive the same two outcomes.
    /// </summary>
    [Description("In Wartungszustand versetzen oder ihn verlassen.")]
    [XmlType(IncludeInSchema=false)]
    public class Maintain : Update<MaintainBody, DsspResponsePort<DefaultUpdateResponseType>>
    {
        #region Constructors

        public Maintain()
        {
        }

        public Maintain(
            MaintainBody body)
            : base(body)
        {
        }

        /// <summary>
        /// A caller supplying its own port must pass a DsspResponsePort, not a plain PortSet,
        /// because that is the type this overload declares.
        /// </summary>
        public Maintain(
            MaintainBody body,
            DsspResponsePort<DefaultUpdateResponseType> responsePort)
            : base(body, responsePort)
        {
        }
        #endregion
    }
    /// <summary>
    /// Get answers with the whole LittleAMEEBeinState.
    /// </summary>
    [Description("Zustand des Beins abfragen.")]
    [XmlType(IncludeInSchema=false)]
    public class Get : Get<GetRequestType, PortSet<LittleAMEEBeinState, Fault>>
    {
        #region Constructors

        /// <summary>
        /// The response port carries either a complete LittleAMEEBeinState or a Fault; the
        /// overloads forward body and port to the base Get operation unchanged.
        /// </summary>
        public Get()
        {
        }

        public Get(
            GetRequestType body)
            : base(body)
        {
        }

        public Get(
            GetRequestType body,
            PortSet<LittleAMEEBeinState, Fault> responsePort)
            : base(body, responsePort)
        {
        }
        #endregion
    }
    /// <summary>
    /// Subscribe confirms or rejects a subscription; notifications go to its NotificationPort.
    /// </summary>
    [Description("Änderungen des Beins abonnieren.")]
    [XmlType(IncludeInSchema=false)]
    public class Subscribe : Subscribe<SubscribeRequestType, PortSet<SubscribeResponseType, Fault>>
    {
        #region Constructors

        /// <summary>
        /// Subscribe request and response port are forwarded to the base Subscribe operation, which
        /// answers with SubscribeResponseType or Fault.
        /// </summary>
        public Subscribe()
        {
        }

        public Subscribe(
            SubscribeRequestType body)
            : base(body)
        {
        }

        /// <summary>
        /// Passing a response port lets the caller wait on the subscription outcome on a port it
        /// already owns.
        /// </summary>
        public Subscribe(
            SubscribeRequestType body,
            PortSet<SubscribeResponseType, Fault> responsePort)
            : base(body, responsePort)
        {
        }
        #endregion
    }
}
