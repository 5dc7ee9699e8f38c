/// <summary>
/// SELF is 1 and CACHE_POS is 5. CACHE_POS names the point that RECORD_CACHE_POS in
/// EWCGEffectSpecialType records.
/// </summary>
public enum EWCGAITarSpecialType
{
    NONE,
    SELF,    // AI所属实体
    SELF_POS,
    OWNER,   // AI实体所在平台所属AI
    BIRTH_POS, // 出生点
    CACHE_POS, // 缓存点
}
