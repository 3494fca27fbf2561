using System;
using System.Reflection;
using System.Runtime.InteropServices;
using AVRCPSupportLib;

namespace AVRCPExample
{
    /// <summary>
    /// A player's part: it starts the AVRCP component, sends the track given on its command line to
    /// the remote, prints the remote's buttons as they arrive, and presses the stand-in remote's
    /// buttons named on standard input, one a line.
    /// </summary>
    static class Program
    {
        // The stand-in remote of stubs/: presses a button, or answers -1 for a name it doesn't know.
        [DllImport("ole32")]
        static extern int AVRCPStubPress(string name);

        static int Main(string[] args)
        {
            if (args.Length != 8) {
                Console.Error.WriteLine("usage: AVRCPExample.exe PATH ARTIST TITLE ALBUM GENRE COMMENT TRACK DURATION < buttons");
                return 2;
            }
            AVRCP avrcp = new AVRCP();
            ((IAVRCP)avrcp).Initialize();
            Console.WriteLine("registration entries: " + avrcp.VerifyRegEntries(true));
            Console.WriteLine("connected: " + avrcp.PlayerConnect());
            Console.WriteLine("AVRCP version: 0x" + avrcp.AVRCPVersion().ToString("X4"));
            Console.WriteLine("registered for notification: " + avrcp.RegisterForNotification());

            SongData song = new SongData {
                szPath = args[0], szArtist = args[1], szTitle = args[2], szAlbum = args[3],
                szGenre = args[4], szComment = args[5], Track = int.Parse(args[6]), Duration = int.Parse(args[7]) };
            Console.WriteLine("track sent: " + avrcp.SetTrackData(ref song));

            // Mono doesn't bind the events of AVRCPClass, so the provider is created as the .NET
            // Framework runtime creates it.
            ComEventInterfaceAttribute provider = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(
                typeof(_IAVRCPEvents_Event), typeof(ComEventInterfaceAttribute));
            _IAVRCPEvents_Event events = (_IAVRCPEvents_Event)Activator.CreateInstance(provider.EventProvider,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { avrcp }, null);
            events.Play += () => Console.WriteLine("button: play");
            events.Pause += () => Console.WriteLine("button: pause");
            events.Stop += () => Console.WriteLine("button: stop");
            events.Next += () => Console.WriteLine("button: next");
            events.Previous += () => Console.WriteLine("button: previous");
            events.FastForward += () => Console.WriteLine("button: fastforward");
            events.FastReverse += () => Console.WriteLine("button: fastreverse");

            string name;
            while ((name = Console.ReadLine()) != null) {
                if (AVRCPStubPress(name) < 0) {
                    Console.WriteLine("unknown button, skipped: " + name);
                }
            }
            ((IDisposable)events).Dispose();
            avrcp.PlayerDisconnect();
            ((IAVRCP)avrcp).Terminate();
            return 0;
        }
    }
}
