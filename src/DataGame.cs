/// <summary>
/// Description: Class [DataGame] contents every plane and drone of the game. Their data is read
/// from CacheGame each time, so it always shows what is saved.
/// </summary>
public class DataGame
{
    /// <summary>
    /// Created on first use of DataGame; the constructor fills both arrays, so with 7 Plane and 3
    /// Drone values arrPlanes has 7 entries and arrDrones has 3.
    /// </summary>
    public static DataGame Current = new DataGame();

    public DataPlane[] arrPlanes;
    public DataDrone[] arrDrones;

    public DataGame()
    {
        LoadDataPlane();
        LoadDataDrone();
    }

    public class DataPlane
    {
        public GameContext.Plane planeID;
        public PlaneData planeData;
    }

    /// <summary>
    /// Holds only the id: each property below calls CacheGame on every read and nothing is kept
    /// here, so a change made through SetRankPlane or AddCardPlane shows on the next read.
    /// </summary>
    public class PlaneData
    {
        private GameContext.Plane planeID;

        public PlaneData(GameContext.Plane _planeID)
        {
            planeID = _planeID;
        }

        public int Level { get { return CacheGame.GetLevelPlane(planeID); } }
        public string CurrentRank { get { return CacheGame.GetRankPlane(planeID); } }
        public int NumberCardToEvolve { get { return CacheGame.GetNumberCardPlane(planeID); } }
        public bool IsUnlock { get { return CacheGame.IsUnlockPlane(planeID); } }
        public bool IsOwned { get { return CacheGame.IsOwnedPlane(planeID); } }
    }

    public class DataDrone
    {
        public GameContext.Drone droneID;
        public DroneData droneData;
    }

    public class DroneData
    {
        private GameContext.Drone droneID;

        public DroneData(GameContext.Drone _droneID)
        {
            droneID = _droneID;
        }

        public int Level { get { return CacheGame.GetLevelDrone(droneID); } }
        public string CurrentRank { get { return CacheGame.GetRankDrone(droneID); } }
        public int CardEvolveDrone { get { return CacheGame.GetNumberCardDrone(droneID); } }
        public bool IsOwned { get { return CacheGame.IsOwnedDrone(droneID); } }
    }

    /// <summary>
    /// One entry for each GameContext.Plane, in its order.
    /// </summary>
    public void LoadDataPlane()
    {
        // Enum.GetValues sorts by underlying value, and Plane's values are implicitly 0 to 6, so
        // arrPlanes[i] is the plane with value i, e.g. arrPlanes[2] is FuryOfAres.
        var planes = (GameContext.Plane[])System.Enum.GetValues(typeof(GameContext.Plane));
        arrPlanes = new DataPlane[planes.Length];
        for (int i = 0; i < planes.Length; i++)
        {
            arrPlanes[i] = new DataPlane { planeID = planes[i], planeData = new PlaneData(planes[i]) };
        }
    }

    /// <summary>
    /// One entry for each GameContext.Drone, in its order.
    /// </summary>
    public void LoadDataDrone()
    {
        var drones = (GameContext.Drone[])System.Enum.GetValues(typeof(GameContext.Drone));
        arrDrones = new DataDrone[drones.Length];
        for (int i = 0; i < drones.Length; i++)
        {
            // The same order rule holds here: arrDrones[1] is AutoGatlingGun.
            arrDrones[i] = new DataDrone { droneID = drones[i], droneData = new DroneData(drones[i]) };
        }
    }

    public void SetRankPlane(GameContext.Plane plane, GameContext.Rank rank)
    {
        // The rank is passed to CacheGame as its enum name, e.g. Rank.SS as "SS".
        CacheGame.SetRankPlane(plane, rank.ToString());
    }

    public void SetRankDrone(GameContext.Drone drone, GameContext.Rank rank)
    {
        CacheGame.SetRankDrone(drone, rank.ToString());
    }

    public void AddCardPlane(GameContext.Plane plane, int numberCard)
    {
        // Read, add, write back: with 5 cards stored, AddCardPlane(plane, 3) stores 8; numberCard
        // is added as given, so a negative value lowers the count.
        CacheGame.SetNumberCardPlane(plane, CacheGame.GetNumberCardPlane(plane) + numberCard);
    }

    public void AddCardDrone(GameContext.Drone drone, int numberCard)
    {
        CacheGame.SetNumberCardDrone(drone, CacheGame.GetNumberCardDrone(drone) + numberCard);
    }
}
