/*
 * Three languages; Chinese is zero, the default of an unset field.
 */
namespace Language
{
    public enum LanguageType
    {
        Chinese,
        English,
        German
    }
}
