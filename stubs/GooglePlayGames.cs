// Stand-in for the Google Play Games services (GooglePlayGames): sign-in goes through the Social
// stand-in; the real-time room holds the local player and one peer that mirrors every message the
// player sends, until the host makes it leave; saved games are files in the folder named by the
// setting SAVED_GAMES_DIR (default saved_games).
using System;
using System.Collections.Generic;
using System.IO;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
        /// <summary>
        /// The configuration is dropped here; in the Play Games plugin, this call sets up the
        /// client with it.
        /// </summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { }
        /// <summary>
        /// This only returns the instance; the plugin's Activate also makes the platform
        /// Social.Active, which this stub leaves alone.
        /// </summary>
        public static PlayGamesPlatform Activate() => Instance;

        public RealTimeRoom RealTime { get; } = new RealTimeRoom();
        public FileSavedGameClient SavedGame { get; } = new FileSavedGameClient();
        /// <summary>
        /// This only logs, and nothing is signed out, unlike the plugin, whose SignOut ends the
        /// session.
        /// </summary>
        public void SignOut() => UnityEngine.Debug.Log("signed out");
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public Builder EnableSavedGames() => this;
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Participant
    {
        public string DisplayName;
        public string ParticipantId;
    }

    public interface RealTimeMultiplayerListener
    {
        void OnRoomSetupProgress(float percent);
        void OnRoomConnected(bool success);
        void OnLeftRoom();
        void OnParticipantLeft(Participant participant);
        void OnPeersConnected(string[] participantIds);
        void OnPeersDisconnected(string[] participantIds);
        void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data);
    }

    /// <summary>The room: events reach the listener on later frames, through deliver(), which the
    /// host calls once a frame.</summary>
    public class RealTimeRoom
    {
        readonly Queue<Action> next_frame = new Queue<Action>();
        RealTimeMultiplayerListener listener;
        List<Participant> participants = new List<Participant>();

        public static string peer_name = "peer";

        public void CreateQuickGame(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener)
        {
            this.listener = listener;
            participants = new List<Participant>
            {
                new Participant { DisplayName = UnityEngine.Social.localUser.userName, ParticipantId = "p_1" },
                new Participant { DisplayName = peer_name, ParticipantId = "p_2" },
            };
            listener.OnRoomSetupProgress(20f);
            next_frame.Enqueue(() => listener?.OnRoomConnected(true));
        }

        public List<Participant> GetConnectedParticipants() => new List<Participant>(participants);

        public Participant GetSelf() => participants.Count > 0 ? participants[0] : null;

        public void SendMessageToAll(bool reliable, byte[] data)
        {
            var target = listener;
            if (target == null || participants.Count < 2) return;
            var copy = (byte[])data.Clone();
            next_frame.Enqueue(() => { if (listener == target) target.OnRealTimeMessageReceived(reliable, "p_2", copy); });
        }

        public void LeaveRoom()
        {
            var left = listener;
            listener = null;
            participants.Clear();
            next_frame.Clear();
            left?.OnLeftRoom();
        }

        /// <summary>host ("peer leave"): the peer leaves the room on the next frame and mirrors no more.</summary>
        public void peer_leave()
        {
            var target = listener;
            next_frame.Enqueue(() =>
            {
                if (listener != target || participants.Count < 2) return;
                var peer = participants[1];
                participants.Remove(peer);
                target.OnParticipantLeft(peer);
                target.OnPeersDisconnected(new[] { peer.ParticipantId });
            });
        }

        /// <summary>host: hands on what the room has for this frame.</summary>
        public void deliver()
        {
            int count = next_frame.Count;
            for (int i = 0; i < count && next_frame.Count > 0; i++) next_frame.Dequeue()();
        }
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum DataSource { ReadCacheOrNetwork, ReadNetworkOnly }
    public enum ConflictResolutionStrategy { UseLongestPlaytime, UseOriginal, UseUnmerged }
    public enum SavedGameRequestStatus { Success = 1, TimeoutError = -1, InternalError = -2, BadInputError = -3, AuthenticationError = -4 }

    public interface ISavedGameMetadata
    {
        string Filename { get; }
    }

    public class SavedGameMetadata : ISavedGameMetadata
    {
        public string Filename { get; set; }
    }

    public struct SavedGameMetadataUpdate
    {
        public class Builder
        {
            public SavedGameMetadataUpdate Build() => new SavedGameMetadataUpdate();
        }
    }

    /// <summary>Each saved game is one file in the SAVED_GAMES_DIR folder.</summary>
    public class FileSavedGameClient
    {
        static string folder => Environment.GetEnvironmentVariable("SAVED_GAMES_DIR") ?? "saved_games";
        static string path(ISavedGameMetadata game) => Path.Combine(folder, game.Filename + ".sav");

        public void OpenWithAutomaticConflictResolution(string filename, DataSource source,
            ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback)
        {
            if (!UnityEngine.Social.localUser.authenticated)
            {
                completedCallback(SavedGameRequestStatus.AuthenticationError, null);
                return;
            }
            // The callback runs at once, before this method returns, and the source and conflict
            // strategy are ignored; the plugin answers asynchronously after reaching the service.
            completedCallback(SavedGameRequestStatus.Success, new SavedGameMetadata { Filename = filename });
        }

        /// <summary>
        /// The metadata update is ignored, and Success is reported as soon as the file is written.
        /// </summary>
        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(path(metadata), updatedBinaryData);
            callback(SavedGameRequestStatus.Success, metadata);
        }

        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
        {
            if (!File.Exists(path(metadata)))
            {
                completedCallback(SavedGameRequestStatus.InternalError, null);
                return;
            }
            completedCallback(SavedGameRequestStatus.Success, File.ReadAllBytes(path(metadata)));
        }
    }
}
