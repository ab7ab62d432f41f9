/*
 * Checks the leg and walk proxies against ports that only queue: each test posts through a proxy,
 * takes the queued message off the port itself and asserts what the proxy built. Exchange plays
 * the service: it answers the operation and checks that the caller's response set returns that
 * very answer. Each post is taken before the next, so the port set's Test always finds the one
 * just posted. Further tests cover the Create messages of CreateService, null bodies, subscription
 * type filters, and the serializing, copying and cloning of states and bodies.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Services.Constructor;
using W3C.Soap;
using Xunit;
using Bein = RaldeVel.LittleAMEE.Devices.Proxy;
using Walk = RaldeVel.LittleAMEE.Proxy;

namespace Tests
{
    /// <summary>
    /// Each test builds its own ports, so no queued message carries over from one test to another.
    /// </summary>
    public class LittleAMEEProxyTests
    {
        /// <summary>
        /// The service's part: takes the posted operation from the port, checks its body, answers it,
        /// and checks that the caller receives the answer. Returns the operation taken.
        /// </summary>
        static object Exchange(PortSet operations, object response, object body, object answer)
        {
            object taken, received;
            Assert.True(operations.Test(out taken));
            dynamic operation = taken;
            // Body is cast to object so that Assert.Same binds to its object overload at run time;
            // the proxy must pass the given body instance through, not a copy.
            Assert.Same(body, (object)operation.Body);
            // The answer goes to the port of its type in the response set, so a Fault lands in the
            // failure port and the caller's Test still finds it.
            operation.ResponsePort.Post(answer);
            // Some proxy calls return a Choice rather than the port set; both forms take the next
            // queued answer.
            var choice = response as Choice;
            Assert.True(choice != null ? choice.Test(out received) : ((PortSet)response).Test(out received));
            // Same rather than Equal: the caller must get the posted instance itself.
            Assert.Same(answer, received);
            // Returning the taken operation lets callers compare it with the operation that an out
            // parameter handed back.
            return taken;
        }

        /// <summary>
        /// For calls that are not answered; the assertion fails if the proxy posted nothing.
        /// </summary>
        static object Taken(PortSet operations)
        {
            object taken;
            Assert.True(operations.Test(out taken));
            return taken;
        }

        static void AssertSameValues(object expected, object actual)
        {
            // IsType demands the exact type, so a derived type fails. After that, every public
            // property is compared with Equal.
            Assert.IsType(expected.GetType(), actual);
            foreach (var property in expected.GetType().GetProperties())
            {
                Assert.Equal(property.GetValue(expected, null), property.GetValue(actual, null));
            }
        }

        /// <summary>
        /// DsspDefaultLookup and DsspDefaultDrop, in both forms, on either proxy's operations port.
        /// </summary>
        static void AssertLookupAndDropAreServed(dynamic ops)
        {
            // ops is dynamic so that one helper serves both proxies' operations ports, whose types
            // differ.
            var lookup = new LookupRequestType();
            DsspDefaultLookup lookupOp;
            Exchange(ops, ops.DsspDefaultLookup(lookup), lookup, new LookupResponse());
            // The out overload must post the very operation it hands out, answered through the
            // same response set.
            Assert.Same(Exchange(ops, ops.DsspDefaultLookup(lookup, out lookupOp), lookup, new LookupResponse()), lookupOp);

            var drop = new DropRequestType();
            DsspDefaultDrop dropOp;
            Exchange(ops, ops.DsspDefaultDrop(drop), drop, new DefaultDropResponseType());
            Assert.Same(Exchange(ops, ops.DsspDefaultDrop(drop, out dropOp), drop, new DefaultDropResponseType()), dropOp);
        }

        [Fact]
        public void CreateServicePostsOneCreateWithContractNameAndPartners()
        {
            var constructor = new ConstructorPort();
            var partner = new PartnerType();
            Create create;

            // The returned port must be the response port of the single Create that this call
            // queued.
            var response = Bein.Contract.CreateService(constructor, "bein1", partner);
            Assert.True(constructor.Test(out create));
            Create none;
            // A second Test finds nothing, because one CreateService call posts exactly one
            // Create.
            Assert.False(constructor.Test(out none));
            Assert.Equal(Bein.Contract.Identifier, create.Body.Contract);
            Assert.Equal("bein1", create.Body.Service);
            // A partner passed singly arrives as a list with one element.
            Assert.Equal(new[] { partner }, create.Body.PartnerList);
            Assert.Same(response, create.ResponsePort);

            // The cast picks the array overload. A null array gives a null PartnerList, and
            // without a name the service is null.
            response = Walk.Contract.CreateService(constructor, (PartnerType[])null);
            Assert.True(constructor.Test(out create));
            Assert.Equal(Walk.Contract.Identifier, create.Body.Contract);
            Assert.Null(create.Body.Service);
            Assert.Null(create.Body.PartnerList);
            Assert.Same(response, create.ResponsePort);

            // Three Creates are queued before any is taken; the port is a FIFO queue, so they come
            // back in call order.
            Bein.Contract.CreateService(constructor, "bein2", (PartnerType[])null);
            Walk.Contract.CreateService(constructor, "walk", new PartnerType[0]);
            Bein.Contract.CreateService(constructor);
            Assert.True(constructor.Test(out create));
            // The first of the three: a null partner array stays a null list.
            Assert.Null(create.Body.PartnerList);
            Assert.True(constructor.Test(out create));
            Assert.Equal("walk", create.Body.Service);
            // The walk call, whose empty array gives an empty list, not null.
            Assert.Empty(create.Body.PartnerList);
            Assert.True(constructor.Test(out create));
            // The overload taking only the port fills in the leg contract and leaves the service
            // name null.
            Assert.Equal(Bein.Contract.Identifier, create.Body.Contract);
            Assert.Null(create.Body.Service);
        }

        [Fact]
        public void LegOperationsReachTheServiceAndItsAnswerReachesTheCaller()
        {
            var combined = new Bein.CombinedOperationsPort();
            var ops = combined.LittleAMEEBeinOperations;
            // Single fails unless exactly one registered port carries the leg contract, and that
            // port must be the same instance the property returns.
            Assert.Same(ops, combined.OperationsPorts.Single(m => m.Contract == Bein.Contract.Identifier).Port);
            // One update response instance is reused, since Exchange only checks that each answer
            // reaches the caller as the same object.
            var updated = new DefaultUpdateResponseType();

            var raise = new Bein.RaiseRequest { Foreward = true };
            Bein.Raise raiseOp;
            Exchange(ops, ops.Raise(raise), raise, updated);
            // Answering with a Fault checks the failure path: the Fault goes to the Fault port,
            // and the caller's Test returns it.
            Assert.Same(Exchange(ops, ops.Raise(raise, out raiseOp), raise, new Fault()), raiseOp);

            var lower = new Bein.LowerRequest { Foreward = true };
            Bein.Lower lowerOp;
            Exchange(ops, ops.Lower(lower), lower, updated);
            Assert.Same(Exchange(ops, ops.Lower(lower, out lowerOp), lower, updated), lowerOp);

            var pull = new Bein.PullRequest { Foreward = true };
            Bein.Pull pullOp;
            Exchange(ops, ops.Pull(pull), pull, updated);
            Assert.Same(Exchange(ops, ops.Pull(pull, out pullOp), pull, updated), pullOp);

            var finish = new Bein.FinishRequest();
            Bein.Finish finishOp;
            Exchange(ops, ops.Finish(finish), finish, updated);
            Assert.Same(Exchange(ops, ops.Finish(finish, out finishOp), finish, updated), finishOp);

            var maintain = new Bein.MaintainBody { IsMaintenance = true };
            Bein.Maintain maintainOp;
            Exchange(ops, ops.Maintain(maintain), maintain, updated);
            Assert.Same(Exchange(ops, ops.Maintain(maintain, out maintainOp), maintain, updated), maintainOp);

            var get = new GetRequestType();
            var state = new Bein.LittleAMEEBeinState { Stellung = Bein.BeinStellungen.Up };
            Bein.Get getOp;
            // Get is answered with a state object, which must reach the caller unchanged.
            Exchange(ops, ops.Get(get), get, state);
            Assert.Same(Exchange(ops, ops.Get(get, out getOp), get, state), getOp);

            var subscribe = new SubscribeRequestType();
            var notifications = new Port<Bein.LittleAMEEBeinState>();
            Bein.Subscribe subscribeOp;
            // The trailing type selects the overload that builds a type filter. Here only the
            // notification port carried on the taken operation is checked.
            var taken = (Bein.Subscribe)Exchange(ops, ops.Subscribe(subscribe, notifications, typeof(Bein.Raise)), subscribe, new SubscribeResponseType());
            Assert.Same(notifications, taken.NotificationPort);
            Assert.Same(Exchange(ops, ops.Subscribe(subscribe, notifications, out subscribeOp), subscribe, new SubscribeResponseType()), subscribeOp);
            Assert.Same(notifications, subscribeOp.NotificationPort);
            AssertLookupAndDropAreServed(ops);

            object none;
            // The port is empty at the end, so each proxy call posted exactly one operation and
            // every one was taken.
            Assert.False(ops.Test(out none));
        }

        [Fact]
        public void WalkOperationsReachTheServiceAndItsAnswerReachesTheCaller()
        {
            var combined = new Walk.CombinedOperationsPort();
            var ops = combined.LittleAMEEWalkOperations;
            // As for the leg, exactly one registered port carries the walk contract, and it is
            // this one.
            Assert.Same(ops, combined.OperationsPorts.Single(m => m.Contract == Walk.Contract.Identifier).Port);

            var go = new Walk.GoRequestType();
            Walk.Go goOp;
            Exchange(ops, ops.Go(go), go, new DefaultSubmitResponseType());
            // Go is a submit; a Fault answer to it must reach the caller too.
            Assert.Same(Exchange(ops, ops.Go(go, out goOp), go, new Fault()), goOp);

            var gait = new Walk.SwitchGaitRequestType();
            Walk.SwitchGait gaitOp;
            Exchange(ops, ops.SwitchGait(gait), gait, new DefaultUpdateResponseType());
            Assert.Same(Exchange(ops, ops.SwitchGait(gait, out gaitOp), gait, new DefaultUpdateResponseType()), gaitOp);

            var maintain = new Walk.MaintainLegsBody { IsMaintain = true };
            Walk.MaintainLegs maintainOp;
            Exchange(ops, ops.MaintainLegs(maintain), maintain, new DefaultSubmitResponseType());
            Assert.Same(Exchange(ops, ops.MaintainLegs(maintain, out maintainOp), maintain, new DefaultSubmitResponseType()), maintainOp);

            var get = new GetRequestType();
            var state = new Walk.LittleAMEEWalkState { Gait = Walk.LittleAMEEGait.Fast };
            Walk.Get getOp;
            Exchange(ops, ops.Get(get), get, state);
            Assert.Same(Exchange(ops, ops.Get(get, out getOp), get, state), getOp);

            var subscribe = new SubscribeRequestType();
            var notifications = new Port<Walk.LittleAMEEWalkState>();
            Walk.Subscribe subscribeOp;
            // Subscribe without any types still carries the notification port on the operation.
            var taken = (Walk.Subscribe)Exchange(ops, ops.Subscribe(subscribe, notifications), subscribe, new SubscribeResponseType());
            Assert.Same(notifications, taken.NotificationPort);
            Assert.Same(Exchange(ops, ops.Subscribe(subscribe, notifications, out subscribeOp), subscribe, new SubscribeResponseType()), subscribeOp);
            Assert.Same(notifications, subscribeOp.NotificationPort);
            AssertLookupAndDropAreServed(ops);
        }

        [Fact]
        public void StateAndBodiesReadBackAndCopyWithTheSameValues()
        {
            // One instance of each state and body type of both proxies, several with values that
            // are not the default, so that a dropped field shows up.
            var items = new IDssSerializable[]
            {
                new Bein.LittleAMEEBeinState { Stellung = Bein.BeinStellungen.Pulled, Aktion = Bein.BeinAktion.Lowering, BeinAnordung = Bein.Koerperpositionen.Hinten, Maintenance = true },
                new Bein.RaiseRequest { Foreward = true },
                new Bein.LowerRequest { Foreward = true },
                new Bein.PullRequest { Foreward = true },
                new Bein.FinishRequest(),
                new Bein.MaintainBody { IsMaintenance = true },
                new Walk.LittleAMEEWalkState { Gait = Walk.LittleAMEEGait.Fast },
                new Walk.GoRequestType(),
                new Walk.SwitchGaitRequestType(),
                new Walk.MaintainLegsBody { IsMaintain = true },
            };
            foreach (var item in items)
            {
                var stream = new MemoryStream();
                item.Serialize(new BinaryWriter(stream));
                stream.Position = 0;
                // Each type needs a public parameterless constructor for Activator.
                var read = (IDssSerializable)Activator.CreateInstance(item.GetType());
                // Deserialize must fill the instance it is called on and return that instance, not
                // a new object.
                Assert.Same(read, read.Deserialize(new BinaryReader(stream)));
                // Reading must consume exactly the bytes that were written, no more and no fewer.
                Assert.Equal(stream.Length, stream.Position);
                AssertSameValues(item, read);

                var copy = (IDssSerializable)Activator.CreateInstance(item.GetType());
                // CopyTo writes into an existing instance, whose values must then match the
                // source's.
                item.CopyTo(copy);
                AssertSameValues(item, copy);
                // Every item must implement ICloneable, or this cast throws. The clone must be a
                // new object with equal values.
                var clone = ((ICloneable)item).Clone();
                Assert.NotSame(item, clone);
                AssertSameValues(item, clone);
            }
        }

        [Fact]
        public void ANullBodyIsPostedAsADefaultBody()
        {
            var bein = new Bein.CombinedOperationsPort().LittleAMEEBeinOperations;
            // A null body is replaced by a default one, so Foreward reads false.
            bein.Raise((Bein.RaiseRequest)null);
            Assert.False(((Bein.Raise)Taken(bein)).Body.Foreward);
            Bein.Get getOp;
            bein.Get(null, out getOp);
            Assert.NotNull(((Bein.Get)Taken(bein)).Body);
            // The discard drops the out operation, and Taken fetches it from the port instead; the
            // trailing null passes no types.
            bein.Subscribe(null, new Port<object>(), out Bein.Subscribe _, null);
            Assert.NotNull(((Bein.Subscribe)Taken(bein)).Body);

            var walk = new Walk.CombinedOperationsPort().LittleAMEEWalkOperations;
            walk.MaintainLegs((Walk.MaintainLegsBody)null);
            Assert.False(((Walk.MaintainLegs)Taken(walk)).Body.IsMaintain);
            // The cast picks the drop overload that takes a body.
            walk.DsspDefaultDrop((DropRequestType)null);
            Assert.NotNull(((DsspDefaultDrop)Taken(walk)).Body);
        }

        [Fact]
        public void SubscribeFillsTheTypeFilterFromTheGivenTypes()
        {
            var bein = new Bein.CombinedOperationsPort().LittleAMEEBeinOperations;
            var walk = new Walk.CombinedOperationsPort().LittleAMEEWalkOperations;
            var notifications = new Port<object>();

            var kept = new SubscribeRequestType { TypeFilter = new[] { "kept" } };
            // A null type array leaves the caller's TypeFilter as it was given.
            bein.Subscribe(kept, notifications, null);
            Assert.Equal(new[] { "kept" }, ((Bein.Subscribe)Taken(bein)).Body.TypeFilter);
            walk.Subscribe(kept, notifications, null);
            Assert.Equal(new[] { "kept" }, ((Walk.Subscribe)Taken(walk)).Body.TypeFilter);

            // With no types, the filter is replaced by an empty one, even when the body already
            // held one.
            bein.Subscribe(new SubscribeRequestType { TypeFilter = new[] { "old" } }, notifications);
            Assert.Empty(((Bein.Subscribe)Taken(bein)).Body.TypeFilter);
            // The overload without a body also gets an empty filter.
            walk.Subscribe(notifications);
            Assert.Empty(((Walk.Subscribe)Taken(walk)).Body.TypeFilter);

            var expected = new[]
            {
                Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription(typeof(Bein.Raise)),
                Microsoft.Dss.ServiceModel.DsspServiceBase.DsspServiceBase.GetTypeFilterDescription(typeof(Bein.Lower)),
            };
            Bein.Subscribe beinOp;
            // Given types become their GetTypeFilterDescription strings, in argument order; the
            // out operation is checked directly instead of being taken.
            bein.Subscribe(notifications, out beinOp, typeof(Bein.Raise), typeof(Bein.Lower));
            Assert.Equal(expected, beinOp.Body.TypeFilter);
            // The walk proxy also accepts leg operation types, since the filter holds only
            // strings.
            walk.Subscribe(notifications, typeof(Bein.Raise), typeof(Bein.Lower));
            Assert.Equal(expected, ((Walk.Subscribe)Taken(walk)).Body.TypeFilter);
        }

        [Fact]
        public void TheLegStateIsThirteenBytesOnTheWire()
        {
            var stream = new MemoryStream();
            // The assertion pins the serialized length, so adding, removing or resizing a field of
            // the leg state makes it fail.
            new Bein.LittleAMEEBeinState { Maintenance = true }.Serialize(new BinaryWriter(stream));
            Assert.Equal(13, stream.Length);
        }

        [Fact]
        public void CopyToAnotherTypeThrows()
        {
            // CopyTo accepts only a target of its own type; any other throws InvalidCastException.
            // This is checked for a state and for a body of each proxy.
            Assert.Throws<InvalidCastException>(() => new Bein.LittleAMEEBeinState().CopyTo(new Bein.RaiseRequest()));
            Assert.Throws<InvalidCastException>(() => new Bein.FinishRequest().CopyTo(new Bein.MaintainBody()));
            Assert.Throws<InvalidCastException>(() => new Walk.LittleAMEEWalkState().CopyTo(new Walk.GoRequestType()));
            Assert.Throws<InvalidCastException>(() => new Walk.SwitchGaitRequestType().CopyTo(new Walk.MaintainLegsBody()));
        }
    }
}
