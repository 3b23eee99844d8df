/// <summary>
/// Description: Class [DataEventNoelSheet] contents the rewards of the Noel event, one row for each
/// box, in box order. Ids start at 1.
/// </summary>
public class DataEventNoelSheet
{
    public int idBox;
    public int numberCandy; // candy to collect before the box can be claimed
    public int numberGems;
    public int numberCoins;
    public string nameCard; // the one card of the box, named as in EventNoelManager
    public int numberCards;
    public int numberCardAllDrone;

    private static readonly DataEventNoelSheet[] rows =
    {
        new DataEventNoelSheet(1, 10, 5, 1000, "Key", 1, 0),
        new DataEventNoelSheet(2, 30, 10, 2000, "Galing Gun", 10, 0),
        new DataEventNoelSheet(3, 60, 20, 3000, "All Plane", 5, 0),
        new DataEventNoelSheet(4, 100, 30, 5000, "Sky Wraith", 10, 0),
        new DataEventNoelSheet(5, 150, 40, 8000, "Auto Gatling Gun", 15, 5),
        new DataEventNoelSheet(6, 220, 50, 12000, "Twilight X", 20, 0),
        new DataEventNoelSheet(7, 300, 80, 16000, "Laser", 20, 10),
        new DataEventNoelSheet(8, 400, 100, 20000, "Warlock", 30, 10),
    };

    public DataEventNoelSheet(int _idBox, int _numberCandy, int _numberGems, int _numberCoins, string _nameCard, int _numberCards, int _numberCardAllDrone)
    {
        idBox = _idBox;
        numberCandy = _numberCandy;
        numberGems = _numberGems;
        numberCoins = _numberCoins;
        nameCard = _nameCard;
        numberCards = _numberCards;
        numberCardAllDrone = _numberCardAllDrone;
    }

    public static DataEventNoelSheet Get(int id)
    {
        return rows[id - 1];
    }
}
