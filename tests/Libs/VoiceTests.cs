using UnityEngine;
using Xunit;

namespace Tests.Libs
{
    /// <summary>
    /// Voice chat: the game's YouMe manager starts the voice SDK after the microphone permission,
    /// joins a room and leaves it, each answered through the SDK's events to the main camera; the
    /// game's voice manager joins rooms asked for one after the other.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class VoiceTests
    {
        private static bool? _runUntilAnswered(System.Action<System.Action<bool>> _request)
        {
            bool? answer = null;
            _request(_isSuc => answer = _isSuc);
            for (int i = 0; i < 5 && null == answer; i++)
            {
                Application.RunFrame();
            }
            return answer;
        }

        [Fact]
        public void VoiceStartsJoinsAndLeavesARoom()
        {
            GameStart.start();
            WCGYouMeSDKMgr voice = WCGSingleton<WCGYouMeSDKMgr>.instance;

            Assert.True(_runUntilAnswered(cb => voice.reqInitSDK(cb)));
            // Started with speaker and microphone off
            Assert.True(voice.reqGetSpeakerMute());
            Assert.True(voice.reqGetMicrophoneMute());
            Assert.True(_runUntilAnswered(cb => voice.reqJoinChannelMultiMode("1001", "room-7", cb)));
            Assert.True(_runUntilAnswered(cb => voice.reqSpeakToChannel("room-7", cb)));
            Assert.True(_runUntilAnswered(cb => voice.reqLeaveChannelAll(cb)));
            // No room left to speak to
            Assert.False(_runUntilAnswered(cb => voice.reqSpeakToChannel("room-7", cb)));
        }

        [Fact]
        public void TwoRoomsAskedForBeforeTheFirstAnswersAreBothJoined()
        {
            // In the game: the rooms are joined under the player's id
            GameStart.login("voice_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID));
            Assert.True(_runUntilAnswered(cb => WCGSingleton<WCGYouMeSDKMgr>.instance.reqInitSDK(cb)));
            WCGYouMeMgr rooms = WCGSingleton<WCGYouMeMgr>.instance;
            rooms.joinRoom("room-8", null);
            Assert.True(_runUntilAnswered(cb => rooms.joinRoom("room-9", cb)));
            // Each room, asked for again, is known as joined and answers at once
            bool? answer = null;
            rooms.joinRoom("room-8", _isSuc => answer = _isSuc);
            Assert.True(answer);
            answer = null;
            rooms.joinRoom("room-9", _isSuc => answer = _isSuc);
            Assert.True(answer);
            Assert.True(_runUntilAnswered(cb => rooms.quitRoom(cb)));
            // Left, the SDK is let go: the two rooms asked for again start it once, and both are joined
            rooms.joinRoom("room-8", null);
            Assert.True(_runUntilAnswered(cb => rooms.joinRoom("room-9", cb)));
            answer = null;
            rooms.joinRoom("room-8", _isSuc => answer = _isSuc);
            Assert.True(answer);
            Assert.True(_runUntilAnswered(cb => rooms.quitRoom(cb)));
        }
    }
}
