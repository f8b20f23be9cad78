// The stand-in for the native host: loads the module, runs each job on made-up input, prints what
// comes back, and unloads.
partial class Program
{
    static void Main()
    {
        Startup();
        Services();
        Effects();
        Dialogs();
        Values();
        Shutdown();
    }
}
