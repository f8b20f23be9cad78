/*
 * Loads the module through a handle slot, registers two exit functions and initialises
 * dependencies. Shutdown raises the unload event, then frees the slot and prints the order in
 * which the exit functions ran.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SnagitCommonDotNet.Utilities;

partial class Program
{
    /// <summary>
    /// Set in Startup and freed in Shutdown, so the slot must outlive everything that runs between
    /// them.
    /// </summary>
    static unsafe LanguageSupport* startupSlot;
    static readonly List<string> exitOrder = new List<string>();

    static void FirstExit() => exitOrder.Add("first");
    static void SecondExit() => exitOrder.Add("second");

    // Load the module the way the host does, register two exit functions, set up dependencies.
    static unsafe void Startup()
    {
        // Four bytes hold one handle word. FreeHandleSlot must run before FreeHGlobal releases
        // that memory.
        startupSlot = Module1.AllocateHandleSlot((LanguageSupport*)Marshal.AllocHGlobal(4));
        Module1.LoadNativeModule(startupSlot);
        Console.WriteLine($"LoadNativeModule: load count {Module1.LoadedDomainCount}");
        Console.WriteLine($"_atexit_m(first) = {Module1._atexit_m(&FirstExit)}, _atexit_m(second) = {Module1._atexit_m(&SecondExit)}");
        Console.WriteLine($"exit lists: module {Module1.__exit_list_size_m} entries, appdomain {Module1.__exit_list_size_app_domain} entries");
        Module1.InitializeDependencies();
        Module1.CollectGarbage();
        Console.WriteLine($"InitializeDependencies, CollectGarbage: DependencyInjection.Initialize ran {DependencyInjection.InitializeCount} time(s)");
    }

    static unsafe void Shutdown()
    {
        Module1.OnUnloadEvent(null, EventArgs.Empty);
        Module1.FreeHandleSlot(startupSlot);
        Marshal.FreeHGlobal((IntPtr)startupSlot);
        Console.WriteLine($"OnUnloadEvent: exit functions ran {string.Join(", ", exitOrder)}; load count {Module1.LoadedDomainCount}");
    }
}
