/*
 * Plays the DSS node's part for the leg and walk proxies by hand, because these ports only queue
 * messages and nothing answers them. Each proxy call posts one message. Create and Call take that
 * message off its port at once, print it and post a reply into its response port. Received then
 * takes the reply back, as the caller would, so every step has to directly follow its post. The
 * end serializes a leg state to bytes and reads it back into a fresh instance.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.Constructor;
using Bein = RaldeVel.LittleAMEE.Devices.Proxy;
using Walk = RaldeVel.LittleAMEE.Proxy;

namespace LittleAMEEExample
{
    /// <summary>
    /// Does the DSS node's part for the two proxies: creates the leg and the walk service, takes
    /// each operation from its port, answers it and prints what the caller receives.
    /// </summary>
    class Program
    {
        static void Main()
        {
            // Each CreateService call posts one Create here, and Create takes it before the next
            // call, so the port never holds more than one.
            var constructor = new ConstructorPort();
            Console.WriteLine("Bein-Dienst erzeugen");
            Create(constructor, Bein.Contract.CreateService(constructor, "bein/vorne-links", null));
            Console.WriteLine("Lauf-Dienst erzeugen");
            Create(constructor, Walk.Contract.CreateService(constructor, new PartnerType()));

            var bein = new Bein.CombinedOperationsPort().LittleAMEEBeinOperations;
            // Each operation is taken and answered before the next is posted, so Call's Test on
            // the port set finds only this one. The answer must be of a type that the response
            // port set holds, or Post throws.
            Call(bein, bein.Raise(new Bein.RaiseRequest { Foreward = true }), new DefaultUpdateResponseType());
            Call(bein, bein.Lower(new Bein.LowerRequest { Foreward = true }), new DefaultUpdateResponseType());
            Call(bein, bein.Pull(new Bein.PullRequest { Foreward = true }), new DefaultUpdateResponseType());
            Call(bein, bein.Finish(), new DefaultUpdateResponseType());
            Call(bein, bein.Maintain(new Bein.MaintainBody { IsMaintenance = true }), new DefaultUpdateResponseType());
            // Get is answered with a state instead of an update response, and Received prints that
            // state's properties.
            Call(bein, bein.Get(), new Bein.LittleAMEEBeinState { Stellung = Bein.BeinStellungen.Standard, BeinAnordung = Bein.Koerperpositionen.Vorne, Maintenance = true });

            var walk = new Walk.CombinedOperationsPort().LittleAMEEWalkOperations;
            Call(walk, walk.Go(), new DefaultSubmitResponseType());
            Call(walk, walk.SwitchGait(), new DefaultUpdateResponseType());
            Call(walk, walk.MaintainLegs(new Walk.MaintainLegsBody { IsMaintain = true }), new DefaultSubmitResponseType());
            Call(walk, walk.Get(), new Walk.LittleAMEEWalkState { Gait = Walk.LittleAMEEGait.Fast });

            var state = new Bein.LittleAMEEBeinState { Stellung = Bein.BeinStellungen.Pulled, Aktion = Bein.BeinAktion.Pulling, BeinAnordung = Bein.Koerperpositionen.Hinten };
            var stream = new MemoryStream();
            state.Serialize(new BinaryWriter(stream));
            // BitConverter.ToString prints the bytes as hex pairs joined by dashes.
            Console.WriteLine("Zustand als Bytes: {0}", BitConverter.ToString(stream.ToArray()));
            // After writing, the position sits at the end; without this rewind Deserialize would
            // find no bytes to read.
            stream.Position = 0;
            Console.WriteLine("Zurückgelesen: {0}", Describe(new Bein.LittleAMEEBeinState().Deserialize(new BinaryReader(stream))));
        }

        static void Create(ConstructorPort constructor, DsspResponsePort<CreateResponse> response)
        {
            Create create;
            // Test's result is not checked, so the Create from the preceding CreateService call
            // must already be queued.
            constructor.Test(out create);
            // A null service name or partner list is printed as a placeholder, and a list is shown
            // only by its count.
            Console.WriteLine("  Konstruktor erhält Create: Contract={0}, Service={1}, Partner={2}", create.Body.Contract, create.Body.Service ?? "(keiner)",
                create.Body.PartnerList == null ? "(keine)" : create.Body.PartnerList.Count.ToString());
            create.ResponsePort.Post(new CreateResponse());
            Received(response);
        }

        static void Call(PortSet operations, PortSet response, object answer)
        {
            object taken;
            operations.Test(out taken);
            // dynamic lets one method read Body and ResponsePort of any operation type, since
            // their common base is generic; the access binds at run time.
            dynamic operation = taken;
            Console.WriteLine("Dienst erhält {0}: {1}", taken.GetType().Name, Describe(operation.Body));
            // Posting into the response port set routes the answer to the port of its own type.
            operation.ResponsePort.Post(answer);
            Received(response);
        }

        static void Received(PortSet response)
        {
            object received;
            // Test takes the answer from whichever port of the set holds it. It must have been
            // posted just before, or received stays null.
            response.Test(out received);
            Console.WriteLine("  Aufrufer erhält {0}", Describe(received));
        }

        static string Describe(object item)
        {
            // Reflection lists every public property as Name=value. For example, a CreateResponse,
            // which has no properties, prints as "CreateResponse {}".
            var values = item.GetType().GetProperties().Select(p => p.Name + "=" + p.GetValue(item, null));
            return item.GetType().Name + " {" + string.Join(", ", values) + "}";
        }
    }
}
