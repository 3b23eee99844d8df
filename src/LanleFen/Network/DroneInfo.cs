namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [DroneInfo] contents the state of one drone of [Player]
    /// </summary>
    [System.Serializable]
    public class DroneInfo
    {
        public int droneID; // GameContext.Drone
        public int level;
        public int rank; // GameContext.Rank
        public int numCard;
        public int numUpgrade;
        public int state; // 2 owned
    }
}
