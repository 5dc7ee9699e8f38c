/// <summary>
/// Contract for item display data: long count, name, quality, sprite, texture and quality icons,
/// type and a chip flag.
/// </summary>
public interface _IItemData
{
    long getCount();

    string getItemName();

    EWCGQuality getQuality();

    WCGGSpriteIndex getIcon();

    WCGGTextureIndex getTexIcon();

    WCGGSpriteIndex getQualityIcon();

    EWCGItemType getItemType();

    bool isChip();
}
