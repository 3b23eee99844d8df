namespace LanleFen.Network
{
    /// <summary>
    /// Description: Interface [IMessage] marks every message between Game Client and Server
    /// </summary>
    public interface IMessage
    {
    }
}
