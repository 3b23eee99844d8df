namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [CSUpdatePlayer] message to Server with the data of [Player]
    /// </summary>
    public class CSUpdatePlayer : CSMessage
    {
        public Player player;
        public string action; // what sends the update
        public string scene; // scene of the game when it is sent

        public CSUpdatePlayer(Player _player, string _action, string _scene)
        {
            player = _player;
            action = _action;
            scene = _scene;
        }

        public override string GetEvent()
        {
            return Events.UPDATE_PLAYER;
        }
    }
}
