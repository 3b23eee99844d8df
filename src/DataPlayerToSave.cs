/*
 * Serializable save records for the player's planes and drones. Each record keeps one plane or
 * drone id with its owned state, level, rank text and card count, and plane records also keep
 * unlock and skin-bought flags. The two container classes hold a list of these records in a field,
 * so a whole list can be serialized as a single object.
 */
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public class DataPlaneToSave
{
    public GameContext.Plane planeID;
    public bool isUnlock;
    public bool isOwned;
    public bool isBuySkin;
    public int levelPlane;
    public string rankPlane;
    public int numberCardPlane;
    /// <summary>
    /// The arguments fill the fields in the order they are declared.
    /// </summary>
    public DataPlaneToSave(GameContext.Plane _planeID, bool _isUnlock, bool _isOwened, bool _isBuySkin, int _level, string _rank, int _numberCard)
    {
        planeID = _planeID;
        isUnlock = _isUnlock;
        isOwned = _isOwened;
        isBuySkin = _isBuySkin;
        levelPlane = _level;
        rankPlane = _rank;
        numberCardPlane = _numberCard;
    }
}

[System.Serializable]
public class DataPlaneContainer
{
    /// <summary>
    /// The list starts empty, so a new container never holds a null list.
    /// </summary>
    public List<DataPlaneToSave> dataPlaneToSave = new List<DataPlaneToSave>();
}


[System.Serializable]
public class DataDroneToSave
{
    public GameContext.Drone doneID;
    public bool isOwned;
    public int levelDrone;
    public string rankDrone;
    public int numberCardDrone;

    public DataDroneToSave(GameContext.Drone _droneID, bool _isOwned, int _level, string _rank, int _numberCard)
    {
        doneID = _droneID;
        isOwned = _isOwned;
        levelDrone = _level;
        rankDrone = _rank;
        numberCardDrone = _numberCard;
    }
}

[System.Serializable]
public class DataDroneContainer
{
    /// <summary>
    /// The list starts empty, like the plane container's list.
    /// </summary>
    public List<DataDroneToSave> dataDroneToSaves = new List<DataDroneToSave>();
}
