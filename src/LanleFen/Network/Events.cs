namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [Events] contents all events message from Game Client and Server
    /// </summary>
    public class Events
    {
        /// <summary>
        /// The bracket tag shows the direction: CSClient for messages the client sends, SCServer
        /// for messages the server sends. The string values must match the server's event names
        /// exactly.
        /// </summary>
        public const string PING = "ping_"; // [CSClient]
        public const string PONG = "pong_"; // [SCServer]
        public const string GET_TOKEN = "get_token"; // [SCServer]
        public const string VALIDATE_TOKEN = "validate_token"; // [CSClient]
        public const string VALIDATE_DEVICE_ID = "validate_device_id"; // [CSClient]
        public const string UPDATE_PLAYER = "update_player"; // [CSClient] and [SCServer]
        public const string LOCAL_LEVEL_VALUE = "local_level_value"; // [SCServer]
        public const string LEADERBOARD = "leaderboard"; //[SCServer]
        public const string ENDLESS_SCORE = "endless_score"; //[SCServer]
        public const string FACEBOOK_CONNECT = "facebook_connect"; //[SCServer]
        public const string FACEBOOK_FRIENDS = "facebook_friends"; //[SCServer]
        public const string UPDATE_NAME = "update_name"; // [SCServer]
        public const string CONFLIC_ACCOUNT = "conflic_account"; // [SCServer]
        public const string MERGE_ACCOUNT = "merge_account"; // [CSClient]
        public const string LOAD_FIRST_GAME_ACTION = "load_first_game_action"; // [SCServer]
    }
}
