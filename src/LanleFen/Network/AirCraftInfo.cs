namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [AirCraftInfo] contents the state of one aircraft of [Player]
    /// </summary>
    [System.Serializable]
    public class AirCraftInfo
    {
        public int aircarftID; // GameContext.Plane
        public int level;
        public int rank; // GameContext.Rank
        public int numCard;
        public int numBackUpPlane;
        public int state; // 1 unlocked, 2 owned
    }
}
