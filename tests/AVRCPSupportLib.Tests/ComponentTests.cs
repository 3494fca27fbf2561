/*
 * xUnit tests drive one AVRCP object per test through connect, version, notification registration,
 * registry checks, track sending and Terminate. They read what the remote displayed through the
 * exported AVRCPStubShown.
 */
using System.Runtime.InteropServices;
using AVRCPSupportLib;
using Xunit;

// The stand-in component keeps the remote and the registration entries process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AVRCPSupportLib.Tests
{
    // The stand-in remote of stubs/, served by the same library as the component.
    static class Remote
    {
        [DllImport("ole32")]
        public static extern int AVRCPStubPress(string name);

        /// <summary>
        /// Returns the last track the remote showed, with its fields joined by " | " in SongData
        /// order, as the assertion in SendsTheTrackToTheRemote expects.
        /// </summary>
        [DllImport("ole32")]
        public static extern string AVRCPStubShown();
    }

    public class ComponentTests
    {
        [Fact]
        public void ControlsTheComponent()
        {
            AVRCP avrcp = new AVRCP();
            Assert.True(avrcp.PlayerConnect());
            Assert.Equal(0x0104, avrcp.AVRCPVersion());
            Assert.True(avrcp.RegisterForNotification());
            avrcp.PlayerDisconnect();
            // Once disconnected, registering for notification fails again.
            Assert.False(avrcp.RegisterForNotification());
        }

        [Fact]
        public void RepairsTheRegistrationEntries()
        {
            AVRCP avrcp = new AVRCP();
            Assert.True(avrcp.VerifyRegEntries(true));
            Assert.True(avrcp.VerifyRegEntries(false));
        }

        [Fact]
        public void SendsTheTrackToTheRemote()
        {
            AVRCP avrcp = new AVRCP();
            SongData song = new SongData {
                szPath = "/música/Björk/Jóga.flac", szArtist = "Björk", szTitle = "Jóga",
                szAlbum = "Homogenic – 1997", szGenre = "Électronique", szComment = "日本語 🎵",
                Track = 3, Duration = 305 };
            // Sending before PlayerConnect fails; the same song succeeds once connected.
            Assert.False(avrcp.SetTrackData(ref song));
            Assert.True(avrcp.PlayerConnect());
            Assert.True(avrcp.SetTrackData(ref song));
            // Accents, an en dash, CJK text and an emoji check that every string survives
            // marshaling unchanged; Track and Duration print as decimal numbers.
            Assert.Equal("/música/Björk/Jóga.flac | Björk | Jóga | Homogenic – 1997 | Électronique | 日本語 🎵 | 3 | 305",
                Remote.AVRCPStubShown());
            avrcp.PlayerDisconnect();
        }

        [Fact]
        public void TerminateStopsTheComponent()
        {
            AVRCP avrcp = new AVRCP();
            ((IAVRCP)avrcp).Initialize();
            Assert.True(avrcp.PlayerConnect());
            ((IAVRCP)avrcp).Terminate();
            SongData song = new SongData { szTitle = "After Terminate" };
            // PlayerConnect succeeded, yet after Terminate the send fails.
            Assert.False(avrcp.SetTrackData(ref song));
        }
    }
}
