/*
 * Exercises Module1's load and unload path. NewSlot and FreeSlot pair a Module1 handle slot with
 * its unmanaged memory, Load clears the unload-running state before allocating a slot and loading,
 * and Unload raises the unload event and then frees the slot. The tests register exit callbacks
 * and check their order and the list's growth, force a load failure by holding the stored lock on
 * another thread, check checked addition, and check dependency setup. The static fields ran and
 * counted record callback calls, and each test resets the one it reads.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using CrtImplementationDetails;
using SnagitCommonDotNet.Utilities;
using Xunit;

namespace CommonInterop.Tests
{
    /// <summary>
    /// Module load and unload, the exit lists, dependency setup. The tests share
    /// Module1's static state, so they all stay in this one class (one xunit collection, run one
    /// after another), and each leaves the module unloaded.
    /// </summary>
    public unsafe class StartupTests
    {
        /// <summary>
        /// Records callback names in call order, so a test can check that exit functions run newest
        /// first.
        /// </summary>
        static readonly List<string> ran = new List<string>();
        static int counted;

        static void First() => ran.Add("first");
        static void Second() => ran.Add("second");
        static void Count() => counted++;

        static LanguageSupport* NewSlot()
        {
            // Four bytes of unmanaged memory back the slot, and FreeSlot releases them with
            // FreeHGlobal after Module1 frees the slot.
            var slot = (LanguageSupport*)Marshal.AllocHGlobal(4);
            return Module1.AllocateHandleSlot(slot);
        }

        static void FreeSlot(LanguageSupport* slot)
        {
            Module1.FreeHandleSlot(slot);
            Marshal.FreeHGlobal((IntPtr)slot);
        }

        static LanguageSupport* Load()
        {
            // Clears the unload-running state, so a load that follows an earlier test's unload
            // starts with it cleared.
            Module1.ResetUnloadEventRunning();
            LanguageSupport* slot = NewSlot();
            Module1.LoadNativeModule(slot);
            return slot;
        }

        static void Unload(LanguageSupport* slot)
        {
            // Unload goes through the event handler with a null sender and empty arguments.
            Module1.OnUnloadEvent(null, EventArgs.Empty);
            FreeSlot(slot);
        }

        [Fact]
        public void ExitFunctionsRunNewestFirstOnceAtUnload()
        {
            ran.Clear();
            LanguageSupport* slot = Load();
            Assert.Equal(1, Module1.LoadedDomainCount);
            // After a fresh load, both exit lists are expected to have room for 32 entries.
            Assert.Equal(32u, Module1.__exit_list_size_m);
            Assert.Equal(32u, Module1.__exit_list_size_app_domain);
            Assert.Equal(0, Module1._atexit_m(&First));
            Assert.Equal(0, Module1._atexit_m(&Second));
            Unload(slot);
            // The second unload event and the cleanup call repeat the unload work, so ran holding
            // exactly two names shows that the callbacks run only once.
            Module1.OnUnloadEvent(null, EventArgs.Empty);
            Module1.RunNativeExitCleanup(null);
            Assert.Equal(new[] { "second", "first" }, ran);
            Assert.Equal(0, Module1.LoadedDomainCount);
            Assert.Equal(0u, Module1.__exit_list_size_m);
            Assert.Equal(0, Module1.LockDepth);
            Assert.True(Module1.LockObjectHandle == null);
        }

        [Fact]
        public void ExitListGrowsPast32Entries()
        {
            counted = 0;
            LanguageSupport* slot = Load();
            // Forty registrations go past the first 32 entries, so the list must grow, here to 64.
            for (int i = 0; i < 40; i++)
            {
                Assert.Equal(0, Module1._atexit_m(&Count));
            }
            Assert.Equal(64u, Module1.__exit_list_size_m);
            Unload(slot);
            // All 40 entries run at unload, not just the first 32.
            Assert.Equal(40, counted);
            Assert.Equal(0, Module1.LoadedDomainCount);
        }

        [Fact]
        public void FailingLoadStepReportsItsOwnMessage()
        {
            // Another thread holds the at-exit lock, and the loading thread is interrupted while
            // its process step waits for it.
            Module1.EnsureStoredValue();
            // The test thread takes the stored lock first, so the loader's process step has to
            // wait for it.
            Module1.EnterStoredLock();
            IntPtr slot = (IntPtr)NewSlot();
            Exception caught = null;
            var loader = new Thread(() =>
            {
                try
                {
                    Module1.LoadNativeModule((LanguageSupport*)slot);
                }
                catch (Exception e)
                {
                    caught = e;
                }
            });
            loader.Start();
            // blocked turns true once the loader is seen waiting within 10 seconds, and Interrupt
            // then raises ThreadInterruptedException in that wait, which the load must wrap.
            bool blocked = SpinWait.SpinUntil(() => (loader.ThreadState & ThreadState.WaitSleepJoin) != 0, 10000);
            loader.Interrupt();
            // Waits up to 10 seconds for the loader to record its exception before the lock is
            // released.
            SpinWait.SpinUntil(() => caught != null, 10000);
            // The loader thread ends only once the lock is free again (Mono, in xunit's appdomain).
            Module1.ExitStoredLock();
            loader.Join();

            Assert.True(blocked, "the load waits for the at-exit lock");
            Assert.IsType<ModuleLoadException>(caught);
            Assert.Equal("The C++ module failed to load during process initialization.\n", caught.Message);
            Assert.IsType<ThreadInterruptedException>(caught.InnerException);
            Assert.Equal(0, Module1.LoadedDomainCount);

            // Runs exit cleanup, releases the lock depth and frees the slot, so LockDepth ends at
            // zero.
            Module1.RunNativeExitCleanup(null);
            Module1.ReleaseLockDepth();
            FreeSlot((LanguageSupport*)slot);
            Assert.Equal(0, Module1.LockDepth);
        }

        [Fact]
        public void TryAddLeavesResultAloneOnOverflow()
        {
            uint unsignedResult = 7u;
            // 4294967290 + 10 passes uint.MaxValue (4294967295), so the error code comes back and
            // 7 stays, while 5 + 7 fits and writes 12.
            Assert.Equal(-2147024362, Module1.TryAddUInt32(&unsignedResult, 4294967290u, 10u));
            Assert.Equal(7u, unsignedResult);
            Assert.Equal(0, Module1.TryAddUInt32(&unsignedResult, 5u, 7u));
            Assert.Equal(12u, unsignedResult);

            int signedResult = 7;
            // 2147483600 + 100 = 2147483700 exceeds int.MaxValue (2147483647), so 7 stays, and -5
            // + 7 gives 2.
            Assert.Equal(-2147024362, Module1.TryAddInt32(&signedResult, 2147483600, 100));
            Assert.Equal(7, signedResult);
            Assert.Equal(0, Module1.TryAddInt32(&signedResult, -5, 7));
            Assert.Equal(2, signedResult);
        }

        [Fact]
        public void DependenciesInitializeAndGarbageIsCollected()
        {
            // Reads the counts before the calls, so the test checks for one more initialization
            // and at least one more full collection.
            int initialized = DependencyInjection.InitializeCount;
            int collections = GC.CollectionCount(GC.MaxGeneration);
            Module1.InitializeDependencies();
            Module1.CollectGarbage();
            Assert.Equal(initialized + 1, DependencyInjection.InitializeCount);
            Assert.True(GC.CollectionCount(GC.MaxGeneration) > collections);
        }
    }
}
