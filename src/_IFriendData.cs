/// <summary>
/// Contract for a friend entry exposing a long id, name, icon and add time as int.
/// </summary>
public interface _IFriendData
{
    long getUID();

    string getName();

    WCGGTextureIndex getIcon();

    int getAddTime();
}
