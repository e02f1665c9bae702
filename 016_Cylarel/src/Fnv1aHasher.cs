/// <summary>
/// Computes a 32-bit FNV-1a hash over the string's UTF-16 chars; null input returns zero.
/// </summary>
internal sealed class Fnv1aHasher
{
    internal static uint Hash(string text)
    {
        uint hash = default(uint);
        if (text == null)
        {
            return hash;
        }
        hash = 2166136261u;
        for (int i = 0; i < text.Length; i++)
        {
            hash = (text[i] ^ hash) * 16777619u;
        }
        return hash;
    }
}
