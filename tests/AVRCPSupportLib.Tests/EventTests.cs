/*
 * xUnit tests attach handlers through the event provider, press buttons on the remote with
 * AVRCPStubPress, and check which handlers ran and what the press returned. They cover one handler
 * per event, removing a handler, Dispose followed by a new add, and adding or removing the same
 * handler twice.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using AVRCPSupportLib;
using Xunit;

namespace AVRCPSupportLib.Tests
{
    public class EventTests
    {
        // The event provider as the .NET Framework runtime creates it for the events of a COM object.
        static _IAVRCPEvents_Event Events(object avrcp)
        {
            // ComEventInterfaceAttribute on _IAVRCPEvents_Event names the provider type. Nonpublic
            // binding is needed because the provider is internal, and the COM object is the
            // constructor's one argument.
            ComEventInterfaceAttribute events = (ComEventInterfaceAttribute)typeof(_IAVRCPEvents_Event)
                .GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
            return (_IAVRCPEvents_Event)Activator.CreateInstance(events.EventProvider,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { avrcp }, null);
        }

        [Fact]
        public void RemoteButtonsRaiseTheirEvents()
        {
            AVRCP avrcp = new AVRCP();
            avrcp.PlayerConnect();
            _IAVRCPEvents_Event events = Events(avrcp);
            List<string> ran = new List<string>();
            // Kept in a variable so that the same delegate instance can be removed later.
            _IAVRCPEvents_PlayEventHandler play = () => ran.Add("play");
            events.Play += play;
            events.Pause += () => ran.Add("pause");
            events.Stop += () => ran.Add("stop");
            events.Next += () => ran.Add("next");
            events.Previous += () => ran.Add("previous");
            events.FastForward += () => ran.Add("fastforward");
            events.FastReverse += () => ran.Add("fastreverse");
            foreach (string button in new[] { "play", "pause", "stop", "next", "previous", "fastforward", "fastreverse" }) {
                ran.Clear();
                // With seven handlers attached, one per event, each press returns 7. Clearing the
                // list before each press proves that only the pressed button's handler ran.
                Assert.Equal(7, Remote.AVRCPStubPress(button));
                Assert.Equal(new[] { button }, ran);
            }

            ran.Clear();
            events.Play -= play;
            Remote.AVRCPStubPress("play");
            // After Play is removed, pressing play runs nothing, while the other six handlers stay
            // attached.
            Assert.Empty(ran);

            ((IDisposable)events).Dispose();
            // Dispose unadvises every sink and releases the connection point, so the press returns
            // 0; the add that follows must set up the connection again.
            Assert.Equal(0, Remote.AVRCPStubPress("next"));
            events.Next += () => ran.Add("next again");
            Remote.AVRCPStubPress("next");
            Assert.Equal(new[] { "next again" }, ran);
            ((IDisposable)events).Dispose();
            avrcp.PlayerDisconnect();
        }

        [Fact]
        public void HandlersAreAdvisedOncePerAddAndRemovedOncePerRemove()
        {
            AVRCP avrcp = new AVRCP();
            avrcp.PlayerConnect();
            _IAVRCPEvents_Event events = Events(avrcp);
            int runs = 0;
            _IAVRCPEvents_NextEventHandler next = () => runs++;
            _IAVRCPEvents_NextEventHandler neverAdded = () => runs += 100;
            events.Next += next;
            // The same delegate added twice is advised twice, so one press runs it twice.
            events.Next += next;
            Remote.AVRCPStubPress("next");
            Assert.Equal(2, runs);

            // Removing a delegate that was never added changes nothing, and removing next takes
            // away only one of its two entries.
            events.Next -= neverAdded;
            events.Next -= next;
            runs = 0;
            Remote.AVRCPStubPress("next");
            Assert.Equal(1, runs);

            events.Next -= next;
            runs = 0;
            // With the last entry gone the press returns 0, and adding the handler again works
            // afterwards.
            Assert.Equal(0, Remote.AVRCPStubPress("next"));
            events.Next += next;
            Remote.AVRCPStubPress("next");
            Assert.Equal(1, runs);
            ((IDisposable)events).Dispose();
            avrcp.PlayerDisconnect();
        }
    }
}
