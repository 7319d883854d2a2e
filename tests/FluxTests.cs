/*
 * Checks that a value dispatched under a type string reaches the Store registered with that id,
 * which keeps it and raises a change event carrying its id and the value. Unknown types and
 * duplicate ids are refused. A store returns copies of cloneable values and refuses payloads or
 * handlers for other ids.
 */
using System;
using System.Collections.Generic;
using BRIVIRIOFlux;
using Xunit;

// The program keeps its mode and pools in static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRIVIRIO.Tests
{
    /// <summary>
    /// The Dispatcher-to-Store path that every setting of the program goes through.
    /// </summary>
    public class FluxTests
    {
        [Fact]
        public void DispatchReachesRegisteredStoreAndRaisesChangeWithSenderAndValue()
        {
            var dispatcher = new Dispatcher();
            // Passing the dispatcher to the constructor registers the store under its id, so the
            // later Dispatch call finds it without any further step.
            var store = new Store("OUTPUT_IMAGE,RESOLUTION,1", 0, dispatcher);
            StoreEventArgs seen = null;
            store.Register("OUTPUT_IMAGE,RESOLUTION,1", (s, e) => seen = (StoreEventArgs)e);

            dispatcher.Dispatch("OUTPUT_IMAGE,RESOLUTION,1", 12);

            Assert.Equal(12, store.GetValue());
            Assert.Equal("OUTPUT_IMAGE,RESOLUTION,1", seen.SenderID);
            Assert.Equal(12, seen.Value);
        }

        [Fact]
        public void DispatchToUnknownTypeThrowsAndDuplicateStoreIdIsRefused()
        {
            var dispatcher = new Dispatcher();
            // The store is not kept in a variable, yet its id stays taken, as the duplicate
            // construction below shows.
            new Store("A", 0, dispatcher);
            Assert.Throws<KeyNotFoundException>(() => dispatcher.Dispatch("B", 1));
            Assert.Throws<ArgumentException>(() => new Store("A", 0, dispatcher));
        }

        [Fact]
        public void StoreHandsOutClonesOfCloneableValuesAndRefusesForeignPayloads()
        {
            // With no dispatcher the store is fed directly through InvokeDispatch; its List<int>
            // start value is replaced by an int array.
            var store = new Store("LIST", new List<int>(), null);
            var cloneable = new int[] { 1, 2 };
            store.InvokeDispatch(new APIData("LIST", cloneable));
            var copy = (int[])store.GetValue();
            // Writing into the returned array must leave the stored array at 1, 2.
            copy[0] = 9;
            Assert.Equal(1, ((int[])store.GetValue())[0]);
            Assert.Throws<ArgumentException>(() => store.InvokeDispatch(new APIData("OTHER", 1)));
            Assert.Throws<ArgumentException>(() => store.Register("OTHER", (s, e) => { }));
        }
    }
}
