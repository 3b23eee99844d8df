/// <summary>
/// The kinds of prize the game gives.
/// </summary>
public class PrizeManager
{
    public enum RewardType
    {
        Gem, Coin, Key_Super_Prize, Card_All_Plane, Card_Plane, Card_Drone, Card_All_Drone
    }
}
